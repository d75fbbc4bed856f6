/*
 * Test helper, with an assembly attribute that runs tests one at a time because they share
 * FrmMain's configuration file and the single localhost server. Clicca and Scegli block inside
 * modal dialogs while the timer copies each message box text into Messaggi and fills the file
 * dialog with FileDaScegliere.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalriVik;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalriVik.Tests
{
    // Drives FrmMain as a user does: clicks its buttons and answers its message boxes and
    // its file dialog (Mono's own dialogs) from a timer of the form's thread.
    sealed class Utente : IDisposable
    {
        public readonly FrmMain Form = new FrmMain();
        public readonly List<string> Messaggi = new List<string>();
        public int DialoghiFile;
        public string FileDaScegliere;
        /// <summary>
        /// A Windows Forms timer ticks on the form's thread, and it keeps firing while a modal
        /// dialog runs its own message loop under PerformClick.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 50 };

        public Utente()
        {
            timer.Tick += (s, e) => Rispondi();
            timer.Start();
        }

        public T Campo<T>(string nome)
        {
            // Reads a private instance field of FrmMain by name. A misspelled name makes GetField
            // return null, and the call then throws.
            return (T)typeof(FrmMain).GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public void Clicca(string pulsante)
        {
            Campo<Button>(pulsante).PerformClick();
        }

        public void Scegli(string zip)
        {
            // Set before the click because the timer reads it once the dialog opens.
            FileDaScegliere = zip;
            Clicca("btnSceglifilezip");
        }

        private void Rispondi()
        {
            // Copied with ToList because closing a form changes OpenForms while the loop is
            // running.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != Form && f.Visible).ToList())
            {
                FieldInfo testo = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (testo != null)
                {
                    Messaggi.Add((string)testo.GetValue(f));
                    f.Close();
                    continue;
                }
                // Any other visible form is taken to be the file dialog: the zip path is typed
                // into its name box and its open button is pressed.
                FileDialog dialogo = Campo<FileDialog>("dlgPathPrincipale");
                DialoghiFile++;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialogo)).Text = FileDaScegliere;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialogo)).PerformClick();
            }
        }

        // A price list: a zip in a folder of its own holding one text file of these records.
        public static string Listino(string nomeFile, params string[] record)
        {
            string cartella = Path.Combine(Path.GetTempPath(), "DalriVik" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(cartella);
            string zip = Path.Combine(cartella, "listino.zip");
            // The writer is disposed before the archive, so the records are flushed into the entry
            // before the zip is written.
            using (ZipArchive archivio = ZipFile.Open(zip, ZipArchiveMode.Create))
            using (StreamWriter w = new StreamWriter(archivio.CreateEntry(nomeFile).Open()))
            {
                foreach (string r in record)
                    w.WriteLine(r);
            }
            return zip;
        }

        public void Dispose()
        {
            // The timer is disposed first so that no tick runs against a disposed form.
            timer.Dispose();
            Form.Dispose();
        }
    }
}
