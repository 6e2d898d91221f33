using System.Collections.Generic;
using MobileGate.Models;
using SkidataFormsAuthenticationService;

namespace MobileGate.ViewModels
{
    /// <summary>
    /// Lists the external card systems of the device; the chosen one is handed back through
    /// Common.Current.SelectedExtCardSys and the list closes.
    /// </summary>
    public class ExtCardSysListViewModel<T> : CustomListViewModel<T>
        where T : CustomListItem, new()
    {
        #region Constructors
        public ExtCardSysListViewModel(ExternalCardSystemInfo selected)
        {
            CustomItems = new List<T>();
            ExternalCardSystemInfo[] cardSystems = DeviceInfo.ExternalCardSystems;
            if (cardSystems != null)
            {
                // The id is the index in the device's list.
                for (int i = 0; i < cardSystems.Length; i++)
                {
                    CustomItems.Add(new T
                    {
                        Id = i.ToString(),
                        Title = cardSystems[i].Name
                    });
                }

                // Preselects the current card system, so the list opens with its check mark.
                int selectedIndex = System.Array.IndexOf(cardSystems, selected);
                if (selectedIndex >= 0)
                {
                    SelectedCustomItem = CustomItems[selectedIndex];
                }
            }
        }
        #endregion

        #region Helper methods
        protected override void OnSelectedCustomItem()
        {
            Common.Current.SelectedExtCardSys = DeviceInfo.ExternalCardSystems[int.Parse(SelectedCustomItem.Id)];
            base.OnSelectedCustomItem();
        }
        #endregion
    }
}
