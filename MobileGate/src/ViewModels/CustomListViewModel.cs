using System.Collections.Generic;

namespace MobileGate.ViewModels
{
    /// <summary>
    /// Base of the list view models shown by CustomListView. Assign a new list to CustomItems to
    /// refresh the rows.
    /// </summary>
    public class CustomListViewModel<T> : BaseViewModel
        where T : CustomListItem, new()
    {
        private List<T> _customItems;
        public List<T> CustomItems
        {
            get => _customItems;
            set => SetProperty(ref _customItems, value);
        }

        private T _selectedCustomItem;
        /// <summary>
        /// A newly chosen row runs OnSelectedCustomItem; clearing the selection does not.
        /// </summary>
        public T SelectedCustomItem
        {
            get => _selectedCustomItem;
            set
            {
                if (SetProperty(ref _selectedCustomItem, value) && value != null)
                {
                    OnSelectedCustomItem();
                }
            }
        }

        /// <summary>
        /// Marks the chosen row and lets IsBusy turn false, which closes a list page. The
        /// transition is raised on every call, also when IsBusy was already false.
        /// </summary>
        protected virtual void OnSelectedCustomItem()
        {
            if (CustomItems != null)
            {
                foreach (T item in CustomItems)
                {
                    item.IsSelected = item == SelectedCustomItem;
                }
            }

            IsBusy = true;
            IsBusy = false;
        }
    }
}
