// The stand-in phone: what is on its screen, read from the shown pages and dialogs, printed as text.
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Stubs.Host;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AlertDialog = Android.App.AlertDialog;
using EditText = Android.Widget.EditText;
using ViewGroup = Android.Views.ViewGroup;

namespace Stubs.Device
{
    /// <summary>One line of the screen: an element, a list row or a toolbar item.</summary>
    sealed class ScreenItem
    {
        public string Name;
        public string Kind;
        public string Text;
        public bool Enabled = true;
        public Element Element;
        public ListView List;
        public int Row;
        public int Number;
        public ToolbarItem ToolbarItem;
    }

    /// <summary>
    /// A snapshot of the screen, taken on the UI thread: the title, for each shown content page
    /// its toolbar items and its visible elements (with x:Name where a page or view holds the
    /// element in a field), list rows numbered, and the topmost dialog.
    /// </summary>
    sealed class Screen
    {
        readonly List<string> _lines = new List<string>();
        readonly Dictionary<Element, string> _names = new Dictionary<Element, string>();

        public List<ScreenItem> Items { get; } = new List<ScreenItem>();

        public AlertDialog Dialog { get; private set; }

        public EditText DialogField { get; private set; }

        public static Screen Capture() => AndroidHost.RunOnUiThread(() => new Screen());

        Screen()
        {
            var pages = AndroidHost.ShownPages;
            var title = pages.LastOrDefault()?.Title;
            _lines.Add("=== " + (string.IsNullOrEmpty(title) ? pages.LastOrDefault()?.GetType().Name : title) + " ===");
            foreach (var page in pages.OfType<ContentPage>())
            {
                bool isMenu = page.Parent is FlyoutPage flyoutPage && flyoutPage.Flyout == page;
                _lines.Add(isMenu ? "--- menu " + page.Title + " ---" : "--- " + page.GetType().Name + (page.IsEnabled ? "" : " [busy]") + " ---");
                CollectNames(page);
                foreach (var toolbarItem in page.ToolbarItems)
                {
                    Add(new ScreenItem { Kind = "Toolbar", Text = toolbarItem.Text, Enabled = toolbarItem.IsEnabled, ToolbarItem = toolbarItem });
                }
                if (page.Content != null)
                {
                    Walk(page.Content);
                }
            }
            Dialog = AndroidHost.Dialogs.LastOrDefault();
            if (Dialog != null)
            {
                _lines.Add("--- dialog" + (string.IsNullOrEmpty(Dialog.Title) ? "" : ": " + Dialog.Title) + " ---");
                if (!string.IsNullOrEmpty(Dialog.Message))
                {
                    _lines.Add("  " + Dialog.Message.Replace("\n", "\n  "));
                }
                DialogField = Fields(Dialog.ContentView).FirstOrDefault();
                foreach (var field in Fields(Dialog.ContentView))
                {
                    _lines.Add("  field" + (field.Hint == null ? "" : " (" + field.Hint + ")") + ": \"" + field.Text + "\"");
                }
                for (int i = 0; i < Dialog.Items.Count; i++)
                {
                    _lines.Add("  (" + (i + 1) + ") " + Dialog.Items[i]);
                }
                if (Dialog.Buttons.Count > 0)
                {
                    _lines.Add("  buttons: " + string.Join("  ", Dialog.Buttons.Select(b => "[" + b + "]")));
                }
            }
        }

        public void Print(TextWriter writer)
        {
            foreach (var line in _lines)
            {
                writer.WriteLine(line);
            }
        }

        /// <summary>By row number, x:Name, text (whole, case-insensitive) or a unique part of a text.</summary>
        public ScreenItem Find(string query)
        {
            if (int.TryParse(query, out int number))
            {
                return Items.FirstOrDefault(i => i.Number == number);
            }
            return Items.FirstOrDefault(i => i.Name == query)
                ?? Items.FirstOrDefault(i => string.Equals(i.Text, query, StringComparison.OrdinalIgnoreCase))
                ?? Single(Items.Where(i => i.Text != null && i.Text.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0));
        }

        static ScreenItem Single(IEnumerable<ScreenItem> items)
        {
            var list = items.Take(2).ToList();
            return list.Count == 1 ? list[0] : null;
        }

        static IEnumerable<EditText> Fields(Android.Views.View view)
        {
            if (view is EditText field)
            {
                yield return field;
            }
            if (view is ViewGroup group)
            {
                for (int i = 0; i < group.ChildCount; i++)
                {
                    foreach (var child in Fields(group.GetChildAt(i)))
                    {
                        yield return child;
                    }
                }
            }
        }

        void Add(ScreenItem item)
        {
            Items.Add(item);
            var line = "  ";
            if (item.Number > 0) line += "(" + item.Number + ") ";
            if (item.Name != null) line += item.Name + " ";
            if (item.Kind != null) line += item.Kind;
            if (item.Text != null) line += (item.Kind != null ? ": " : "") + "\"" + item.Text + "\"";
            if (!item.Enabled) line += " [disabled]";
            _lines.Add(line);
        }

        /// <summary>The x:Names: the generated fields of the page and of the app's XAML views.</summary>
        void CollectNames(Element element)
        {
            if (element.GetType().Assembly != typeof(Element).Assembly)
            {
                for (var type = element.GetType(); type != null && type.Assembly != typeof(Element).Assembly; type = type.BaseType)
                {
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (field.IsDefined(typeof(GeneratedCodeAttribute)) && field.GetValue(element) is Element named && !_names.ContainsKey(named))
                        {
                            _names[named] = field.Name;
                        }
                    }
                }
            }
            foreach (var child in Children(element))
            {
                CollectNames(child);
            }
        }

