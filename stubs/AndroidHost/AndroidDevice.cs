// Part of the device stand-in: launches PrideZo.Droid as Android does, takes the user's commands
// and shows the screen as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.Internals;
using ZXing.Net.Mobile.Forms;
using Application = Xamarin.Forms.Application;

namespace AndroidHost
{
    public sealed class AndroidDevice
    {
        public const string Commands = "screen | tap N | type N TEXT | enter N | back | scroll N | pull N | scan TEXT | pick TEXT | photo NAME | map LAT LNG | gps LAT LNG | wait S | quit";

        readonly MainLoop _loop = new MainLoop();
        readonly List<(Element Element, Action Tap)> _items = new List<(Element, Action)>();
        readonly string _dataFolder;

        /// <summary>A device whose app keeps its files in the folder (by default the user's, by package).</summary>
        public AndroidDevice(string dataFolder = null)
        {
            _dataFolder = dataFolder;
        }

        /// <summary>
        /// Installs the app as its manifest and attributes say, then creates the application and
        /// the launcher activity.
        /// </summary>
        public string Launch()
        {
            var droid = Assembly.Load("PrideZo.Droid");
            var types = droid.GetTypes();
            var appType = types.Single(t => t.IsDefined(typeof(ApplicationAttribute)));
            var launcher = types.Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            XNamespace android = "http://schemas.android.com/apk/res/android";
            using (var stream = droid.GetManifestResourceStream("AndroidManifest.xml"))
            {
                var manifest = XDocument.Load(stream).Root;
                AppInfo.PackageName = (string)manifest.Attribute("package");
                AppInfo.VersionString = (string)manifest.Attribute(android + "versionName");
                AppInfo.BuildString = (string)manifest.Attribute(android + "versionCode");
            }
            AppInfo.Name = appType.GetCustomAttribute<ApplicationAttribute>().Label;
            FileSystem.AppDataDirectory = _dataFolder ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "AndroidHost", AppInfo.PackageName);
            Directory.CreateDirectory(FileSystem.AppDataDirectory);
            return Execute(() =>
            {
                Activity.Stack.Clear();
                // A launch is a new process: an app that ran before in this one hears none of the new app's messages.
                typeof(MessagingCenter).GetMethod("ClearSubscribers", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                var app = (Android.App.Application)Activator.CreateInstance(appType, IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
                app.OnCreate();
                app.StartActivity(launcher);
                return null;
            });
        }

        /// <summary>Runs one command line and returns what the screen shows afterwards.</summary>
        public string Execute(string line)
        {
            var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            var command = words.Length == 0 ? "screen" : words[0];
            int index = words.Length > 1 && int.TryParse(words[1], out var n) ? n : -1;
            var text = words.Length > 2 ? words[2] : "";
            switch (command)
            {
                case "screen":
                    return Execute(() => null);
                case "tap":
                    return Execute(() => Item(index, out var item) ?? Tap(item));
                case "type":
                    return Execute(() => Item(index, out var item) ?? Type(item.Element, text));
                case "enter":
                    return Execute(() => Item(index, out var item) ?? Enter(item.Element));
                case "back":
                    return Execute(() => { if (!Contacts.Pick(null) && !MediaPicker.Take(null)) Activity.Top?.OnBackPressed(); return null; });
                case "scroll":
                    return Execute(() => Item(index, out var item) ?? Scroll(item.Element, index));
                case "pull":
                    return Execute(() => Item(index, out var item) ?? Pull(item.Element));
                case "scan":
                    return Execute(() => Shown<ZXingScannerView>()?.SendScanResult(line.Trim().Substring(4).Trim()) == true ? null : "no camera is reading codes");
                case "pick":
                    return Execute(() => Contacts.Pick(line.Trim().Substring(4).Trim()) ? null : "no contacts app is open");
                case "photo":
                    return Execute(() => MediaPicker.Take(line.Trim().Substring(5).Trim()) ? null : "no photo picker or camera is open");
                case "map":
                case "gps":
                    if (words.Length < 3 || !double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var lat)
                        || !double.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var lng))
                        return $"usage: {command} LAT LNG\n";
                    if (command == "gps")
                        return Execute(() => { Geolocation.DevicePosition = new Location(lat, lng); return null; });
                    return Execute(() =>
                    {
                        var map = Shown<Map>();
                        map?.SendCameraMovedByUser(new Position(lat, lng));
                        return map == null ? "no map on the screen" : null;
                    });
                case "wait":
                    Thread.Sleep(TimeSpan.FromSeconds(double.Parse(words.Length > 1 ? words[1] : "1", CultureInfo.InvariantCulture)));
                    return Execute(() => null);
                default:
                    return $"unknown command: {line}\ncommands: {Commands}\n";
            }
        }

