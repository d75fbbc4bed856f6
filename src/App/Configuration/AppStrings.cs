/*
 * Holds shared static text values, most loaded from StringLookup.Get by index when the class first
 * initializes.
 */
namespace App.Configuration
{
    internal class AppStrings
    {
        /// <summary>
        /// Has no initializer, so it stays null until other code assigns it.
        /// </summary>
        public static string PrimaryLabel;
        public static string StringaConnessione;
        public static string TitleText = StringLookup.Get(1);
        public static string PwdUtente = "";
        public static string NomeAzienda = StringLookup.Get(28);
        public static string NomeUtente = StringLookup.Get(61);
        public static string Versione = StringLookup.Get(74);
    }
}