        static IEnumerable<Element> Children(Element element)
        {
            if (element is ListView)
            {
                return Enumerable.Empty<Element>();
            }
            return ((IElementController)element).LogicalChildren.Where(c => !(c is Page)).ToList();
        }

        /// <summary>
        /// Prints the visible elements that have a name, a text or a value, or take input. An
        /// element that takes taps and holds others (a clickable layout, a frame button) is one
        /// line with the texts inside it; only the elements inside it that take input get lines of
        /// their own.
        /// </summary>
        void Walk(Element element, bool inTappable = false)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                return;
            }
            _names.TryGetValue(element, out var name);
            name = name ?? (element as VisualElement)?.AutomationId;
            if (element is ListView listView)
            {
                Add(new ScreenItem { Name = name, Kind = element.GetType().Name, Enabled = listView.IsEnabled, Element = element });
                var rows = ((ITemplatedItemsView<Cell>)listView).TemplatedItems;
                for (int i = 0; i < rows.Count; i++)
                {
                    Add(new ScreenItem { Number = Items.Count(it => it.Number > 0) + 1, Text = RowText(rows[i]), Enabled = rows[i].IsEnabled, List = listView, Row = i });
                }
                return;
            }
            var children = Children(element);
            bool tappable = IsTappable(element);
            bool input = TakesInput(element);
            var text = TextOf(element);
            if (tappable && children.Any())
            {
                var inside = string.Join(" / ", children.SelectMany(PlainTexts));
                text = inside.Length == 0 ? null : inside;
            }
            if (tappable || input || (!inTappable && (text != null || (name != null && !(element is Layout)))))
            {
                if (name == null && input)
                {
                    // Unnamed fields and buttons are told apart by kind and place: Entry#1, Switch#2.
                    string kind = element.GetType().Name;
                    name = kind + "#" + (Items.Count(i => i.Name != null && i.Name.StartsWith(kind + "#")) + 1);
                }
                Add(new ScreenItem { Name = name, Kind = element.GetType().Name, Text = text, Enabled = ((VisualElement)element).IsEnabled, Element = element });
            }
            foreach (var child in children)
            {
                Walk(child, inTappable || tappable);
            }
        }

        static bool IsTappable(Element element)
        {
            return element is VisualElement visual && Platform.GetRenderer(visual) != null
                || element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();
        }

        static bool TakesInput(Element element)
        {
            return element is Button || element is InputView || element is Picker || element is Switch || element is CheckBox;
        }

        /// <summary>The texts shown by an element and its visible descendants, leaving out those that take input or taps.</summary>
        static IEnumerable<string> PlainTexts(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible || IsTappable(element) || TakesInput(element) || element is ListView)
            {
                yield break;
            }
            var text = TextOf(element);
            if (!string.IsNullOrEmpty(text))
            {
                yield return text;
            }
            foreach (var child in Children(element))
            {
                foreach (var childText in PlainTexts(child))
                {
                    yield return childText;
                }
            }
        }

        static string RowText(Cell cell)
        {
            switch (cell)
            {
                case TextCell textCell:
                    return string.IsNullOrEmpty(textCell.Detail) ? textCell.Text : textCell.Text + " / " + textCell.Detail;
                case ViewCell viewCell when viewCell.View != null:
                    return string.Join(" / ", PlainTexts(viewCell.View));
                default:
                    return cell.BindingContext?.ToString();
            }
        }

        /// <summary>The text or value the element shows; null when it shows none.</summary>
        static string TextOf(Element element)
        {
            switch (element)
            {
                case Entry entry:
                    var shown = entry.IsPassword ? new string('*', entry.Text?.Length ?? 0) : entry.Text;
                    return string.IsNullOrEmpty(shown) ? "(" + entry.Placeholder + ")" : shown;
                case Editor editor:
                    return editor.Text ?? "";
                case Picker picker:
                    return (picker.SelectedIndex >= 0 ? picker.Items[picker.SelectedIndex] : "(" + picker.Title + ")") + " of " + string.Join(" | ", picker.Items);
                case Switch toggle:
                    return toggle.IsToggled ? "on" : "off";
                case CheckBox checkBox:
                    return checkBox.IsChecked ? "checked" : "unchecked";
                case Label label:
                    var labelText = label.FormattedText?.ToString() ?? label.Text;
                    return string.IsNullOrEmpty(labelText) ? null : labelText;
                case Button button:
                    return button.Text;
            }
            if (element.GetType().Assembly == typeof(Element).Assembly || Children(element).Any())
            {
                return null;
            }
            // The app's own controls that show no elements of their own: their Text, Title and other ...Text properties.
            var texts = element.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Where(p => p.PropertyType == typeof(string) && p.GetIndexParameters().Length == 0 && p.DeclaringType.Assembly != typeof(Element).Assembly
                    && (p.Name == "Text" || p.Name == "Title" || p.Name.EndsWith("Text")))
                .Select(p => p.GetValue(element) as string)
                .Where(t => !string.IsNullOrEmpty(t))
                .ToList();
            return texts.Count == 0 ? null : string.Join(" / ", texts);
        }
    }
}
