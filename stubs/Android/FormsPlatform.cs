// Stand-in of Xamarin.Forms.Platform.Android: a headless Forms platform. Forms.Init installs the platform
// services (the "Android" runtime, the main-thread queue, timers, text sizes estimated from the font size),
// the device info and the system resources, and registers the renderers and dependencies of the loaded
// assemblies. FormsAppCompatActivity.LoadApplication enables and lays out the pages at the screen size, sends
// Appearing/Disappearing as pages come and go, and hands alerts and action sheets to the device to answer.
// Renderers are created only when the device touches their view; the effects of the view attach to them then.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : Attribute
    {
        public ExportRendererAttribute(Type handler, Type target) { Handler = handler; Target = target; }
        public Type Handler { get; }
        public Type Target { get; }
    }

    public static class Forms
    {
        [Obsolete("Context is obsolete as of version 2.5. Please use a local context instead.")]
        public static Context Context { get; private set; }

        public static bool IsInitialized { get; private set; }

        /// <summary>Renderer type by view type, from the [assembly: ExportRenderer] of the loaded assemblies.</summary>
        public static readonly Dictionary<Type, Type> Renderers = new Dictionary<Type, Type>();

        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            var assemblies = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).ToArray();
            Device.PlatformServices = new HeadlessPlatformServices(assemblies);
            Device.Info = new HeadlessDeviceInfo();
            // The idiom is fixed to Tablet, whatever the screen size, where Forms on Android picks
            // Phone or Tablet from the screen's smallest width.
            Device.SetIdiom(TargetIdiom.Tablet);
            DependencyService.Register<HeadlessSystemResources>();
            DependencyService.Register<HeadlessDeserializer>();
            Registrar.RegisterAll(new Type[0]);
            foreach (var attribute in assemblies.SelectMany(a => a.GetCustomAttributes<ExportRendererAttribute>()))
                Renderers[attribute.Handler] = attribute.Target; // as in Forms: [ExportRenderer(typeof(View), typeof(Renderer))]
            IsInitialized = true;
        }

        /// <summary>The registered renderer of the view's type (or of its nearest base type), created and set on it.</summary>
        public static IVisualElementRenderer CreateRenderer(VisualElement element)
        {
            for (var type = element.GetType(); type != null; type = type.BaseType)
            {
                if (!Renderers.TryGetValue(type, out var rendererType))
                    continue;
                var ctor = rendererType.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Context) }, null);
                var renderer = (IVisualElementRenderer)(ctor != null ? ctor.Invoke(new object[] { Context }) : Activator.CreateInstance(rendererType, true));
                renderer.SetElement(element);
                return renderer;
            }
            // A view whose type chain has no registered renderer gives null here, where Forms on
            // Android falls back to a DefaultRenderer.
            return null;
        }
    }

    class HeadlessDeviceInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(Tablet.WidthPixels, Tablet.HeightPixels);
        public override Size ScaledScreenSize => new Size(Tablet.WidthPixels / Tablet.Density, Tablet.HeightPixels / Tablet.Density);
        public override double ScalingFactor => Tablet.Density;
    }

    class HeadlessSystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            var resources = new ResourceDictionary();
            // Each device style is an empty Label style with no setters, where Forms on Android
            // fills these from the platform's text appearances.
            foreach (var key in new[] { Device.Styles.BodyStyleKey, Device.Styles.TitleStyleKey, Device.Styles.SubtitleStyleKey, Device.Styles.CaptionStyleKey, Device.Styles.ListItemTextStyleKey, Device.Styles.ListItemDetailTextStyleKey })
                resources[key] = new Style(typeof(Label));
            return resources;
        }
    }

    /// <summary>Application.Properties kept in a file of the app's private folder, as Forms does on Android.</summary>
    class HeadlessDeserializer : IDeserializer
    {
        static string FilePath => Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "PropertyStore.forms");

        public Task<IDictionary<string, object>> DeserializePropertiesAsync()
        {
            if (!File.Exists(FilePath))
                return Task.FromResult<IDictionary<string, object>>(null);
            using (var stream = File.OpenRead(FilePath))
                return Task.FromResult((IDictionary<string, object>)new DataContractSerializer(typeof(Dictionary<string, object>)).ReadObject(stream));
        }

        public Task SerializePropertiesAsync(IDictionary<string, object> properties)
        {
            using (var stream = File.Create(FilePath))
                new DataContractSerializer(typeof(Dictionary<string, object>)).WriteObject(stream, new Dictionary<string, object>(properties));
            return Task.CompletedTask;
        }
    }

    class HeadlessPlatformServices : IPlatformServices
    {
        readonly Assembly[] _assemblies;
        public HeadlessPlatformServices(Assembly[] assemblies) { _assemblies = assemblies; }

        public bool IsInvokeRequired => !Tablet.UiThread.IsCurrent;
        public string RuntimePlatform => Device.Android;
        /// <summary>
        /// Always Light, where Forms on Android reads the system's night mode.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => Tablet.UiThread.Post(action);
        public Ticker CreateTicker() => new HeadlessTicker();
        public Assembly[] GetAssemblies() => _assemblies;

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Title: return 24;
                case NamedSize.Header: return 96;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        /// <summary>
        /// Opens the URI's local path as a file and downloads nothing, where Forms on Android
        /// fetches the URI over HTTP.
        /// </summary>
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) =>
            Task.FromResult<Stream>(File.OpenRead(uri.LocalPath));

        /// <summary>
        /// Throws, where Forms on Android returns the app's isolated storage.
        /// </summary>
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        /// <summary>
        /// Throws, so Device.OpenUri fails here, where Forms on Android starts a view intent for
        /// the URI.
        /// </summary>
        public void OpenUriAction(Uri uri) => throw new NotSupportedException();

        /// <summary>
        /// Throws, so Device.StartTimer fails here, where Forms on Android runs the callback on the
        /// main thread at each interval until it returns false.
        /// </summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();

        public void QuitApplication() { Tablet.Finished = true; }

        /// <summary>Text is estimated from the font size: a character is about half the size wide, a line 1.3 times it high.</summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            string text = null;
            double fontSize = 14;
            switch (view)
            {
                case Label label: text = label.Text ?? string.Concat(label.FormattedText?.Spans.Select(s => s.Text) ?? new string[0]); fontSize = label.FontSize; break;
                case Button button: text = "  " + button.Text + "  "; fontSize = button.FontSize; break;
                case Entry entry: text = string.IsNullOrEmpty(entry.Text) ? entry.Placeholder ?? " " : entry.Text; fontSize = entry.FontSize; break;
                case Editor editor: text = editor.Text ?? " "; fontSize = editor.FontSize; break;
                case Picker picker: text = picker.SelectedItem?.ToString() ?? picker.Title ?? " "; fontSize = picker.FontSize; break;
                case DatePicker _: case TimePicker _: text = "00/00/0000"; break;
                case Switch _: case CheckBox _: return new SizeRequest(new Size(48, 32));
                case Stepper _: return new SizeRequest(new Size(100, 40));
                case ActivityIndicator _: return new SizeRequest(new Size(40, 40));
                default: return new SizeRequest(new Size(40, 40));
            }
            if (fontSize <= 0) fontSize = 14;
            var charWidth = fontSize * 0.55;
            var width = Math.Max(1, (text ?? "").Length) * charWidth;
            var lines = 1.0;
            if (!double.IsInfinity(widthConstraint) && widthConstraint > 0 && width > widthConstraint)
            {
                lines = Math.Ceiling(width / widthConstraint);
                width = widthConstraint;
            }
            return new SizeRequest(new Size(width, lines * fontSize * 1.3 + (view is Label ? 0 : 16)));
        }

        class HeadlessTicker : Ticker
        {
            Timer _timer;
            protected override void EnableTimer() { _timer = new Timer(_ => Tablet.UiThread.Post(() => SendSignals(-1)), null, 16, 16); }
            protected override void DisableTimer() { _timer?.Dispose(); _timer = null; }
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public interface IVisualElementRenderer : IRegisterable
    {
        VisualElement Element { get; }
        void SetElement(VisualElement element);
    }

    public class FormsAppCompatActivity : Activity, IPlatform
    {
        public static int TabLayoutResource { get; set; }
        public static int ToolbarResource { get; set; }

        Application _application;
        bool _resumed;

        /// <summary>The alert or action sheet the app is waiting on (AlertArguments or ActionSheetArguments).</summary>
        public object PendingQuestion { get; private set; }

        protected FormsAppCompatActivity() { }

        protected void LoadApplication(Application application)
        {
            if (_application != null)
            {
                _application.PropertyChanged -= OnApplicationPropertyChanged;
                _application.DescendantAdded -= OnDescendantAdded;
            }
            _application = application;
            Application.Current = application;
            application.PropertyChanged += OnApplicationPropertyChanged;
            application.DescendantAdded += OnDescendantAdded;
            // Alerts and action sheets are only stored for the host to answer with AnswerQuestion,
            // a later one replacing an earlier, where Forms on Android shows each as a dialog.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, args) => PendingQuestion = args);
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, args) => PendingQuestion = args);
            PopupNavigation.Instance.Pushed += (s, popup) => Enable(popup);
            ShowMainPage(null);
            // Forms sends Start from the activity's OnStart, after OnCreate.
            if (_started) application.SendStart();
        }

        bool _started;

        protected override void OnStart()
        {
            base.OnStart();
            if (!_started) _application?.SendStart();
            _started = true;
        }

        public Application Application => _application;

        public void AnswerQuestion(object answer)
        {
            var question = PendingQuestion;
            PendingQuestion = null;
            if (question is AlertArguments alert)
                alert.SetResult((bool)answer);
            else if (question is ActionSheetArguments sheet)
                sheet.SetResult((string)answer);
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (_resumed && _application != null)
            {
                _application.SendResume();
                CurrentPage()?.SendAppearing();
            }
            _resumed = true;
        }

        protected override void OnPause()
        {
            CurrentPage()?.SendDisappearing();
            _application?.SendSleep();
            base.OnPause();
        }

        /// <summary>The page the user sees under the popups: the current page of the detail's navigation.</summary>
        public Page CurrentPage()
        {
            Page page = _application?.MainPage;
            while (true)
            {
                switch (page)
                {
                    case MasterDetailPage md: page = md.Detail; continue;
                    case NavigationPage nav: page = nav.CurrentPage; continue;
                    case TabbedPage tabs when tabs.CurrentPage != null: page = tabs.CurrentPage; continue;
                    default: return page;
                }
            }
        }

        /// <summary>Lays the main page out at the screen size again (after a rotation, or once a command ran).</summary>
        public void LayoutMainPage()
        {
            var page = _application?.MainPage;
            if (page == null) return;
            var size = Device.Info.ScaledScreenSize;
            if (page is MasterDetailPage md)
            {
                var controller = (IFlyoutPageController)md;
                controller.FlyoutBounds = new Rectangle(0, 0, Math.Min(320, size.Width * 0.8), size.Height);
                controller.DetailBounds = new Rectangle(0, 0, size.Width, size.Height);
            }
            page.Layout(new Rectangle(0, 0, size.Width, size.Height));
            foreach (var popup in PopupNavigation.Instance.PopupStack)
                popup.Layout(new Rectangle(0, 0, size.Width, size.Height));
        }

        void OnApplicationPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Application.MainPage))
                ShowMainPage(null);
        }

        void ShowMainPage(Page old)
        {
            var page = _application.MainPage;
            if (page == null) return;
            Enable(page);
            LayoutMainPage();
            Appear(page);
        }

        void Appear(Page page)
        {
            page.SendAppearing();
            switch (page)
            {
                case MasterDetailPage md:
                    md.Master?.SendAppearing();
                    if (md.Detail != null) Appear(md.Detail);
                    md.PropertyChanging -= OnDetailChanging;
                    md.PropertyChanging += OnDetailChanging;
                    md.PropertyChanged -= OnDetailChanged;
                    md.PropertyChanged += OnDetailChanged;
                    break;
                case NavigationPage nav:
                    nav.Pushed -= OnPushed;
                    nav.Pushed += OnPushed;
                    nav.Popped -= OnPopped;
                    nav.Popped += OnPopped;
                    nav.PoppedToRoot -= OnPopped;
                    nav.PoppedToRoot += OnPopped;
                    break;
            }
            WatchTabs(page);
        }

        /// <summary>As Android's TabbedPageRenderer: the tab left disappears and the tab selected appears.</summary>
        void WatchTabs(Page page)
        {
            if (!(page is TabbedPage tabs)) return;
            tabs.PropertyChanging -= OnTabChanging;
            tabs.PropertyChanging += OnTabChanging;
            tabs.CurrentPageChanged -= OnTabChanged;
            tabs.CurrentPageChanged += OnTabChanged;
        }

        void OnTabChanging(object sender, PropertyChangingEventArgs e)
        {
            if (e.PropertyName == nameof(TabbedPage.CurrentPage))
                ((TabbedPage)sender).CurrentPage?.SendDisappearing();
        }

        void OnTabChanged(object sender, EventArgs e)
        {
            LayoutMainPage();
            ((TabbedPage)sender).CurrentPage?.SendAppearing();
        }

        void OnDetailChanging(object sender, PropertyChangingEventArgs e)
        {
            if (e.PropertyName == nameof(MasterDetailPage.Detail))
                ((MasterDetailPage)sender).Detail?.SendDisappearing();
        }

        void OnDetailChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(MasterDetailPage.Detail)) return;
            var detail = ((MasterDetailPage)sender).Detail;
            Enable(detail);
            LayoutMainPage();
            Appear(detail);
        }

        void OnPushed(object sender, NavigationEventArgs e)
        {
            var stack = ((NavigationPage)sender).Navigation.NavigationStack;
            if (stack.Count > 1)
                stack[stack.Count - 2].SendDisappearing();
            Enable(e.Page);
            LayoutMainPage();
            e.Page.SendAppearing();
            WatchTabs(e.Page);
        }

        void OnPopped(object sender, NavigationEventArgs e)
        {
            e.Page.SendDisappearing();
            var nav = (NavigationPage)sender;
            LayoutMainPage();
            nav.CurrentPage?.SendAppearing();
        }

        void OnDescendantAdded(object sender, ElementEventArgs e) => Enable(e.Element);

        void Enable(Element element)
        {
            if (element is VisualElement visual)
                visual.IsPlatformEnabled = true;
            foreach (var child in element.Descendants().OfType<VisualElement>())
                child.IsPlatformEnabled = true;
        }

        SizeRequest IPlatform.GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) =>
            Device.PlatformServices.GetNativeSize(view, widthConstraint, heightConstraint);
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement) { OldElement = oldElement; NewElement = newElement; }
        public TElement OldElement { get; }
        public TElement NewElement { get; }
    }

    public class VisualElementRenderer<TElement> : global::Android.Views.View, IVisualElementRenderer, IEffectControlProvider where TElement : VisualElement
    {
        protected VisualElementRenderer(Context context) : base(context) { }

        [Obsolete("Use the constructor with a Context.")]
        protected VisualElementRenderer() : base(Forms.Context) { }

        public TElement Element { get; private set; }
        VisualElement IVisualElementRenderer.Element => Element;

        public void SetElement(VisualElement element)
        {
            var old = Element;
            Element = (TElement)element;
            OnElementChanged(new ElementChangedEventArgs<TElement>(old, Element));
            element.EffectControlProvider = this; // as Forms does: the element's effects attach to this view
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e) { }

        void IEffectControlProvider.RegisterEffect(Effect effect) => (effect as PlatformEffect)?.SetContainer(this);
    }

    /// <summary>The renderer of a view that has no renderer of its own.</summary>
    public class DefaultRenderer : VisualElementRenderer<View>
    {
        public DefaultRenderer(Context context) : base(context) { }
    }

    /// <summary>An effect of the Android platform: Container is the view of the element it is attached to.</summary>
    public abstract class PlatformEffect : PlatformEffect<global::Android.Views.View, global::Android.Views.View>
    {
        /// <summary>
        /// Sets Container only; Control is left unset, where Forms on Android also gives it the
        /// renderer's native control.
        /// </summary>
        internal void SetContainer(global::Android.Views.View container) =>
            typeof(PlatformEffect<global::Android.Views.View, global::Android.Views.View>).GetProperty("Container").SetValue(this, container);
    }

    public static class ContextExtensions
    {
        /// <summary>Pixels of the screen to device-independent units.</summary>
        public static double FromPixels(this Context context, double pixels) => pixels / Tablet.Density;
    }

    public class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : global::Android.Views.View
    {
        protected ViewRenderer(Context context) : base(context) { }
        public TNativeView Control { get; private set; }
        protected void SetNativeControl(TNativeView control) { Control = control; }
    }

    public class EntryRenderer : ViewRenderer<Entry, global::Android.Widget.EditText>
    {
        public EntryRenderer(Context context) : base(context) { }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            // Creates a bare EditText and copies nothing of the Entry to it, where Forms' renderer
            // keeps text, font, colors and keyboard in step with the element.
            if (Control == null) SetNativeControl(new global::Android.Widget.EditText(Context));
            base.OnElementChanged(e);
        }
    }

    public class EditorRenderer : ViewRenderer<Editor, global::Android.Widget.EditText>
    {
        public EditorRenderer(Context context) : base(context) { }

        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            // As with EntryRenderer, none of the Editor's properties are copied to the EditText.
            if (Control == null) SetNativeControl(new global::Android.Widget.EditText(Context));
            base.OnElementChanged(e);
        }
    }

    public static class ColorExtensions
    {
        public static global::Android.Graphics.Color ToAndroid(this Color color)
        {
            int a = (int)(color.A * 255), r = (int)(color.R * 255), g = (int)(color.G * 255), b = (int)(color.B * 255);
            return new global::Android.Graphics.Color((a << 24) | (r << 16) | (g << 8) | b);
        }
    }
}
