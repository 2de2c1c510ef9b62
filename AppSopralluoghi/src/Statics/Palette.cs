/*
 * Keeps the app's shared colours as static readonly Xamarin.Forms values, each built once from a
 * hex string or named colour, so pages read one definition instead of repeating literals.
 */
using Xamarin.Forms;

namespace AppSopralluoghi.Statics
{
    public static class Palette
    {
        public static readonly Color Primary = Color.FromHex("50aede"); //companyColor corrispondente al colore dei loghi
        public static readonly Color PrimaryDark = Color.FromHex("004696"); // companyColorDark
        /// <summary>
        /// Same hex value as Primary.
        /// </summary>
        public static readonly Color Accent = Color.FromHex("50aede");
        public static readonly Color LateralCaption = Color.FromHex("34495E"); // Colore della label nella lista destra/principale

        public static readonly Color SimpleTextColor = Color.FromHex("#0D0D0D");
        public static readonly Color DetailTextColor = Color.FromHex("BDBDBD");
        public static readonly Color ShowdataTextColor = Color.FromHex("#757575");

        public static readonly Color FrameDataBorder = Color.LightGray;
        public static readonly Color LayoutBackGround = Color.FromHex("#F5F5F5");
        /// <summary>
        /// Kept as text beside FloorSelected, which is built from it, so changing this string
        /// updates both for callers needing either form.
        /// </summary>
        public static readonly string FloorSelectedHex = "#90CAF9";
        public static readonly Color FloorSelected = Color.FromHex(FloorSelectedHex);
        public static readonly Color ButtonsBackGroundSelected = Color.FromHex("#BDBDBD");

        public static readonly Color ButtonsToolbarLateralLine = Color.FromHex("#9E9E9E");
    }
}
