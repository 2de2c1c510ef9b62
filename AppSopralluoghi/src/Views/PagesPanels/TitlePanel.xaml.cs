/*
 * A content view showing a title caption. It exposes the caption label directly, plus a bindable
 * string property whose setter stores the value and also writes it onto the label.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AppSopralluoghi.Resx;
using Xamarin.Forms.Internals;

namespace AppSopralluoghi.Views.PagesPanels
{
    public partial class TitlePanel : ContentView
    {
        public static readonly BindableProperty TextViewProperty =
            BindableProperty.Create("TextView", typeof(string), typeof(TitlePanel), "",BindingMode.OneWay);

        public Label TitleCaptionView
        {
            get { return TitleCaption; }
        }

        public string TextView
        {
            get { return (string)GetValue(TextViewProperty); }
            set
            {
                SetValue(TextViewProperty, value);
                // Assigning TextView in code therefore updates the visible caption straight away.
                TitleCaption.Text = value;
            }
        }

        public TitlePanel()
        {
            InitializeComponent();
        }
    }
}