        string Execute(Func<string> action)
        {
            var note = _loop.Invoke(action);
            _loop.Settle();
            if (_loop.Crash != null)
                throw new AppCrashException(_loop.Crash);
            var screen = _loop.Invoke(Render);
            var notices = new StringBuilder(note == null ? "" : $"({note})\n");
            while (Context.Notices.TryDequeue(out var notice))
                notices.Append($"({notice})\n");
            return notices + screen;
        }

        /// <summary>The first view of the type on the last screen shown.</summary>
        T Shown<T>() where T : Element => _items.Select(item => item.Element).OfType<T>().FirstOrDefault();

        string Item(int index, out (Element Element, Action Tap) item)
        {
            item = index >= 0 && index < _items.Count ? _items[index] : default;
            return item.Element == null ? $"no item {index} on the screen" : null;
        }

        static string Tap((Element Element, Action Tap) item)
        {
            if (item.Tap == null)
                return "nothing happens";
            item.Tap();
            return null;
        }

        /// <summary>Scrolls a list until its row (item N of the screen) is in view.</summary>
        string Scroll(Element element, int index)
        {
            if (!(element is ListView list))
                return "not a list row";
            var row = index - _items.FindIndex(item => item.Element == list);
            // Only this one row raises ItemAppearing, and only once. On a device, scrolling to a
            // row raises ItemAppearing for each row that comes into view on the way and
            // ItemDisappearing for each row that leaves.
            list.SendCellAppearing(((ITemplatedItemsView<Cell>)list).TemplatedItems[row]);
            return null;
        }

        /// <summary>Pulls the view down: the refresh around it, or a list's own, refreshes.</summary>
        static string Pull(Element element)
        {
            for (var parent = element; parent != null; parent = parent.Parent)
                if (parent is RefreshView refresh && refresh.IsEnabled)
                {
                    refresh.IsRefreshing = true;
                    return null;
                }
            if (element is ListView list && list.IsPullToRefreshEnabled)
            {
                list.BeginRefresh();
                return null;
            }
            return "nothing happens";
        }

        static string Type(Element element, string text)
        {
            if (!(element is InputView input))
                return "not a text field";
            input.Text = text;
            return null;
        }

        static string Enter(Element element)
        {
            switch (element)
            {
                case Entry entry: entry.SendCompleted(); return null;
                case Editor editor: editor.SendCompleted(); return null;
                case SearchBar searchBar: searchBar.OnSearchButtonPressed(); return null;
                default: return "not a text field";
            }
        }

        string Render()
        {
            _items.Clear();
            if (Activity.Top == null)
                return "== home screen (the app is closed) ==\n";
            var main = Application.Current?.MainPage;
            var page = main == null ? null : Shown(main.Navigation.ModalStack.LastOrDefault() ?? main);
            var popup = PopupNavigation.Instance.PopupStack.LastOrDefault();
            var screen = new StringBuilder($"== {(page == null ? "(no page yet)" : Title(page))}{(popup == null ? "" : " > popup " + Title(popup))} ==\n");
            var top = popup ?? page;
            if (top != null)
                Walk(top, screen);
            return screen.ToString();
        }

        static string Title(Page page) => page.GetType().Name + (string.IsNullOrEmpty(page.Title) ? "" : ": " + page.Title);

        static Page Shown(Page page)
        {
            switch (page)
            {
                case NavigationPage navigation: return Shown(navigation.CurrentPage);
                case FlyoutPage flyout: return Shown(flyout.IsPresented ? flyout.Flyout : flyout.Detail);
                case TabbedPage tabs: return Shown(tabs.CurrentPage);
                default: return page;
            }
        }

