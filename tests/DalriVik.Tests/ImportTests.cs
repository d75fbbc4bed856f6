/*
 * End-to-end import tests against the StandIn database: each builds a price list, readies the form
 * with Pronto, clicks btnEsegui and reads rows back with SQL. They expect existing articles to be
 * updated, new codes to be inserted with an XXX prefix, barcodes to be added only once even over
 * two runs, parameters to be taken from the file name, and "Operazione interrotta" after a
 * failure. The last test calls DbQuery directly.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DalriVik.Componenti;
using Xunit;

namespace DalriVik.Tests
{
    public class ImportTests
    {
        /// <summary>
        /// Fills company, user and supplier in configuration-file order and then picks the zip. The
        /// caller disposes the returned Utente.
        /// </summary>
        private static Utente Pronto(string azienda, string zip)
        {
            Utente u = new Utente();
            u.Form.Show();
            u.Campo<TextBox>("txtPathPrincipale").Text = azienda;
            u.Campo<TextBox>("txtNomeUtente").Text = "utente";
            u.Campo<TextBox>("txtPwdUtenteDb").Text = "FORN1";
            u.Scegli(zip);
            return u;
        }

        private static StandIn Database()
        {
            StandIn db = new StandIn();
            // One supplier and only two articles, so N1 is the new article and is expected to take
            // supplier F01, index 1 and VAT code 10.
            db.Valore("INSERT INTO SOGGETTI(CODICE, CODICE_IVA, RAG_SOC_1, CONSOLIDATO) VALUES('F01', '10', 'Fornitore', 1)");
            db.Valore("INSERT INTO ARTICOLI(CODARTICOLO) VALUES('A1'), ('A2')");
            return db;
        }

        private static string ListinoDiProva()
        {
            // A1 has two barcode/official-code pairs after its eight fields, and N1 has one pair.
            // A2 ends with "***NUOVO***" where a number would be, and the apostrophe in its
            // description must reach the database intact.
            return Utente.Listino("LISTINO_20261201_12.txt",
                "A1|CAT1|SUB1|Articolo uno|10.5|2.5|4.2|6|8001|U1|8002|U2",
                "A2|CAT2|SUB2|Articolo d'oro|3|1.5|2|***NUOVO***",
                "N1|CAT3|SUB3|Articolo nuovo|7.25|3.5|2.1|5|8003|U3");
        }

        /// <summary>
        /// One row per barcode, sorted by barcode and joined into a single string, so one
        /// comparison catches both missing and repeated barcodes.
        /// </summary>
        private const string CodiciBarre = "SELECT group_concat(r) FROM (SELECT c.IDX_FORNITORE||':'||a.CODARTICOLO||':'||c.CODBARRE||':'||c.CODUFFICIALE AS r FROM CODICI_BARRE c JOIN ARTICOLI a ON a.IDX = c.IDX_ARTICOLO ORDER BY c.CODBARRE)";

        [Fact]
        public void Esegui_AggiornaEInserisceGliArticoliEIParametri()
        {
            CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
            // Italian culture uses a decimal comma, yet 10.5 from the file must still be stored as
            // 10.5, and the date parameter is expected in dd/MM/yyyy form.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
            using (StandIn db = Database())
            {
                string zip = ListinoDiProva();
                using (Utente u = Pronto("DalriVik_Azienda", zip))
                {
                    string conf = u.Campo<string>("NomeFileConf");
                    try
                    {
                        u.Clicca("btnEsegui");
                        // Three records are processed, and one of them, N1, is inserted.
                        Assert.Equal("Operazione completata:3 t trattati - 1 inseriti", u.Campo<Label>("lblMessaggi").Text);
                        Assert.Equal(new[] { "DalriVik_Azienda", "utente", "FORN1" }, File.ReadAllLines(conf));
                    }
                    finally
                    {
                        File.Delete(conf);
                    }
                }
                Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(zip), "LISTINO_20261201_12.txt")));
                // A1's numeric fields land as 10.5 in both cost columns, 2.5 in TabCostoKg, 4.2 in
                // both weights and 6 in MINIMORIORDINO.
                Assert.Equal("CAT1|SUB1|Articolo uno|CF|4.2|4.2|10.5|10.5|2.5|6", db.Valore("SELECT CategoriaASS||'|'||SOTTOCATEGORIA||'|'||DESCRIZIONE||'|'||UNITAMISURA||'|'||PESONETTO||'|'||PESOLORDO||'|'||COSTO_STD||'|'||COSTO_ART||'|'||TabCostoKg||'|'||MINIMORIORDINO FROM ARTICOLI WHERE CODARTICOLO = 'A1'"));
                Assert.Equal("CAT2|SUB2|Articolo d'oro|2|3|-|-", db.Valore("SELECT CategoriaASS||'|'||SOTTOCATEGORIA||'|'||DESCRIZIONE||'|'||PESONETTO||'|'||COSTO_STD||'|'||IFNULL(TabCostoKg,'-')||'|'||IFNULL(MINIMORIORDINO,'-') FROM ARTICOLI WHERE CODARTICOLO = 'A2'"));
                // N1 is inserted as XXXN1 with category XXX and with 3.5 in both TabCostoKg and
                // LISTINO1. It gets the supplier's VAT code, index and code, and the file's
                // original code goes in CODICEFORNITORE.
                Assert.Equal("XXX|SUB3|Articolo nuovo|7.25|7.25|2.1|3.5|3.5|5|10|1|F01|N1", db.Valore("SELECT CategoriaASS||'|'||SOTTOCATEGORIA||'|'||DESCRIZIONE||'|'||COSTO_ART||'|'||COSTO_STD||'|'||PESONETTO||'|'||TabCostoKg||'|'||LISTINO1||'|'||MINIMORIORDINO||'|'||CODIVA||'|'||IDX_FORNITORE||'|'||FORNITORE||'|'||CODICEFORNITORE FROM ARTICOLI WHERE CODARTICOLO = 'XXXN1'"));
                Assert.Equal("1:A1:8001:U1,1:A1:8002:U2,1:XXXN1:8003:U3", db.Valore(CodiciBarre));
                // The trailing 12 of the file name becomes the month counter, and its eight-digit
                // part becomes the date checked below.
                Assert.Equal(12L, db.Valore("SELECT CONTATORE FROM PARAMETRI WHERE NOME = 'ULTIMO_MESE_FATT'"));
                Assert.Equal("01/12/2026", db.Valore("SELECT LETTERA FROM PARAMETRI WHERE NOME = 'RIALLINEAMENT_LED_DT'"));
            }
            Thread.CurrentThread.CurrentCulture = cultura;
        }

        [Fact]
        public void Esegui_DopoUnaEsecuzioneInterrotta_AggiornaIParametri()
        {
            // The "x" in A1's cost field makes this first run fail.
            using (StandIn db = Database())
            using (Utente u = Pronto("DalriVik_Azienda", Utente.Listino("LISTINO_20261101_11.txt", "A1|CAT1|SUB1|Articolo uno|x|2.5|4.2|6")))
            {
                u.Clicca("btnEsegui");
                Assert.Equal("Operazione interrotta", u.Campo<Label>("lblMessaggi").Text);
                u.Scegli(ListinoDiProva());
                u.Clicca("btnEsegui");
                File.Delete(u.Campo<string>("NomeFileConf"));
                Assert.Equal(12L, db.Valore("SELECT CONTATORE FROM PARAMETRI WHERE NOME = 'ULTIMO_MESE_FATT'"));
            }
        }

        [Fact]
        public void Esegui_DueVolte_NonRipeteICodiciABarre()
        {
            using (StandIn db = Database())
            {
                string zip = ListinoDiProva();
                // Two runs, each with a fresh form, over the same zip and database; afterwards the
                // barcode string must still match what a single run produces.
                for (int volta = 0; volta < 2; volta++)
                {
                    using (Utente u = Pronto("DalriVik_Azienda", zip))
                    {
                        u.Clicca("btnEsegui");
                        File.Delete(u.Campo<string>("NomeFileConf"));
                    }
                }
                Assert.Equal("1:A1:8001:U1,1:A1:8002:U2,1:XXXN1:8003:U3", db.Valore(CodiciBarre));
            }
        }

        [Fact]
        public void Esegui_SenzaServer_OperazioneInterrotta()
        {
            string zip = Utente.Listino("LISTINO_20261201_12.txt", "A1|CAT1|SUB1|Articolo uno|10.5|2.5|4.2|6");
            // No StandIn is running here, so the connection fails: the form shows the connection
            // message first, then an error for row 1.
            using (Utente u = Pronto("Nessuna", zip))
            {
                u.Clicca("btnEsegui");
                Assert.Equal("Verificare stringa di connessione", u.Messaggi[0]);
                Assert.StartsWith("Errore alla riga 1", u.Messaggi[1]);
                Assert.Equal("Operazione interrotta", u.Campo<Label>("lblMessaggi").Text);
            }
        }

        [Fact]
        public void DbQuery_ErroreECodiceNonTrovato()
        {
            using (new StandIn())
            {
                // DbQuery is used here without the form, so the static connection string is set
                // directly by reflection.
                typeof(FrmMain).Assembly.GetType("App.Configuration.AppStrings").GetField("StringaConnessione").SetValue(null, StandIn.Connessione);
                DbQuery qry = new DbQuery();
                FieldInfo connessione = typeof(DBObject).GetField("Connection", BindingFlags.NonPublic | BindingFlags.Static);
                // A missing table gives -1 from EseguiQuery, false from EseguiQueryNoRetVal and
                // null from EseguiQueryRow, and after each call the connection is left closed.
                Assert.Equal(-1, qry.EseguiQuery("SELECT IDX FROM NESSUNA"));
                Assert.Equal(ConnectionState.Closed, ((SqlConnection)connessione.GetValue(null)).State);
                Assert.False(qry.EseguiQueryNoRetVal("UPDATE NESSUNA SET IDX = 1"));
                Assert.Equal(ConnectionState.Closed, ((SqlConnection)connessione.GetValue(null)).State);
                Assert.Null(qry.EseguiQueryRow("SELECT IDX FROM NESSUNA"));
                Assert.Equal(ConnectionState.Closed, ((SqlConnection)connessione.GetValue(null)).State);
                // A valid query that finds nothing returns 0, which is distinct from the -1
                // returned on an error.
                Assert.Equal(0, qry.EseguiQuery("SELECT IDX FROM ARTICOLI WHERE CODARTICOLO = 'NESSUNO'"));
            }
        }
    }
}
