namespace App.Configuration
{
    internal class AppStrings
    {
        public static string PrimaryLabel;
        public static string SecondaryLabel;
        public static string TitleText = StringLookup.GetString(1);
        public static string BlankText = "";
        public static string FooterText = StringLookup.GetString(28);
        public static string HeaderText = StringLookup.GetString(61);
        public static string ExtraText = StringLookup.GetString(74);
    }
}
