// The stand-in phone: starts the launcher activity on the stand-in Android host and takes one command a line from stdin.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using MobileGate.Droid.Services;
using Stubs.Host;
using Symbol.XamarinEMDK.Barcode;
using Xamarin.Forms;

namespace Stubs.Device
{
    /// <summary>
    /// Commands: tap NAME|TEXT|ROW, type NAME TEXT, pick NAME ITEM, answer BUTTON, scan BARCODE
    /// [LABELTYPE], back, quit. After each one the phone waits until the app has settled and
    /// prints the screen again. End of input is quit.
    /// </summary>
    static class Program
    {
        static readonly TimeSpan Settle = TimeSpan.FromMilliseconds(300);
        static readonly TimeSpan BusyLimit = TimeSpan.FromSeconds(30);

        static int Main(string[] args)
        {
            // The app's private folder: the property store lies in the folder of its path provider.
            AndroidHost.DataDirectory = new PathProvider().GetLocalFilePath(string.Empty);
            try
            {
                AndroidHost.StartMainActivity(Assembly.Load("MobileGate.Droid"));
                WaitUntilSettled();
                Screen.Capture().Print(Console.Out);
                string line;
                bool running = true;
                while (running && (line = Console.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.Length == 0)
                    {
                        continue;
                    }
                    Console.WriteLine("> " + line);
                    if (line == "quit")
                    {
                        break;
                    }
                    running = Execute(line);
                    WaitUntilSettled();
                    if (running)
                    {
                        Screen.Capture().Print(Console.Out);
                    }
                }
                if (running)
                {
                    // Leaving the app stops the activity, which puts the app to sleep.
                    AndroidHost.StopActivity();
                }
                else
                {
                    Console.WriteLine("(the app closed)");
                }
                AndroidHost.WaitForIdle(Settle);
                return 0;
            }
            catch (Exception e)
            {
                // As on a device, an exception that escapes the UI thread ends the app.
                Console.WriteLine("! the app crashed: " + e);
                return 1;
            }
        }

        /// <summary>Runs one command; false when the app closed.</summary>
        static bool Execute(string line)
        {
            int space = line.IndexOf(' ');
            string command = space < 0 ? line : line.Substring(0, space);
            string argument = space < 0 ? "" : line.Substring(space + 1).Trim();
            var screen = Screen.Capture();
            switch (command)
            {
                case "tap":
                    if (screen.Dialog != null)
                    {
                        Console.WriteLine("! a dialog is open: answer it or go back");
                    }
                    else
                    {
                        Tap(screen, argument);
                    }
                    return true;
                case "type":
                    Type(screen, argument);
                    return true;
                case "pick":
                    Pick(screen, argument);
                    return true;
                case "answer":
                    var button = screen.Dialog?.Buttons.Concat(screen.Dialog.Items).FirstOrDefault(b => string.Equals(b, argument, StringComparison.OrdinalIgnoreCase));
                    if (button == null || !AndroidHost.Answer(button))
                    {
                        Console.WriteLine("! no dialog button " + argument);
                    }
                    return true;
                case "scan":
                    Scan(argument);
                    return true;
                case "back":
                    return AndroidHost.PressBack();
                default:
                    Console.WriteLine("! commands: tap NAME|TEXT|ROW, type NAME TEXT, pick NAME ITEM, answer BUTTON, scan BARCODE [LABELTYPE], back, quit");
                    return true;
            }
        }

        static void Tap(Screen screen, string argument)
        {
            var item = screen.Find(argument);
            if (item == null)
            {
                Console.WriteLine("! nothing called " + argument);
            }
            else if (item.ToolbarItem != null)
            {
                AndroidHost.TapToolbarItem(item.ToolbarItem);
            }
            else if (item.List != null)
            {
                AndroidHost.TapRow(item.List, item.Row);
            }
            else
            {
                if (!item.Enabled)
                {
                    Console.WriteLine("(" + argument + " is disabled)");
                }
                if (!AndroidHost.Tap(item.Element))
                {
                    Console.WriteLine("(nothing happens)");
                }
            }
        }

