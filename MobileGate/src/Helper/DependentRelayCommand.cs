/*
 * A relay command that raises its can-execute notification again whenever one of the listed
 * properties changes on an observed object, so bound controls re-check whether the command is
 * enabled.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace MobileGate.Helper
{
    public class DependentRelayCommand : RelayCommand
    {
        private readonly List<string> _dependentPropertyNames;

        public DependentRelayCommand(System.Action execute, System.Func<bool> canExecute, INotifyPropertyChanged target, params string[] dependentPropertyNames)
            : base(execute, canExecute)
        {
            _dependentPropertyNames = new List<string>(dependentPropertyNames);
            target.PropertyChanged += TargetPropertyChanged;
        }

        /// <summary>
        /// Names from every dictionary entry go into one shared list, so a change to any listed
        /// name on any subscribed object triggers a re-check.
        /// </summary>
        public DependentRelayCommand(System.Action execute, System.Func<bool> canExecute, Dictionary<INotifyPropertyChanged, string[]> viewModelDependency)
            : base(execute, canExecute)
        {
            _dependentPropertyNames = new List<string>();
            foreach (var dependAble in viewModelDependency)
            {
                _dependentPropertyNames.AddRange(dependAble.Value);
                dependAble.Key.PropertyChanged += TargetPropertyChanged;
            }
        }

        private void TargetPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes to unlisted properties are ignored.
            if (_dependentPropertyNames.Contains(e.PropertyName))
            {
                RaiseCanExecuteChanged();
            }
        }
    }
}
