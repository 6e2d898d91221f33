using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace MobileGate.Validation
{
    /// <summary>
    /// A value with its validation rules. Setting Value checks the rules again, so IsValid and
    /// ErrorMessage always describe the current value.
    /// </summary>
    public class ValidatableObject<T> : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public List<IValidationRule<T>> Validations { get; } = new List<IValidationRule<T>>();

        T _value;
        public T Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
                Validate();
                OnPropertyChanged(nameof(Value));
            }
        }

        bool _isValid = true;
        public bool IsValid
        {
            get
            {
                return _isValid;
            }
            private set
            {
                _isValid = value;
                OnPropertyChanged(nameof(IsValid));
            }
        }

        string _errorMessage = string.Empty;
        /// <summary>
        /// The message of the first rule that fails; empty while the value is valid.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            private set
            {
                _errorMessage = value;
                OnPropertyChanged(nameof(ErrorMessage));
            }
        }

        public bool Validate()
        {
            IValidationRule<T> failedRule = Validations.FirstOrDefault(rule => !rule.Check(Value));
            IsValid = failedRule == null;
            ErrorMessage = failedRule?.ValidationMessage ?? string.Empty;
            return IsValid;
        }

        /// <summary>
        /// The same check as Validate, without changing the shown state, so a form can ask before
        /// the user has typed anything.
        /// </summary>
        public bool ValidateForSubmit()
        {
            return Validations.All(rule => rule.Check(Value));
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