        void Walk(Element element, StringBuilder screen)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            switch (element)
            {
                case Label label:
                    var labelText = label.FormattedText?.ToString() ?? label.Text;
                    if (!string.IsNullOrEmpty(labelText))
                        Add(screen, label, $"Label \"{labelText}\"", TapOf(label));
                    return;
                case Entry entry:
                    Add(screen, entry, $"Entry \"{(entry.IsPassword ? new string('•', entry.Text?.Length ?? 0) : entry.Text)}\" ({entry.Placeholder})", TapOf(entry));
                    return;
                case InputView input:
                    Add(screen, input, $"{input.GetType().Name} \"{input.Text}\"", TapOf(input));
                    return;
                case Button button:
                    Add(screen, button, $"Button \"{button.Text}\"{(button.IsEnabled ? "" : " (disabled)")}", () => ((IButtonController)button).SendClicked());
                    return;
                case Switch toggle:
                    // The tap flips the switch even when IsEnabled is false, while a disabled
                    // Switch on Android ignores taps. The line also shows no disabled mark, unlike
                    // the one for Button.
                    Add(screen, toggle, $"Switch {(toggle.IsToggled ? "on" : "off")}", () => toggle.IsToggled = !toggle.IsToggled);
                    return;
                case CheckBox checkBox:
                    // As with Switch, the tap flips a disabled CheckBox, which on Android would
                    // not respond to a tap.
                    Add(screen, checkBox, $"CheckBox {(checkBox.IsChecked ? "on" : "off")}", () => checkBox.IsChecked = !checkBox.IsChecked);
                    return;
                case Image image when image.Source is StreamImageSource:
                    Add(screen, image, "Image (a picture)", TapOf(image));
                    return;
                case Image image when TapOf(image) != null:
                    Add(screen, image, $"Image {image.Source}", TapOf(image));
                    return;
                case ActivityIndicator spinner:
                    if (spinner.IsRunning)
                        screen.Append("(busy)\n");
                    return;
                case Map map:
                    var camera = map.CameraPosition;
                    Add(screen, map, $"Map at {camera.Target.Latitude:0.######},{camera.Target.Longitude:0.######} zoom {camera.Zoom}, {map.Polylines.Count} lines", null);
                    foreach (var pin in map.Pins)
                        Add(screen, map, $"Pin \"{pin.Label}\" at {pin.Position.Latitude:0.######},{pin.Position.Longitude:0.######}", () => map.SendPinClicked(pin));
                    return;
                case ZXingScannerView scanner:
                    Add(screen, scanner, $"Camera {(scanner.IsScanning && scanner.IsAnalyzing ? "reading codes" : "off")}", null);
                    return;
                case ListView list:
                    var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
                    for (int i = 0; i < cells.Count; i++)
                    {
                        var row = i;
                        Add(screen, list, $"Row \"{RowText(cells[row])}\"", () => list.NotifyRowTapped(row, cells[row]));
                        if (cells[row] is ViewCell viewCell)
                            foreach (var view in TappableIn(viewCell.View))
                                Add(screen, view, $"  {(view is Label ? "Label" : view.GetType().Name)} \"{(view as Label)?.Text}\"", TapOf(view));
                    }
                    return;
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
                Walk(child, screen);
        }

        void Add(StringBuilder screen, Element element, string text, Action tap)
        {
            screen.Append($"[{_items.Count}] {text}\n");
            _items.Add((element, tap));
        }

        static string RowText(Cell cell)
        {
            switch (cell)
            {
                case TextCell textCell: return string.Join(" | ", new[] { textCell.Text, textCell.Detail }.Where(t => !string.IsNullOrEmpty(t)));
                case ViewCell viewCell: return string.Join(" | ", Texts(viewCell.View));
                default: return cell.ToString();
            }
        }

        static IEnumerable<string> Texts(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                yield break;
            var text = element is Label label ? label.FormattedText?.ToString() ?? label.Text : null;
            if (!string.IsNullOrEmpty(text))
                yield return text;
            foreach (var child in ((IElementController)element).LogicalChildren)
                foreach (var childText in Texts(child))
                    yield return childText;
        }

        /// <summary>The views inside a row that take a tap of their own (an icon to star, edit or remove the row's item), listed under it.</summary>
        static IEnumerable<View> TappableIn(View root)
        {
            foreach (var child in ((IElementController)root).LogicalChildren.OfType<View>().Where(child => child.IsVisible))
            {
                if (child.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
                    yield return child;
                foreach (var inner in TappableIn(child))
                    yield return inner;
            }
        }

        /// <summary>A tap on a view goes to the nearest tap gesture of the view or its containers.</summary>
        static Action TapOf(Element element)
        {
            for (var view = element as View; view != null; view = view.Parent as View)
            {
                // The first TapGestureRecognizer is taken whatever its NumberOfTapsRequired, so a
                // single tap here fires a recognizer that on a device needs two taps.
                var gesture = view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
                if (gesture != null)
                {
                    var sender = view;
                    return () => gesture.SendTapped(sender);
                }
            }
            return null;
        }
    }

    /// <summary>An exception reached the main loop: the app has stopped.</summary>
    public sealed class AppCrashException : Exception
    {
        public AppCrashException(Exception inner) : base("The app has stopped: " + inner.Message, inner)
        {
        }
    }
}
