/*
 * UI tests of FrmMain, driven through Utente. When shown, the form fills its three text boxes from
 * the configuration file and puts a version in its title. Choosing a zip needs a value in
 * txtPwdUtenteDb; it then extracts the list next to the zip, counts its records and enables
 * btnEsegui. An empty list reports "File non trovato!", and btnEsci hides the form and deletes the
 * extracted file.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DalriVik.Tests
{
    public class FrmMainTests
    {
        [Fact]
        public void Avvio_MostraVersioneEConfigurazioneSalvata()
        {
            using (Utente u = new Utente())
            {
                string conf = u.Campo<string>("NomeFileConf");
                // Written before Show because the form reads the file when it is shown. Line one
                // goes to txtPathPrincipale, line two to txtNomeUtente and line three to
                // txtPwdUtenteDb.
                File.WriteAllLines(conf, new[] { "AziendaProva", "mario", "FORN1" });
                try
                {
                    u.Form.Show();
                    Assert.Equal("DalriVik - Ver.1.0.0", u.Form.Text);
                    Assert.Equal("AziendaProva", u.Campo<TextBox>("txtPathPrincipale").Text);
                    Assert.Equal("mario", u.Campo<TextBox>("txtNomeUtente").Text);
                    Assert.Equal("FORN1", u.Campo<TextBox>("txtPwdUtenteDb").Text);
                }
                finally
                {
                    // Deleted in finally so that a failing assertion does not leave this
                    // configuration behind for other tests that read the same file.
                    File.Delete(conf);
                }
            }
        }

        [Fact]
        public void SceltaFile_EstraeEContaIRecord()
        {
            using (Utente u = new Utente())
            {
                u.Form.Show();
                u.Campo<TextBox>("txtPwdUtenteDb").Text = "FORN1";
                string zip = Utente.Listino("LISTINO_20261201_12.txt", "A1|C|S|D|1|2|3|4", "A2|C|S|D|1|2|3|4", "A3|C|S|D|1|2|3|4");
                u.Scegli(zip);
                // The timer answered the file dialog exactly once, supplying the zip set by
                // Scegli.
                Assert.Equal(1, u.DialoghiFile);
                Assert.StartsWith("Sono stati individuati 3 record.", u.Campo<Label>("lblMessaggi").Text);
                Assert.True(u.Campo<Button>("btnEsegui").Enabled);
                // Extraction goes to the zip's own folder, not to the current directory.
                Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(zip), "LISTINO_20261201_12.txt")));
            }
        }

        [Fact]
        public void SceltaFile_SenzaFornitore_NonApreIlDialogo()
        {
            using (Utente u = new Utente())
            {
                u.Form.Show();
                u.Campo<TextBox>("txtPwdUtenteDb").Text = "";
                u.Scegli(Utente.Listino("LISTINO_20261201_12.txt", "A1|C|S|D|1|2|3|4"));
                // With txtPwdUtenteDb empty, the form shows only this message box and never opens
                // the file dialog.
                Assert.Equal(new[] { "Inserire possibile fornitore" }, u.Messaggi);
                Assert.Equal(0, u.DialoghiFile);
                Assert.False(u.Campo<Button>("btnEsegui").Enabled);
            }
        }

        [Fact]
        public void SceltaFile_FileVuoto_FileNonTrovato()
        {
            using (Utente u = new Utente())
            {
                u.Form.Show();
                u.Campo<TextBox>("txtPwdUtenteDb").Text = "FORN1";
                // With no records the text file is empty, and the form treats it as not found.
                u.Scegli(Utente.Listino("LISTINO_20261201_12.txt"));
                Assert.Equal("File non trovato!", u.Campo<Label>("lblMessaggi").Text);
                Assert.False(u.Campo<Button>("btnEsegui").Enabled);
            }
        }

        [Fact]
        public void Esci_ChiudeEEliminaIlFileEstratto()
        {
            using (Utente u = new Utente())
            {
                u.Form.Show();
                u.Campo<TextBox>("txtPwdUtenteDb").Text = "FORN1";
                string zip = Utente.Listino("LISTINO_20261201_12.txt", "A1|C|S|D|1|2|3|4");
                u.Scegli(zip);
                string estratto = Path.Combine(Path.GetDirectoryName(zip), "LISTINO_20261201_12.txt");
                Assert.True(File.Exists(estratto));
                u.Clicca("btnEsci");
                // Lets pending messages run so that the close has taken effect before the checks.
                Application.DoEvents();
                Assert.False(File.Exists(estratto));
                Assert.False(u.Form.Visible);
            }
        }
    }
}
