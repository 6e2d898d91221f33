using System;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MobileGate.PrinterFields.ZPL;
using MobileGate.Localization;
using MobileGate.ViewModels.Functions;

namespace MobileGate.Views.Functions
{
    /// <summary>
    /// This class displays ticket data.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ShowPrintPageDataPage : BaseContentPage
    {
        ShowPrintPageViewModel _showPrintPageViewModel;

        /// <summary>
        /// Sets the ticket data.
        /// </summary>
        /// <param name="pages">Ticket data.</param>
        public ShowPrintPageDataPage(SkidataFormsSalesService.PrintPage[] pages)
        {
            InitializeComponent();

            //Sets the view model.
            _showPrintPageViewModel = new ShowPrintPageViewModel(pages);
            viewModel = _showPrintPageViewModel;
            BindingContext = viewModel;

            //Shows the ticket data.
            ShowPrintPageData(pages);

            //Adds print button.
            ToolbarItem printButton = new ToolbarItem
            {
                Name = LocalizedValues.Print,
                Command = _showPrintPageViewModel.PrintCommand
            };
            this.ToolbarItems.Add(printButton);

            //Sets Property Change event.
            viewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        /// <summary>
        /// Property Change event implementation.
        /// </summary>
        /// <param name="sender">Object that triggered the event.</param>
        /// <param name="e">Arguments.</param>
        protected override async void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The base handler runs first, before any navigation.
            base.ViewModel_PropertyChanged(sender, e);

            // The event also fires when the value turns false, so the page closes only once
            // printing is done.
            if (e.PropertyName == "PrintDone" && _showPrintPageViewModel.PrintDone)
            {
                await Navigation.PopAsync();
            }
        }

        /// <summary>
        /// Shows the ticket data.
        /// </summary>
        /// <param name="pages">Ticket data.</param>
        private void ShowPrintPageData(SkidataFormsSalesService.PrintPage[] pages)
        {
            //Scroll view.
            ScrollView scrollView = new ScrollView();

            //Grid.
            Grid grid = new Grid();
            grid.Padding = new Thickness(16, 10, 16, 10);
            // Zero spacing stacks lines tightly, as they are on the printed ticket.
            grid.RowSpacing = 0;

            //Row counter.
            int rowCount = 0;

            //Fills the grid.
            if (pages != null)
            {
                //Pages loop.
                foreach (SkidataFormsSalesService.PrintPage page in pages)
                {
                    //Print object loop.
                    SkidataFormsSalesService.PrintObject[] printObjects = page.PrintObjects;
                    for (int i = 0; i < printObjects.Length; i++)
                    {
                        //New line.
                        if (printObjects[i].GetType() == typeof(SkidataFormsSalesService.PrintNewLine))
                        {
                            // Only new-line objects advance the row, so all texts between two new
                            // lines share one row. Pages do not start a new row.
                            rowCount++;
                        }
                        //Text.
                        else if (printObjects[i].GetType() == typeof(SkidataFormsSalesService.PrintText))
                        {
                            //Checks alignment.
                            SkidataFormsSalesService.PrintText printText = printObjects[i] as SkidataFormsSalesService.PrintText;

                            //Creates label.
                            Label textLabel = new Label
                            {
                                Text = printText.Text
                            };
                            // The printer font size is shrunk to 70% for the screen, so 20 points
                            // shows as 14.
                            textLabel.FontSize = ZplLabel.GetFontSizeInPoints(printText.FontSize) * 0.7;
                            textLabel.LineBreakMode = LineBreakMode.WordWrap;

                            //Alignment as center.
                            if (printText.Alignment == SkidataFormsSalesService.AlignmentEnum.Center)
                            {
                                //It is allone in a line.
                                if (((i == 0) && (i != (printObjects.Length - 1)) && printObjects[i + 1].GetType() == typeof(SkidataFormsSalesService.PrintNewLine)) ||
                                    ((i > 0) && (i != (printObjects.Length - 1)) && (printObjects[i - 1].GetType() == typeof(SkidataFormsSalesService.PrintNewLine)) && printObjects[i + 1].GetType() == typeof(SkidataFormsSalesService.PrintNewLine)))
                                {
                                    // A centred text counts as alone when a new line follows it,
                                    // and also precedes it unless it is the first object. The last
                                    // object in the array is never alone, so it goes to the middle
                                    // column.
                                    textLabel.HorizontalTextAlignment = TextAlignment.Center;
                                    // Spanning all three columns centres the text across the full
                                    // width, not just the middle column.
                                    grid.Children.Add(textLabel, 0, 3, rowCount, rowCount + 1);
                                }
                                //It isn't allone in a line.
                                else
                                {
                                    // A centred text that shares its line goes into the middle
                                    // Star column, between the left and right texts.
                                    grid.Children.Add(textLabel, 1, rowCount);
                                }
                            }
                            //Alignment as right.
                            else if (printText.Alignment == SkidataFormsSalesService.AlignmentEnum.Right)
                            {
                                //It is first in the line or after a line break.
                                if ((i == 0) || ((i > 0) && (i < printObjects.Length) && (printObjects[i - 1].GetType() == typeof(SkidataFormsSalesService.PrintNewLine))))
                                {
                                    textLabel.HorizontalTextAlignment = TextAlignment.End;
                                    // A right text at the start of a line spans all columns and is
                                    // pushed to the end edge.
                                    grid.Children.Add(textLabel, 0, 3, rowCount, rowCount + 1);
                                }
                                //It is after a text.
                                else if ((i > 0) && (i < printObjects.Length) && (printObjects[i - 1].GetType() == typeof(SkidataFormsSalesService.PrintText)))
                                {
                                    //It is a line with a space.
                                    if (string.IsNullOrWhiteSpace((printObjects[i - 1] as SkidataFormsSalesService.PrintText).Text))
                                    {
                                        // A right-aligned text after a blank or whitespace-only
                                        // text goes back one row and lands in the right column of
                                        // the row before; on the first row it stays there. The
                                        // decrement also lowers the count of row definitions added
                                        // below.
                                        rowCount = Math.Max(rowCount - 1, 0);
                                        grid.Children.Add(textLabel, 2, rowCount); 
                                    }
                                    //Otherwise, it isn't first in line.
                                    else
                                    {
                                        grid.Children.Add(textLabel, 2, rowCount);
                                    }
                                }
                                //Otherwise, it isn't first in line.
                                else
                                {
                                    // Other print object types before a right text still put it in
                                    // the right column of the current row.
                                    grid.Children.Add(textLabel, 2, rowCount);
                                }
                            }
                            //Otherwise, alignment as left.
                            else
                            {
                                //It is allone in a line.
                                if (((i == 0) && (i != (printObjects.Length - 1)) && printObjects[i + 1].GetType() == typeof(SkidataFormsSalesService.PrintNewLine)) ||
                                    ((i > 0) && (i != (printObjects.Length - 1)) && printObjects[i + 1].GetType() == typeof(SkidataFormsSalesService.PrintNewLine)))
                                {
                                    // A left text counts as alone only when a new line follows it.
                                    // The object before it is not checked, and the last object is
                                    // never alone.
                                    textLabel.HorizontalTextAlignment = TextAlignment.Start;
                                    grid.Children.Add(textLabel, 0, 3, rowCount, rowCount + 1);
                                }
                                //Otherwise, it isn't allone in a line.
                                else
                                {
                                    // A left text that shares its line uses the Auto left column,
                                    // so it keeps its natural width.
                                    grid.Children.Add(textLabel, 0, rowCount);
                                }
                            }
                        }
                    }
                }
            }

            //Definitions.
            grid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = GridLength.Auto
            });
            // The Star column takes the width left over after the two Auto columns fit their
            // content.
            grid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = GridLength.Star
            });
            grid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = GridLength.Auto
            });

            // One Auto row is added for each new line counted, so each row is as tall as its
            // tallest label.
            for (int i = 0; i < rowCount; i++)
            {
                grid.RowDefinitions.Add(new RowDefinition
                {
                    Height = GridLength.Auto
                });
            }

            //Adds grid.
            scrollView.Content = grid;

            //Adds scrollview.
            Content = scrollView;
        }
    }
}
