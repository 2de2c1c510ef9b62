// The tablet's screen: prints what a person would see on the current page (title, the visible labels, entries,
// buttons, list rows and toolbar items, the open popups and alerts, the toasts and the activities the app
// started; the page's canvases drawn into a PNG of the sandbox), and finds the view that a typed command touches.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using SkiaSharp;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Stubs.Device
{
    public class Screen
    {
        FormsAppCompatActivity _activity;
        readonly string _sandbox;
        int _toastsShown, _activitiesShown;
        readonly Dictionary<VisualElement, IVisualElementRenderer> _renderers = new Dictionary<VisualElement, IVisualElementRenderer>();
        Element _row;

        public Screen(FormsAppCompatActivity activity, string sandbox) { _activity = activity; _sandbox = sandbox; }

        public FormsAppCompatActivity Activity { get => _activity; set { _activity = value; _renderers.Clear(); } }

        /// <summary>Another app covers this one (an app it started).</summary>
        public bool Paused { get; set; }

        Page Current => _activity.CurrentPage();
        MasterDetailPage Root => _activity.Application?.MainPage as MasterDetailPage;

        /// <summary>What the user touches: the top popup, else the open menu, else the current page.</summary>
        Element Surface
        {
            get
            {
                if (_row != null) return _row;
                var popups = PopupNavigation.Instance.PopupStack;
                if (popups.Count > 0) return popups[popups.Count - 1];
                if (Root != null && Root.IsPresented) return Root.Master;
                return Current;
            }
        }

        public void Print()
        {
            var page = Current;
            Console.WriteLine("== " + (page?.Title ?? ""));
            if (page?.Parent is TabbedPage tabs)
                foreach (var child in tabs.Children) Console.WriteLine("tab: " + child.Title + (child == tabs.CurrentPage ? " *" : ""));
            if (page != null)
            {
                foreach (var item in page.ToolbarItems)
                    Console.WriteLine("toolbar: " + ToolbarText(item));
                foreach (var line in Describe(page)) Console.WriteLine(line);
                DrawCanvases(page);
            }
            if (Root != null && Root.IsPresented)
            {
                Console.WriteLine("-- menu");
                foreach (var line in Describe(Root.Master)) Console.WriteLine(line);
            }
            foreach (var popup in PopupNavigation.Instance.PopupStack)
            {
                Console.WriteLine("-- popup " + popup.GetType().Name);
                foreach (var line in Describe(popup)) Console.WriteLine(line);
            }
            switch (_activity.PendingQuestion)
            {
                case AlertArguments alert:
                    Console.WriteLine("-- alert: " + alert.Title + " / " + alert.Message + " [" + alert.Accept + "]" + (alert.Cancel != null ? " [" + alert.Cancel + "]" : ""));
                    break;
                case ActionSheetArguments sheet:
                    Console.WriteLine("-- choose: " + sheet.Title + " " + string.Concat(sheet.Buttons.Select(b => "[" + b + "]")) + (sheet.Cancel != null ? " [" + sheet.Cancel + "]" : ""));
                    break;
            }
            foreach (var toast in Tablet.Toasts.Skip(_toastsShown)) Console.WriteLine("-- toast: " + toast);
            _toastsShown = Tablet.Toasts.Count;
            foreach (var intent in Tablet.StartedActivities.Skip(_activitiesShown)) Console.WriteLine("-- started: " + intent);
            _activitiesShown = Tablet.StartedActivities.Count;
            if (Tablet.Crash != null) Console.WriteLine("-- the app has crashed: " + Tablet.Crash.GetType().FullName + ": " + Tablet.Crash.Message);
            else if (Tablet.Finished) Console.WriteLine("-- the app has closed");
            Console.WriteLine("---");
            Console.Out.Flush();
        }

        /// <summary>The page's canvases, each drawn where it stands, into one PNG of the screen's size in the sandbox.</summary>
        void DrawCanvases(Page page)
        {
            var canvases = All(page).OfType<SkiaSharp.Views.Forms.SKCanvasView>().Where(c => c.LastImage != null).ToList();
            if (canvases.Count == 0) return;
            var file = System.IO.Path.Combine(_sandbox, "canvas.png");
            using (var surface = SKSurface.Create(new SKImageInfo(Tablet.WidthPixels, Tablet.HeightPixels)))
            {
                surface.Canvas.Clear(SKColors.Gray); // white and black strokes both show on grey
                foreach (var canvas in canvases)
                    surface.Canvas.DrawImage(canvas.LastImage, (float)(PageBounds(canvas).X * Tablet.Density), (float)(PageBounds(canvas).Y * Tablet.Density));
                using (var image = surface.Snapshot())
                using (var png = image.Encode())
                    System.IO.File.WriteAllBytes(file, png.ToArray());
            }
            Console.WriteLine("canvas: " + file);
        }

        static string ButtonText(Button button) =>
            !string.IsNullOrEmpty(button.Text) ? button.Text : (button.ImageSource as FileImageSource)?.File ?? "";

        static string ToolbarText(ToolbarItem item) =>
            !string.IsNullOrEmpty(item.Text) ? item.Text : (item.IconImageSource as FileImageSource)?.File ?? "";

        IEnumerable<string> Describe(Element element, string indent = "")
        {
            if (element is VisualElement visual && !visual.IsVisible) yield break;
            switch (element)
            {
                case Label label:
                    var text = label.Text ?? string.Concat(label.FormattedText?.Spans.Select(s => s.Text) ?? new string[0]);
                    if (!string.IsNullOrWhiteSpace(text)) yield return indent + "label: " + text;
                    yield break;
                case Button button:
                    yield return indent + "[" + ButtonText(button) + "]";
                    yield break;
                case ImageButton imageButton:
                    yield return indent + "[" + (imageButton.Source as FileImageSource)?.File + "]";
                    yield break;
                case Image tappable when tappable.Source is FileImageSource && (tappable.GestureRecognizers.Count > 0 || (tappable.Parent as View)?.GestureRecognizers.Count > 0):
                    yield return indent + "[" + System.IO.Path.GetFileName(((FileImageSource)tappable.Source).File) + "]";
                    yield break;
                case Image streamed when streamed.Source is StreamImageSource:
                    yield return indent + "image " + NameOf(streamed);
                    yield break;
                case Entry entry:
                    yield return indent + "entry " + NameOf(entry) + ": " + entry.Text + (string.IsNullOrEmpty(entry.Text) && !string.IsNullOrEmpty(entry.Placeholder) ? "(" + entry.Placeholder + ")" : "");
                    yield break;
                case Editor editor:
                    yield return indent + "editor " + NameOf(editor) + ": " + editor.Text;
                    yield break;
                case Picker picker:
                    yield return indent + "picker " + NameOf(picker) + ": " + (picker.ItemDisplayBinding != null && picker.SelectedItem != null ? Display(picker, picker.SelectedItem) : picker.SelectedItem);
                    yield break;
                case DatePicker date:
                    yield return indent + "date " + NameOf(date) + ": " + date.Date.ToString("dd/MM/yyyy");
                    yield break;
                case TimePicker time:
                    yield return indent + "time " + NameOf(time) + ": " + time.Time.ToString(@"hh\:mm");
                    yield break;
                case Switch toggle:
                    yield return indent + "switch " + NameOf(toggle) + ": " + (toggle.IsToggled ? "on" : "off");
                    yield break;
                case Stepper stepper:
                    yield return indent + "stepper " + NameOf(stepper) + ": " + stepper.Value;
                    yield break;
                case ListView list:
                    var rows = Rows(list).ToList();
                    foreach (var row in rows)
                        yield return indent + "row: " + string.Join(" | ", Describe(row.Value, "").Select(l => l.Replace("label: ", "")));
                    yield break;
            }
            if (element is TabbedPage tabbed)
            {
                foreach (var child in tabbed.Children) yield return indent + "tab: " + child.Title + (child == tabbed.CurrentPage ? " *" : "");
                if (tabbed.CurrentPage != null)
                    foreach (var line in Describe(tabbed.CurrentPage, indent)) yield return line;
                yield break;
            }
            foreach (var child in Children(element))
                foreach (var line in Describe(child, indent)) yield return line;
        }

        static IEnumerable<Element> Children(Element element)
        {
            switch (element)
            {
                case ContentPage page: return page.Content == null ? new Element[0] : new Element[] { page.Content };
                case ScrollView scroll: return scroll.Content == null ? new Element[0] : new Element[] { scroll.Content };
                case ContentView view: return view.Children.Cast<Element>();
                default: return ((IElementController)element).LogicalChildren;
            }
        }

        /// <summary>The list's rows, each realised from its template as the platform would.</summary>
        static IEnumerable<KeyValuePair<int, Element>> Rows(ListView list)
        {
            var templated = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            for (var i = 0; i < templated.Count; i++)
            {
                var cell = templated[i];
                Element content = cell is ViewCell viewCell ? viewCell.View : (Element)cell;
                if (content is VisualElement visual)
                {
                    visual.IsPlatformEnabled = true;
                    foreach (var child in visual.Descendants().OfType<VisualElement>()) child.IsPlatformEnabled = true;
                }
                yield return new KeyValuePair<int, Element>(i, content);
            }
        }


        static string NameOf(Element element)
        {
            for (var scope = element; scope != null; scope = scope.Parent)
            {
                if (!(NameScope.GetNameScope(scope) is NameScope names)) continue;
                var table = (IDictionary)typeof(NameScope).GetField("_names", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(names);
                foreach (DictionaryEntry entry in table)
                    if (entry.Value == element) return (string)entry.Key;
            }
            return "";
        }

        static IEnumerable<Element> All(Element root)
        {
            if (root is VisualElement visual && !visual.IsVisible) yield break;
            yield return root;
            if (root is TabbedPage tabs)
            {
                if (tabs.CurrentPage != null)
                    foreach (var e in All(tabs.CurrentPage)) yield return e;
                yield break;
            }
            foreach (var child in Children(root))
                foreach (var e in All(child)) yield return e;
        }

        public void Tap(string text)
        {
            // "TEXT #N": the N-th view showing TEXT (e.g. the add button of the second list on the screen)
            var skip = 0;
            var hash = text.LastIndexOf(" #", StringComparison.Ordinal);
            if (hash > 0 && int.TryParse(text.Substring(hash + 2), out var nth)) { skip = nth - 1; text = text.Substring(0, hash); }
            var surface = Surface;
            if (surface is Page page && !(surface is PopupPage))
            {
                var item = page.ToolbarItems.FirstOrDefault(t => ToolbarText(t) == text);
                if (item != null) { ((IMenuItemController)item).Activate(); return; }
            }
            if (surface.Parent is TabbedPage tabbed)
            {
                var tab = tabbed.Children.FirstOrDefault(c => c.Title == text);
                if (tab != null) { tabbed.CurrentPage = tab; return; }
            }
            var stepper = All(surface).OfType<Stepper>().FirstOrDefault(v => text == NameOf(v) + " +" || text == NameOf(v) + " -");
            if (stepper != null)
            {
                // One press of the stepper's + or - button, within its bounds.
                stepper.Value = Math.Max(stepper.Minimum, Math.Min(stepper.Maximum, stepper.Value + (text.EndsWith("+") ? stepper.Increment : -stepper.Increment)));
                return;
            }
            foreach (var element in All(surface))
            {
                switch (element)
                {
                    case Button button when ButtonText(button) == text && skip-- == 0:
                        ((IButtonController)button).SendClicked();
                        return;
                    case ImageButton imageButton when (imageButton.Source as FileImageSource)?.File == text && skip-- == 0:
                        ((IButtonController)imageButton).SendClicked();
                        return;
                    case ListView list:
                        foreach (var row in Rows(list))
                        {
                            var tapped = All(row.Value).FirstOrDefault(e => e is Label l && l.Text == text || e is Button b && ButtonText(b) == text || e is Image i && (i.Source as FileImageSource)?.File == text);
                            if (tapped == null || skip-- > 0) continue;
                            if (tapped is Button rowButton) { ((IButtonController)rowButton).SendClicked(); return; }
                            if (TapGesture(tapped, row.Value)) return;
                            ((IListViewController)list).NotifyRowTapped(row.Key, null);
                            return;
                        }
                        break;
                    case Label label when label.Text == text:
                        if (skip > 0) { skip--; break; }
                        if (TapGesture(label, surface)) return;
                        break;
                    case Image image when (image.Source as FileImageSource)?.File == text || System.IO.Path.GetFileName((image.Source as FileImageSource)?.File ?? "") == text
                                          || image.Source is StreamImageSource && NameOf(image) == text:
                        if (skip > 0) { skip--; break; }
                        if (TapGesture(image, surface)) return;
                        break;
                }
            }
            throw new Refusal("nothing to tap shows '" + text + "'");
        }

        /// <summary>Raises the tap gesture of the view or of the nearest parent that has one.</summary>
        static bool TapGesture(Element element, Element stop)
        {
            for (var e = element; e != null; e = e.Parent)
            {
                if (e is View view)
                {
                    var gesture = view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
                    if (gesture != null)
                    {
                        typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(gesture, BindingFlags.DoNotWrapExceptions, null, new object[] { view }, null);
                        return true;
                    }
                }
                if (e == stop) break;
            }
            return false;
        }

        /// <summary>The entry, editor or picker named so (x:Name), or with that placeholder/title, or the first one after a label with that text (_ for spaces).</summary>
        T Find<T>(string name) where T : View
        {
            var all = All(Surface).ToList();
            var found = all.OfType<T>().FirstOrDefault(v => NameOf(v) == name)
                ?? all.OfType<T>().FirstOrDefault(v => v is Entry e && e.Placeholder == name || v is Picker p && p.Title == name)
                ?? all.OfType<View>().Where(v => NameOf(v) == name).SelectMany(v => All(v).OfType<T>()).FirstOrDefault();
            if (found != null) return found;
            var label = all.FindIndex(e => e is Label l && (l.Text == name || l.Text == name.Replace('_', ' '))); // "Servizi_serviti": the label "Servizi serviti"
            if (label >= 0)
                found = all.Skip(label).OfType<T>().FirstOrDefault();
            return found ?? throw new Refusal("no " + typeof(T).Name + " named '" + name + "'");
        }

        /// <summary>Runs the command on row N (from 1) of the page's list only: its views, as the user touches them.</summary>
        public void InRow(int n, Action command)
        {
            var list = All(Surface).OfType<ListView>().FirstOrDefault(l => n >= 1 && Rows(l).Count() >= n) ?? throw new Refusal("no list has a row " + n);
            _row = Rows(list).ElementAt(n - 1).Value;
            try { command(); }
            finally { _row = null; }
        }

        public void Type(string name, string text)
        {
            var time = All(Surface).OfType<TimePicker>().FirstOrDefault(t => NameOf(t) == name);
            var view = time ?? (VisualElement)Find<InputView>(name);
            if (!view.IsEnabled) throw new Refusal("'" + name + "' is disabled");
            Focus(view, true);
            if (time != null) time.Time = TimeSpan.TryParse(text, System.Globalization.CultureInfo.InvariantCulture, out var set) ? set : throw new Refusal("'" + text + "' is not a time (HH:MM)");
            else ((InputView)view).Text = text;
            if (view is Entry entry) entry.SendCompleted();
            Focus(view, false);
        }

        public void Pick(string name, string text)
        {
            var picker = Find<Picker>(name);
            if (!picker.IsEnabled) throw new Refusal("'" + name + "' is disabled");
            var items = picker.ItemsSource != null ? picker.ItemsSource.Cast<object>().Select(o => picker.ItemDisplayBinding == null ? o?.ToString() : Display(picker, o)).ToList() : picker.Items.ToList();
            var index = items.FindIndex(item => item?.Trim() == text); // the command line is trimmed, an option may end in a space
            if (index < 0) throw new Refusal("'" + text + "' is not among " + string.Join(", ", items));
            Focus(picker, true);
            picker.SelectedIndex = index;
            Focus(picker, false);
        }

        static string Display(Picker picker, object item)
        {
            var probe = new Label { BindingContext = item };
            probe.SetBinding(Label.TextProperty, picker.ItemDisplayBinding);
            var text = probe.Text;
            probe.RemoveBinding(Label.TextProperty);
            return text;
        }

        static void Focus(VisualElement view, bool focused)
        {
            ((IElementController)view).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, focused);
        }

        /// <summary>The platform's renderer of the view, made the first time the user touches the view.</summary>
        IVisualElementRenderer RendererOf<T>(bool topmost = false) where T : VisualElement
        {
            var views = All(Surface).OfType<T>();
            var view = (topmost ? views.LastOrDefault() : views.FirstOrDefault()) ?? throw new Refusal("no " + typeof(T).Name + " on this page");
            if (!_renderers.TryGetValue(view, out var renderer))
            {
                _renderers[view] = renderer = Forms.CreateRenderer(view) ?? throw new Refusal("no renderer for " + view.GetType().Name);
                Tablet.UiThread.RunUntilIdle(50);
            }
            return renderer;
        }

        Android.Gms.Maps.GoogleMap Map => ((Xamarin.Forms.Maps.Android.MapRenderer)RendererOf<Xamarin.Forms.Maps.Map>()).Control.Map;

        public void LongPress(double latitude, double longitude) => Map.PerformLongClick(latitude, longitude);

        public void Location(double latitude, double longitude) => Map.ReportLocation(latitude, longitude);

        public void Touch(float x, float y)
        {
            // The finger lands on the canvas drawn last, over any drawn before it in the same place.
            var view = (global::Android.Views.View)RendererOf<SkiaSharp.Views.Forms.SKCanvasView>(true);
            view.DispatchTouchEvent(global::Android.Views.MotionEvent.Obtain(0, 0, global::Android.Views.MotionEventActions.Down, x, y, 0));
            view.DispatchTouchEvent(global::Android.Views.MotionEvent.Obtain(0, 80, global::Android.Views.MotionEventActions.Up, x, y, 0));
        }

        /// <summary>
        /// A finger put down at (x1, y1) and slid to (x2, y2), in pixels of the page: the touches go to the
        /// topmost view there that has an effect, each in the pixels of that view where it is at that moment.
        /// </summary>
        public void Drag(float x1, float y1, float x2, float y2)
        {
            var density = Tablet.Density;
            var view = All(Surface).OfType<View>().LastOrDefault(v => v.Effects.Count > 0 && PageBounds(v).Contains(x1 / density, y1 / density))
                ?? throw new Refusal("nothing to drag at " + x1 + " " + y1 + "; views to drag (page units): "
                    + string.Join(", ", All(Surface).OfType<View>().Where(v => v.Effects.Count > 0).Select(v => PageBounds(v))));
            if (!_renderers.TryGetValue(view, out var renderer))
            {
                renderer = Forms.CreateRenderer(view);
                if (renderer == null) (renderer = new DefaultRenderer(Forms.Context)).SetElement(view);
                _renderers[view] = renderer;
            }
            const int steps = 4;
            for (var i = 0; i <= steps + 1; i++)
            {
                var action = i == 0 ? Android.Views.MotionEventActions.Down : i <= steps ? Android.Views.MotionEventActions.Move : Android.Views.MotionEventActions.Up;
                var part = Math.Min(i, steps) / (float)steps;
                var at = PageBounds(view);
                ((Android.Views.View)renderer).DispatchTouchEvent(Android.Views.MotionEvent.Obtain(0, i * 20, action,
                    x1 + (x2 - x1) * part - (float)(at.X * density), y1 + (y2 - y1) * part - (float)(at.Y * density), 0));
                Tablet.UiThread.RunUntilIdle();
            }
        }

        static Rectangle PageBounds(VisualElement view)
        {
            double x = 0, y = 0;
            for (var e = view; e != null && !(e is Page); e = e.Parent as VisualElement)
            {
                x += e.X + e.TranslationX;
                y += e.Y + e.TranslationY;
            }
            return new Rectangle(x, y, view.Width, view.Height);
        }

        /// <summary>The started app returns to this one with its answer; the activity resumes.</summary>
        public void Result(string outcome, string value)
        {
            if (Tablet.PendingResults.Count == 0) throw new Refusal("no app is waiting to answer");
            var request = Tablet.PendingResults[Tablet.PendingResults.Count - 1].Key; // the app showing: the one started last
            var data = new Android.Content.Intent();
            if (int.TryParse(value, out var count))
                data.PutExtra("signature_signed_field_count", count);
            else if (value.Length > 0)
                data.SetData(Android.Net.Uri.FromFile(new Java.IO.File(System.IO.Path.Combine(Tablet.ExternalStorage, value))));
            _activity.DispatchActivityResult(request, outcome == "ok" ? Android.App.Result.Ok : Android.App.Result.Canceled, data);
            Resume();
        }

        void Resume()
        {
            if (!Paused) return;
            Paused = false;
            _activity.PerformResume();
        }

        public void Back()
        {
            // The started app closes: one started for a result answers Canceled.
            if (Paused && Tablet.PendingResults.Count > 0) { Result("cancel", ""); return; }
            if (Paused) { Resume(); return; }
            // An alert or action sheet is dismissed as Forms' Android dialogs are cancelled: false, no choice (null).
            if (_activity.PendingQuestion != null) { _activity.AnswerQuestion(_activity.PendingQuestion is AlertArguments ? (object)false : null); return; }
            var popups = PopupNavigation.Instance.PopupStack;
            if (popups.Count > 0)
            {
                var popup = popups[popups.Count - 1];
                if (!popup.SendBackButtonPressed())
                    PopupNavigation.Instance.RemovePageAsync(popup);
                return;
            }
            if (!(_activity.Application.MainPage?.SendBackButtonPressed() ?? false))
                Tablet.Finished = true;
        }

        public void Answer(string text)
        {
            switch (_activity.PendingQuestion)
            {
                case AlertArguments alert:
                    if (text != alert.Accept && text != alert.Cancel) throw new Refusal("the alert has no button '" + text + "'");
                    _activity.AnswerQuestion(text == alert.Accept);
                    return;
                case ActionSheetArguments sheet:
                    if (!sheet.Buttons.Contains(text) && text != sheet.Cancel && text != sheet.Destruction) throw new Refusal("no choice '" + text + "'");
                    _activity.AnswerQuestion(text);
                    return;
                default:
                    throw new Refusal("no alert is open");
            }
        }

        public void OpenMenu()
        {
            if (Root == null) throw new Refusal("this page has no menu");
            Root.IsPresented = true;
        }
    }

    /// <summary>The device's own refusal of a command (nothing to tap, a disabled view, ...): printed as "! message", and the app goes on.</summary>
    public class Refusal : Exception
    {
        public Refusal(string message) : base(message) { }
    }
}