        /// <summary>type NAME TEXT into an entry or editor; with a dialog open, type TEXT into its field.</summary>
        static void Type(Screen screen, string argument)
        {
            if (screen.DialogField != null)
            {
                AndroidHost.RunOnUiThread(() => screen.DialogField.Text = argument);
                return;
            }
            int space = argument.IndexOf(' ');
            string name = space < 0 ? argument : argument.Substring(0, space);
            string text = space < 0 ? "" : argument.Substring(space + 1);
            switch (screen.Find(name)?.Element)
            {
                case Entry entry:
                    AndroidHost.Type(entry, text);
                    break;
                case Editor editor:
                    AndroidHost.RunOnUiThread(() => editor.Text = text);
                    break;
                default:
                    Console.WriteLine("! no text field " + name);
                    break;
            }
        }

        /// <summary>pick NAME ITEM: selects an item of a picker, or taps the row of a list.</summary>
        static void Pick(Screen screen, string argument)
        {
            int space = argument.IndexOf(' ');
            string name = space < 0 ? argument : argument.Substring(0, space);
            string choice = space < 0 ? "" : argument.Substring(space + 1);
            var item = screen.Find(name);
            switch (item?.Element)
            {
                case Picker picker:
                    int index = AndroidHost.RunOnUiThread(() => picker.Items.ToList().FindIndex(i => string.Equals(i, choice, StringComparison.OrdinalIgnoreCase)));
                    if (index < 0)
                    {
                        Console.WriteLine("! " + name + " has no item " + choice);
                    }
                    else
                    {
                        AndroidHost.RunOnUiThread(() => picker.SelectedIndex = index);
                    }
                    break;
                case ListView listView:
                    var row = screen.Items.FirstOrDefault(i => i.List == listView && string.Equals(i.Text, choice, StringComparison.OrdinalIgnoreCase))
                        ?? screen.Items.FirstOrDefault(i => i.List == listView && i.Text != null && i.Text.IndexOf(choice, StringComparison.OrdinalIgnoreCase) >= 0);
                    if (row == null)
                    {
                        Console.WriteLine("! " + name + " has no row " + choice);
                    }
                    else
                    {
                        AndroidHost.TapRow(listView, row.Row);
                    }
                    break;
                default:
                    Console.WriteLine("! no picker or list " + name);
                    break;
            }
        }

        /// <summary>scan BARCODE [LABELTYPE]: the scan engine reads a barcode, Code128 unless a label type is named.</summary>
        static void Scan(string argument)
        {
            var words = argument.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var labelType = ScanDataCollection.LabelType.Code128;
            if (words.Length == 2)
            {
                var field = typeof(ScanDataCollection.LabelType).GetFields(BindingFlags.Public | BindingFlags.Static)
                    .FirstOrDefault(f => string.Equals(f.Name, words[1], StringComparison.OrdinalIgnoreCase));
                if (field == null)
                {
                    Console.WriteLine("! no label type " + words[1]);
                    return;
                }
                labelType = (ScanDataCollection.LabelType)field.GetValue(null);
            }
            if (words.Length == 0 || AndroidHost.Scan(words[0], labelType) == 0)
            {
                Console.WriteLine("(no scanner is open)");
            }
        }

        /// <summary>
        /// Until the UI thread has been quiet for a moment and no shown page is busy (a page or
        /// its view model with IsBusy set, as while a service call runs), at most 30 s.
        /// </summary>
        static void WaitUntilSettled()
        {
            var end = DateTime.UtcNow + BusyLimit;
            AndroidHost.WaitForIdle(Settle);
            while (IsBusy() && DateTime.UtcNow < end)
            {
                Thread.Sleep(100);
                AndroidHost.WaitForIdle(Settle);
            }
        }

        static bool IsBusy()
        {
            return AndroidHost.RunOnUiThread(() => AndroidHost.ShownPages.Any(page =>
                page.IsBusy || page.BindingContext?.GetType().GetProperty("IsBusy")?.GetValue(page.BindingContext) as bool? == true));
        }
    }
}
