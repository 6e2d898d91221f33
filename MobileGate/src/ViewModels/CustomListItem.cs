using System;
using System.ComponentModel;
using MobileGate.Constants;

namespace MobileGate.ViewModels
{
    /// <summary>
    /// One row of a CustomListView. The icon shows always with ShowIconAlways, otherwise as a
    /// check mark on the selected row.
    /// </summary>
    public class CustomListItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string Id { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// Empty rather than null: the list hides the detail row when it equals "".
        /// </summary>
        public string DetailsTitle { get; set; } = string.Empty;

        public bool IsEnabled { get; set; } = true;

        public string IconPfad { get; set; } = ThemeManager.GetCheckImgPath();

        public bool ShowIconAlways { get; set; }

        public bool IsIconVisible => ShowIconAlways || IsSelected;

        private bool _isSelected;
        /// <summary>
        /// Raises IsIconVisible too, so a row toggled while shown updates its check mark.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                {
                    return;
                }
                _isSelected = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsIconVisible)));
            }
        }

        /// <summary>
        /// The page to open for this row.
        /// </summary>
        public Type TargetType { get; set; }

        /// <summary>
        /// The action to run for this row instead of opening a page.
        /// </summary>
        public Action TargetAction { get; set; }
    }
}
