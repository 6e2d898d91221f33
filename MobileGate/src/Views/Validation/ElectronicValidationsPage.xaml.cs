/*
 * Lists validations for one identification and adds a toolbar button that runs the view model's
 * validate command.
 */
using MobileGate.Localization;
using MobileGate.ViewModels;
using MobileGate.ViewModels.Validations;
using SkidataFormsSalesService;
using Xamarin.Forms;

namespace MobileGate.Views.Validation
{
    public class ElectronicValidationsPage : ListViewCustomItemsPage
    {
        public ElectronicValidationsPage(Identification id)
            : base(new ValidationsExecutionViewModel<CustomListItem>(id), LocalizedValues.SelectionValidationTitle)
        {
            //Validate
            var validateToolItem = new ToolbarItem
            {
                Name = LocalizedValues.FinishBtnText
            };
            // The base holds the view model under a looser type, so it is cast back to reach
            // ValidateCommand; the cast matches the instance passed to base.
            var vm = (ValidationsExecutionViewModel<CustomListItem>)viewModel;
            validateToolItem.Command = vm.ValidateCommand;

            ToolbarItems.Add(validateToolItem);
        }
    }
}
