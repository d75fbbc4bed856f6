/*
 * Imports a pipe-delimited article file into a SQL Server catalog on localhost from a WinForms
 * window. The user picks a zip; btnSceglifilezip_Click extracts it into the zip's folder, and
 * LeggiFile counts the lines of the extracted text file, which sets the progress bar maximum and
 * enables the run button. btnEsegui_Click then opens a connection, and Elabora reads the same file
 * again. It updates known articles, inserts new ones with their barcodes through DbQuery and
 * ArticleInserter, and finally writes a month and a date taken from the file name into PARAMETRI.
 * The catalog, user and password fields are loaded from and saved to a three-line config file next
 * to the executable.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;

using App.Configuration;
using DalriVik.Componenti;

namespace DalriVik
{
    public class FrmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs the article lookups, updates and barcode queries; the PARAMETRI updates go through
        /// sqlConnessione instead.
        /// </summary>
        private readonly DbQuery qry;

        private readonly ArticleInserter inserimentoArticoli;


        /// <summary>
        /// Config file path, built in the constructor from the startup folder; read by FrmMain_Load
        /// and written by SalvaConfigurazione.
        /// </summary>
        private readonly string NomeFileConf;

        /// <summary>
        /// Full path of the text file extracted from the chosen zip, not of the zip itself; it is
        /// read twice (count, then import) and deleted after a run or when the form closes.
        /// </summary>
        private string FileZip;

        private SqlConnection sqlConnessione;
        /// <summary>
        /// Count of articles added by the current Elabora run; reset at its start and shown in the
        /// completion message.
        /// </summary>
        private int nInseriti;
        private System.Windows.Forms.Label lblPathPrincipale;
        private System.Windows.Forms.TextBox txtPathPrincipale;
        private System.Windows.Forms.OpenFileDialog dlgPathPrincipale;
        private System.Windows.Forms.Button btnSceglifilezip;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lblMessaggi;
        private System.Windows.Forms.Button btnEsegui;
        private System.Windows.Forms.Button btnEsci;
        private System.Windows.Forms.TextBox txtNomeUtente;
        private System.Windows.Forms.Label lblNomeUtente;
        private System.Windows.Forms.TextBox txtPwdUtenteDb;
        private System.Windows.Forms.Label lblPassworDb;



        /// <summary>
        /// Cleared by any exception in Elabora; EseguiSQLClient does nothing while it is false.
        /// </summary>
        private bool bOk = true;
        /// <summary>
        /// Supplier data cached by getIDFornitore; codIva stays empty until that lookup succeeds,
        /// which is what makes Inserisci retry it.
        /// </summary>
        private Int64 idFornitore = -1;
        private String forn = "";
        private String codIva = "";
        private System.ComponentModel.IContainer components = null;

        public FrmMain()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            qry = new DbQuery();
            inserimentoArticoli = new ArticleInserter();

            this.NomeFileConf = String.Format("{0}\\ConfigDR.cfg", Application.StartupPath);
        }

        #region Form e relativi eventi
        private void FrmMain_Load(object sender, System.EventArgs e)
        {

            this.Text = this.Text+ String.Format(" - Ver.{0}", AppStrings.Versione);
            // The three lines are read in the order SalvaConfigurazione writes them: catalog name,
            // user name, password. A missing file leaves the AppStrings values as they were.
            if (File.Exists(NomeFileConf))
            {
                TextReader tr = new StreamReader(NomeFileConf);
                AppStrings.NomeAzienda = tr.ReadLine();
                AppStrings.NomeUtente = tr.ReadLine();
                AppStrings.PwdUtente = tr.ReadLine();
                tr.Close();
            }
            txtPathPrincipale.Text = AppStrings.NomeAzienda;
            txtNomeUtente.Text = AppStrings.NomeUtente;
            txtPwdUtenteDb.Text = AppStrings.PwdUtente;
           
        }

        private void SalvaConfigurazione()
        {
            TextWriter tw = new StreamWriter(NomeFileConf);
            tw.WriteLine(txtPathPrincipale.Text.Trim());
            tw.WriteLine(txtNomeUtente.Text.Trim());
            tw.WriteLine(txtPwdUtenteDb.Text);
            tw.Flush();
            tw.Close();
        }


        private void btnSceglifilezip_Click(object sender, System.EventArgs e)
        {
            // Only the password field is checked here; the file pick is refused while it is empty.
            if (txtPwdUtenteDb.Text.Length == 0)
            {

                MessageBox.Show("Inserire possibile fornitore", "Attenzione");
                return;
            }
            AppStrings.PwdUtente = txtPwdUtenteDb.Text;




            if (dlgPathPrincipale.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string PathFileZip = dlgPathPrincipale.FileName;


                // - Selezione Zip da aprire -
                string FileDest = Path.GetDirectoryName(PathFileZip);
                FileZip = "";
                // ExtractZip reports the extracted file's name through FileZip, which is then
                // combined with the zip's folder, the extraction target. When it returns false,
                // FileZip stays empty and LeggiFile is not called, so the run button keeps its
                // previous state.
                if (FileExtractor.ExtractZip(PathFileZip, FileDest, ref FileZip))
                {
                    FileZip = Path.Combine(FileDest, FileZip);
                    LeggiFile(FileZip);
                }
                // - Estrazione Zip selezionato e lettura file testo contenuto -

                this.progressBar.Value = 0;
                // Resets the bar for the run; its maximum was set by LeggiFile to the line count.
                this.progressBar.Update();

            }
        }


        private void LeggiFile(string fileIn)
        {
            int nRecord = 0;

            try
            {
                using (StreamReader filein = new StreamReader(fileIn))
                {
                    // Counts lines only to size the progress bar; Elabora reads the file again
                    // from the start.
                    while (filein.ReadLine() != null)
                    {
                        nRecord++;
                    }
                }
                // An empty file disables the run; a file that can't be opened or read lands in the
                // catch and is also refused.
                if (nRecord > 0)
                {
                    lblMessaggi.Text = String.Format("Sono stati individuati {0} record. Confermare per iniziare la verifica degli stessi e l'eventuale riallineamento del gestionale.", nRecord);
                    this.progressBar.Maximum = nRecord;
                    btnEsegui.Enabled = true;
                }
                else
                {
                    lblMessaggi.Text = "File non trovato!";
                    btnEsegui.Enabled = false;

                }
            }
            catch (Exception)
            {
                MessageBox.Show("File non leggibile. Non appartiene al fornitore selezionato", "Attenzione");
                btnEsegui.Enabled = false;


            }
        }

        private void btnEsci_Click(object sender, System.EventArgs e)
        {
            Application.Exit();
        }

        private void btnEsegui_Click(object sender, System.EventArgs e)
        {
            // The catalog comes from the first text box and the user and password from the other
            // two; the server is always localhost.
            AppStrings.StringaConnessione = String.Format("Data Source=localhost;Initial Catalog={0};User ID={1};Password={2}",txtPathPrincipale.Text,txtNomeUtente.Text,txtPwdUtenteDb.Text );
            // ConnettiA only shows a message if Open fails, so Elabora still runs; its PARAMETRI
            // updates would then throw on the closed connection and be reported by Elabora's
            // catch.
            ConnettiA();
            Elabora();
            Sconnetti();
        
            // The extracted text file is removed even when Elabora stopped with an error.
            File.Delete(FileZip);
        }

        

        /// <summary>
        /// Reads FileZip line by line and reconciles each line with ARTICOLI, then records a month
        /// and a date in PARAMETRI. All steps share one try, so the first exception stops the run
        /// and leaves the lines already processed applied.
        /// </summary>
        private void Elabora()
        {
            int irow = 0;
           
            nInseriti = 0;
            bOk = true;
            string mf = "";


            try
            {
                using (StreamReader filein = new StreamReader(FileZip))
                {
                    string input;

                    while ((input = filein.ReadLine()) != null)
                    {


                        // Field layout: 0 code, 1 category, 2 subcategory, 3 description, 4
                        // supplier cost, 5 taxed cost, 6 weight, 7 reorder minimum or the
                        // ***NUOVO*** marker, then barcode pairs from 8 on.
                        String[] righe = input.Split(new char[] { '|' });



                        // A positive result is taken as the IDX of the article whose codArticolo
                        // equals field 0.
                        Int64 res = VerificaArticoloPresente(righe[0]);

                        if (res > 0)
                        {
                            // With a real value in field 7, the update also sets TabCostoKg and
                            // MINIMORIORDINO and adds barcodes. When field 7 is the marker or
                            // absent, the shorter update is used, which needs at least seven
                            // fields; otherwise the index error ends the run.
                            if (righe.Length > 7 && righe[7] != "***NUOVO***")
                            {
                                aggiorna(res, righe[0], righe[1], righe[2], righe[3], righe[4], righe[5], righe[6], righe[7]);
                                aggiornaCodBarre(righe, res);
                            }
                            else
                                aggiorna(res, righe[0], righe[1], righe[2], righe[3], righe[4], righe[5], righe[6]);

                        }
                        else
                        {
                            // Unknown codes are inserted only when field 7 exists, since it feeds
                            // the reorder minimum.
                            if (righe.Length > 7)
                                Inserisci(righe);
                        }

                        irow++;

                        // irow reaches progressBar.Maximum exactly because both count the lines of
                        // the same file; DoEvents lets the bar repaint during the loop.
                        this.progressBar.Value = irow;
                        this.progressBar.Update();
                        Application.DoEvents();
                    }

                    // The month and date come from fixed positions before the last dot: the two
                    // characters just before it are the month, and the eight starting eleven
                    // characters before it are read as year, month, day, with one character
                    // between them skipped. For a name ending in 12345678_07.txt, mm is 7 after
                    // the Int16 round-trip and data is 78/56/1234. A shorter name throws, and the
                    // catch below reports it.
                    int startPos = FileZip.LastIndexOf('.');
                    string mmStr = FileZip.Substring(startPos - 2, 2);

                    string mm = Convert.ToInt16(mmStr).ToString();

                    string dataInFile = FileZip.Substring(startPos - 11, 8);
                    string data = string.Format("{0}/{1}/{2}", dataInFile.Substring(6, 2), dataInFile.Substring(4, 2), dataInFile.Substring(0, 4));

                    mf = String.Format("UPDATE PARAMETRI SET CONTATORE ={0} WHERE NOME='ULTIMO_MESE_FATT'", mm);
                    EseguiSQLClient(mf);
                    mf = String.Format("UPDATE PARAMETRI SET LETTERA ='{0}' WHERE NOME='RIALLINEAMENT_LED_DT'", Quota(data));
                    EseguiSQLClient(mf);

                }
            }
            catch (Exception exp)
            {
                // mf holds the last PARAMETRI query built, so it is empty when the failure
                // happened inside the loop; irow is the number of lines completed.
                MessageBox.Show(String.Format("Errore alla riga {0}\nQuery: {1}\n{2}", irow, mf, exp.Message), "Attenzione");
                bOk = false;
            }
            // Only a run without exceptions saves the current fields to the config file.
            if (bOk)
            {
                lblMessaggi.Text = String.Format("Operazione completata:{0} t trattati - {1} inseriti", irow, nInseriti);
                AppStrings.NomeAzienda = txtPathPrincipale.Text;
                AppStrings.NomeUtente = txtNomeUtente.Text;
                SalvaConfigurazione();
                MessageBox.Show("Operazione conclusa! Classificare i nuovi articoli poi procedere con l'aggiornamento dell'archivio flytech.", "Info");
            }
            else
                lblMessaggi.Text = "Operazione interrotta";

        }

        #endregion

        /// <summary>
        /// Quota doubles single quotes before the code goes into the literal; callers treat only a
        /// positive return as a match.
        /// </summary>
        private Int64 VerificaArticoloPresente(string codArticoloParam)
        {

            String query = String.Format("Select cast(IDX as bigint) from ARTICOLI where codArticolo = '{0}'", Quota(codArticoloParam));


            return qry.EseguiQuery(query);
        }

        /// <summary>
        /// Loads the supplier row flagged CONSOLIDATO = 1 into idFornitore, forn and codIva. It
        /// returns false when no row comes back or a column can't be converted, and an empty
        /// CODICE_IVA becomes 22.
        /// </summary>
        private bool getIDFornitore()
        {
            string query = "Select cast(IDX as bigint) as IDX, CODICE, CODICE_IVA, RAG_SOC_1 from Soggetti where CONSOLIDATO = 1;";
            DataRow row = qry.EseguiQueryRow(query);
            if (row == null)
            {
                return false;
            }

            try
            {
                idFornitore = Convert.ToInt64(row["IDX"]);
                forn = row["CODICE"].ToString();
                codIva = row["CODICE_IVA"].ToString().Length > 0 ? row["CODICE_IVA"].ToString() : "22";
                return true;
            }
            catch
            {
                return false;
            }




        }
        /// <summary>
        /// Inserts the article with the barcode marker, then looks it up by its stored,
        /// XXX-prefixed code to get its IDX for the barcode pairs. If the lookup finds nothing, for
        /// example because the insert was skipped, no barcodes are added.
        /// </summary>
        private void Inserisci(string[] fieldParam)
        {
            Inserisci(fieldParam[0], fieldParam[1], fieldParam[2], fieldParam[3], fieldParam[4], fieldParam[5], fieldParam[6], "***NUOVO***", fieldParam[7]);
            Int64 idArticolo = VerificaArticoloPresente(String.Format("XXX{0}", fieldParam[0]));
            if (idArticolo <= 0) return;

            aggiornaCodBarre(fieldParam, idArticolo);

        }

        private void aggiornaCodBarre(string[] fieldParam, Int64 idArticolo)
        {
            // Barcode fields come in pairs after index 7: 12 fields give two pairs at 8/9 and
            // 10/11, 11 fields give one pair and the last field is ignored, and 8 or fewer give
            // none because integer division truncates (7 fields give -1/2 = 0).
            int numCodBarre = (fieldParam.Length - 8) / 2;

            if (numCodBarre > 0)
            {


                for (int idx = 0; idx < numCodBarre; idx++)
                {
                    int id0 = 8 + idx * 2;
                    AggiornaCodBarreArticoli(fieldParam[id0], fieldParam[id0 + 1], idArticolo);
                }
            }
        }

        private void AggiornaCodBarreArticoli(string codbar, string codufficiale, Int64 idArticoloParam)
        {

            // A barcode already linked to the article is skipped, so re-importing the same file
            // adds no duplicate rows.
            Int64 esiste = qry.EseguiQuery(String.Format("select 1 from Codici_barre where IDX_ARTICOLO = {0} and CODBARRE = '{1}'", idArticoloParam, Quota(codbar)));
            if (esiste > 0) return;

            // The supplier id is resolved inside the INSERT by the same CONSOLIDATO = 1 condition
            // getIDFornitore uses.
            qry.EseguiQueryNoRetVal(String.Format("INSERT INTO CODICI_BARRE(IDX_FORNITORE,IDX_ARTICOLO,CODBARRE,CODUFFICIALE)VALUES((select IDX from Soggetti where CONSOLIDATO = 1),{0},'{1}','{2}')", idArticoloParam, Quota(codbar), Quota(codufficiale)));
        }

        private void Inserisci
            (string codiceArticoloParam,
            string CategoriaParam,
            string SottocategoriaParam,
            string DescrizioneParam,
            string CostoFParam,
            string CostoFIvatoParam,
            string PesoParam,
            string codbarre = "***NUOVO***",
            string minimoRiordino = "0"
            )
        {
            // The supplier lookup runs once and is then cached; if it fails, the article is
            // skipped and not counted in nInseriti.
            if (codIva == "")
                if (!getIDFornitore())
                    return;

            // Commas are turned into dots and parsed with the invariant culture, so 12,5 and 12.5
            // both give 12.5; any other unparseable text throws into Elabora's catch.
            double Listino = Convert.ToDouble(CostoFIvatoParam.Replace(",", "."), CultureInfo.InvariantCulture);
            double CostoF = Convert.ToDouble(CostoFParam.Replace(",", "."), CultureInfo.InvariantCulture);
            double CostoKg = Convert.ToDouble(CostoFIvatoParam.Replace(",", "."), CultureInfo.InvariantCulture);
            double PesoDouble = Convert.ToDouble(PesoParam.Replace(",", "."), CultureInfo.InvariantCulture);

            double MinimoRiordinoDouble = Convert.ToDouble(minimoRiordino.Replace(",", "."), CultureInfo.InvariantCulture);

            DtoArticoli t = new DtoArticoli();

            // Stored codes get the XXX prefix, while the supplier's own code is kept unprefixed in
            // CodiceFornitore.
            t.CodArticolo = String.Format("XXX{0}", codiceArticoloParam);
            t.Categoria = "XXX";
            t.Sottocategoria = SottocategoriaParam;
            t.Descrizione = DescrizioneParam;
            t.CostoFornitore = CostoF;
            t.CostoFIvato = CostoF;
            t.PesoNetto = PesoDouble;
            t.PesoLordo = PesoDouble;
            t.UdmPeso = "kg";
            t.CaricoInPeso = true;
            t.TabCostoKg = CostoKg;
            t.CodiceFornitore = codiceArticoloParam;
            t.CodIva = codIva;
            t.IdFornitore = idFornitore;
            t.Fornitore = forn;
            t.CodBarre = codbarre;
            t.MinimoRiordino = MinimoRiordinoDouble;
            t.Listino1 = Listino;
            t.Ivato1 = Listino;
            t.NotificaScorte = true;
            inserimentoArticoli.InsertArticle(t);
            nInseriti++;


        }

        private void aggiorna(Int64 IdArtParam, string codiceArticoloParam,
            string CategoriaParam,
            string SottocategoriaParam,
            string DescrizioneParam,
            string CostoFParam,
            string CostoFIvatoParam,
            string PesoParam
            )
        {
    
            // Sets category, subcategory, description, cost and weight for the row with this IDX,
            // fixes the unit to CF and clears lot handling and CONSEGNATO. Texts pass through
            // Quota and numbers through Numero.
            String query = String.Format("UPDATE ARTICOLI SET CategoriaASS = '{1}'," +
                "SOTTOCATEGORIA = '{2}',DESCRIZIONE='{3}',UNITAMISURA='CF',PESONETTO = {6},PESOLORDO = {6},COSTO_STD={4},"+
                "COSTO_ART={4},USA_GESTIONE_LOTTI = 0,CONSEGNATO = 0 WHERE IDX = {7}", Quota(codiceArticoloParam), Quota(CategoriaParam), Quota(SottocategoriaParam), Quota(DescrizioneParam), Numero(CostoFParam), Quota(CostoFIvatoParam), Numero(PesoParam), IdArtParam);
            qry.EseguiQueryNoRetVal(query);

        }

        private void aggiorna(Int64 IdArtParam, string codiceArticoloParam,
         string CategoriaParam,
         string SottocategoriaParam,
         string DescrizioneParam,
         string CostoFParam,
         string CostoFIvatoParam,
         string PesoParam,            
         string minimoRiordino
         )
        {
            
            // Does what the shorter overload does and also sets TabCostoKg from field 5 and
            // MINIMORIORDINO. Numero throws on any of these numbers that isn't in invariant
            // format, ending the run.
            String query = String.Format("UPDATE ARTICOLI SET " +
                "CategoriaASS = '{1}'," +
                "SOTTOCATEGORIA = '{2}'," +
                "DESCRIZIONE='{3}',"+
                "UNITAMISURA='CF',"+
                "PESONETTO = {6},"+
                "PESOLORDO = {6}," +
                "COSTO_STD={4}," +
                "COSTO_ART={4}," +
                "TabCostoKg={5}," +
                "MINIMORIORDINO = {7}," +
                "USA_GESTIONE_LOTTI = 0,CONSEGNATO = 0 WHERE IDX = {8}",
                Quota(codiceArticoloParam),//0
                Quota(CategoriaParam),//1
                Quota(SottocategoriaParam),//2
                Quota(DescrizioneParam),//3
                Numero(CostoFParam),//4
                Numero(CostoFIvatoParam),//5
                Numero(PesoParam),//6
                Numero(minimoRiordino),//7
                IdArtParam//8
                );

            qry.EseguiQueryNoRetVal(query);

        }

        #region codice di inizializzazione
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
#endregion
        #region Windows Form Designer generated code
        private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.lblPathPrincipale = new System.Windows.Forms.Label();
            this.txtPathPrincipale = new System.Windows.Forms.TextBox();
            this.dlgPathPrincipale = new System.Windows.Forms.OpenFileDialog();
            this.btnSceglifilezip = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblMessaggi = new System.Windows.Forms.Label();
            this.btnEsegui = new System.Windows.Forms.Button();
            this.btnEsci = new System.Windows.Forms.Button();
            this.txtNomeUtente = new System.Windows.Forms.TextBox();
            this.lblNomeUtente = new System.Windows.Forms.Label();
            this.txtPwdUtenteDb = new System.Windows.Forms.TextBox();
            this.lblPassworDb = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblPathPrincipale
            // 
            this.lblPathPrincipale.AutoSize = true;
            this.lblPathPrincipale.Location = new System.Drawing.Point(12, 9);
            this.lblPathPrincipale.Name = "lblPathPrincipale";
            this.lblPathPrincipale.Size = new System.Drawing.Size(38, 13);
            this.lblPathPrincipale.TabIndex = 0;
            this.lblPathPrincipale.Text = "NomeAz.:";
            // 
            // txtPathPrincipale
            // 
            this.txtPathPrincipale.Location = new System.Drawing.Point(15, 25);
            this.txtPathPrincipale.Name = "txtPathPrincipale";
            this.txtPathPrincipale.Size = new System.Drawing.Size(205, 20);
            this.txtPathPrincipale.TabIndex = 1;
            this.txtPathPrincipale.Text = "";
            // 
            // dlgPathPrincipale
            // 
            this.dlgPathPrincipale.Filter = "FILEZIP|*.zip";
            // 
            // btnSceglifilezip
            // 
            this.btnSceglifilezip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSceglifilezip.Location = new System.Drawing.Point(414, 51);
            this.btnSceglifilezip.Name = "btnSceglifilezip";
            this.btnSceglifilezip.Size = new System.Drawing.Size(101, 23);
            this.btnSceglifilezip.TabIndex = 4;
            this.btnSceglifilezip.Text = "Seleziona file...";
            this.btnSceglifilezip.UseVisualStyleBackColor = true;
            this.btnSceglifilezip.Click += new System.EventHandler(this.btnSceglifilezip_Click);
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(12, 126);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(503, 23);
            this.progressBar.TabIndex = 5;
            // 
            // lblMessaggi
            // 
            this.lblMessaggi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessaggi.Location = new System.Drawing.Point(12, 77);
            this.lblMessaggi.Name = "lblMessaggi";
            this.lblMessaggi.Size = new System.Drawing.Size(503, 46);
            this.lblMessaggi.TabIndex = 6;
            this.lblMessaggi.Text = "Seleziona file";
            this.lblMessaggi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnEsegui
            // 
            this.btnEsegui.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEsegui.Enabled = false;
            this.btnEsegui.Location = new System.Drawing.Point(327, 157);
            this.btnEsegui.Name = "btnEsegui";
            this.btnEsegui.Size = new System.Drawing.Size(91, 23);
            this.btnEsegui.TabIndex = 7;
            this.btnEsegui.Text = "Esegui...";
            this.btnEsegui.UseVisualStyleBackColor = true;
            this.btnEsegui.Click += new System.EventHandler(this.btnEsegui_Click);
            // 
            // btnEsci
            // 
            this.btnEsci.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEsci.Location = new System.Drawing.Point(424, 157);
            this.btnEsci.Name = "btnEsci";
            this.btnEsci.Size = new System.Drawing.Size(91, 23);
            this.btnEsci.TabIndex = 8;
            this.btnEsci.Text = "Esci";
            this.btnEsci.UseVisualStyleBackColor = true;
            this.btnEsci.Click += new System.EventHandler(this.btnEsci_Click);
            // 
            // txtNomeUtente
            // 
            this.txtNomeUtente.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNomeUtente.Location = new System.Drawing.Point(226, 25);
            this.txtNomeUtente.Name = "txtNomeUtente";
            this.txtNomeUtente.Size = new System.Drawing.Size(164, 20);
            this.txtNomeUtente.TabIndex = 10;
            this.txtNomeUtente.Text = "";
            // 
            // lblNomeUtente
            // 
            this.lblNomeUtente.AutoSize = true;
            this.lblNomeUtente.Location = new System.Drawing.Point(223, 9);
            this.lblNomeUtente.Name = "lblNomeUtente";
            this.lblNomeUtente.Size = new System.Drawing.Size(53, 13);
            this.lblNomeUtente.TabIndex = 9;
            this.lblNomeUtente.Text = "Nome utente";
            // 
            // txtPwdUtenteDb
            // 
            this.txtPwdUtenteDb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPwdUtenteDb.Location = new System.Drawing.Point(396, 25);
            this.txtPwdUtenteDb.Name = "txtPwdUtenteDb";
            this.txtPwdUtenteDb.Size = new System.Drawing.Size(119, 20);
            this.txtPwdUtenteDb.TabIndex = 12;
            // 
            // lblPassworDb
            // 
            this.lblPassworDb.AutoSize = true;
            this.lblPassworDb.Location = new System.Drawing.Point(393, 9);
            this.lblPassworDb.Name = "lblPassworDb";
            this.lblPassworDb.Size = new System.Drawing.Size(53, 13);
            this.lblPassworDb.TabIndex = 11;
            this.lblPassworDb.Text = "Pwd utente";
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(527, 192);
            this.Controls.Add(this.txtPwdUtenteDb);
            this.Controls.Add(this.lblPassworDb);
            this.Controls.Add(this.txtNomeUtente);
            this.Controls.Add(this.lblNomeUtente);
            this.Controls.Add(this.btnEsci);
            this.Controls.Add(this.btnEsegui);
            this.Controls.Add(this.lblMessaggi);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnSceglifilezip);
            this.Controls.Add(this.txtPathPrincipale);
            this.Controls.Add(this.lblPathPrincipale);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(460, 230);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DalriVik";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Removes the extracted text file if a run didn't already delete it; with no file chosen,
        /// FileZip is null and File.Exists returns false.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (File.Exists(FileZip))
                File.Delete(FileZip);
        }
        #region Query in DB

        /// <summary>
        /// This connection is used only by EseguiSQLClient; a failed Open shows a message and
        /// leaves it closed.
        /// </summary>
        private void ConnettiA()
        {
            sqlConnessione = new SqlConnection(AppStrings.StringaConnessione);
            try
            {
                sqlConnessione.Open();
            }
            catch (Exception)
            {
                MessageBox.Show("Verificare stringa di connessione", "Errore");
            }
        }
        private void Sconnetti()
        {
            sqlConnessione.Close();
        }


        private void EseguiSQLClient(string queryStrParam)
        {
            if (bOk)
            {
                SqlCommand cmd = new SqlCommand(queryStrParam, sqlConnessione);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Doubles single quotes for embedding in a SQL literal, so l'olio becomes l''olio; null
        /// stays null.
        /// </summary>
        private static string Quota(string valore)
        {
            return valore == null ? null : valore.Replace("'", "''");
        }

        /// <summary>
        /// Rewrites a number as invariant text for SQL: 1e2 gives 100 and 12.50 stays 12.50. A
        /// comma or empty text throws FormatException.
        /// </summary>
        private static string Numero(string valore)
        {
            return decimal.Parse(valore, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
