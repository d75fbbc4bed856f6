namespace App.Configuration
{
    internal class AppStrings
    {
        public static string PrimaryLabel;
        public static string StringaConnessione;
        public static string TitleText = StringLookup.GetString(1);
        public static string PwdUtente = "";
        public static string NomeAzienda = StringLookup.GetString(28);
        public static string NomeUtente = StringLookup.GetString(61);
        public static string Versione = StringLookup.GetString(74);
    }
}
