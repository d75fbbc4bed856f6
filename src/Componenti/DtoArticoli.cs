/*
 * A mutable data carrier for one record, holding ids, text codes, the numbered double series
 * Listino, Ivato and Carico (1 to 9), quantities, dimensions, flags and object-typed date slots as
 * public properties. Each property is a get/set pair over a private backing field with no checks,
 * so whatever a caller assigns is stored as it is, including null, negatives or NaN. The
 * parameterless constructor is the only place defaults are set, and it leaves some properties at
 * the language defaults of 0, false or null. Nothing in the class derives one property from
 * another; callers fill and read the values themselves.
 */
using System;

namespace DalriVik.Componenti
{
    /// <summary>
    /// Only the parameterless constructor is declared, so object initializer syntax runs after it:
    /// a value set in an initializer such as new DtoArticoli { IdArticolo = 5 } overwrites the -1
    /// the constructor assigned.
    /// </summary>
    public class DtoArticoli
    {
        /// <summary>
        /// Defaults are assigned in an order unrelated to declaration order, which is harmless
        /// because every setter only stores its value. Example: new DtoArticoli() gives IdArticolo
        /// -1, Descrizione "", Listino1 0, MovMag true, Logo of length 0 and DataArrivoMerce
        /// DBNull.Value, while Caricati reads 0 and DataPrimoCarico reads null purely from field
        /// defaults.
        /// </summary>
        public DtoArticoli()
        {
            // The id starts at -1 rather than 0, so a check for 0 does not detect an id that was
            // never assigned; IdVuoto and IdFornitore below follow the same -1 start.
            IdArticolo = -1;

            // Text properties start as "" so that calling Length or string methods on a fresh
            // instance does not throw NullReferenceException; the setters still accept null, so
            // after assignment a null can reappear.
            CodArticolo = "";
            Descrizione = "";
            Categoria = "";
            Sottocategoria = "";
            Marca = "";
            CodIva = "";
            CodUdm = "";

            // Listino1 to Listino9 are double, but ListinoTouch is an int, so it cannot hold the
            // fractional values the other nine can; the literal 0 fits both types.
            Listino1 = 0;
            Listino2 = 0;
            Listino3 = 0;
            Listino4 = 0;
            Listino5 = 0;
            Listino6 = 0;
            Listino7 = 0;
            Listino8 = 0;
            Listino9 = 0;
            ListinoTouch = 0;

            // Ivato1 to Ivato9 start at 0 on their own; assigning Listino1 does not change Ivato1
            // or Carico1, so the three parallel 1-to-9 series stay consistent only if the caller
            // updates each of them.
            Ivato1 = 0;
            Ivato2 = 0;
            Ivato3 = 0;
            Ivato4 = 0;
            Ivato5 = 0;
            Ivato6 = 0;
            Ivato7 = 0;
            Ivato8 = 0;
            Ivato9 = 0;

            // The series are separate named properties rather than an array, so code that walks
            // indexes 1 to 9 has to name each property explicitly.
            Carico1 = 0;
            Carico2 = 0;
            Carico3 = 0;
            Carico4 = 0;
            Carico5 = 0;
            Carico6 = 0;
            Carico7 = 0;
            Carico8 = 0;
            Carico9 = 0;

            // Boolean flags in this constructor are set to false, except MovMag and TouchScreen,
            // which start true.
            ContoVendita = false;
            CodBarre = "";
            DescrCodBarre = "";
            Fornitore = "";
            Imballo = "";
            Trasporto = "";
            // CostoTrasporto is a double and Trasporto is text; the two are stored independently
            // and neither is derived from the other.
            CostoTrasporto = 0;
            Ubicazione1 = "";
            Ubicazione2 = "";
            Ubicazione3 = "";
            UdmDim = "";
            // The six dimensions start at 0, and their unit sits as free text in UdmDim; changing
            // UdmDim does not convert any stored number, and the same holds for PesoNetto and
            // PesoLordo against UdmPeso.
            DimNettaX = 0;
            DimNettaY = 0;
            DimNettaZ = 0;
            DimImballoX = 0;
            DimImballoY = 0;
            DimImballoZ = 0;
            UdmPeso = "";
            PesoNetto = 0;
            PesoLordo = 0;
            ContLordo = 0;
            ContNetto = 0;
            Note = "";
            CostoFornitore = 0;
            CostoFIvato = 0;
            CodiceFornitore = "";
            // QtaSconto1 to 3 and Sconto1 to 3 pair up by index and all start at 0; nothing checks
            // that the quantities rise from 1 to 3 or that a discount lies in any range, and
            // TipoSconto is a separate flag.
            QtaSconto1 = 0;
            QtaSconto2 = 0;
            QtaSconto3 = 0;
            Sconto1 = 0;
            Sconto2 = 0;
            Sconto3 = 0;
            Sottoscorta = 0;
            NotificaScorte = false;
            TipoSconto = false;
            // TipoArticolo is a plain int starting at 0; no enumeration or range limits what a
            // caller stores.
            TipoArticolo = 0;
            // Logo starts as a zero-length array rather than null, so reading Logo.Length on a
            // fresh instance gives 0; each construction allocates its own empty array.
            Logo = new byte[0];
            MovMag = true;
            // IdVuoto starts at -1 like the other ids.
            IdVuoto = -1;
            MinimoRiordino = 0;
            QtaOttimale = 0;
            // Only this date slot starts as DBNull.Value; DataPrimoCarico, DataUltimoCarico and
            // DataUltimoScarico stay null, so code reading the four date slots of a fresh instance
            // has to handle both null and DBNull.Value. DBNull.Value is a single shared instance,
            // so an `is DBNull` test or a reference comparison identifies it.
            DataArrivoMerce = System.DBNull.Value;
            ContPezziCollo = 0;
            FotoExtra = false;
            // Disponibile is set to 0 here while Caricati and Scaricati are not, though all three
            // read 0 on a new instance.
            Disponibile = 0;
            DescrizioneWeb = "";
            NotaWeb = "";
            TouchScreen = true;
            CaricoInPeso = false;
            // IdFornitore (-1), Fornitore ("") and CodiceFornitore ("") are three independent
            // properties; setting one leaves the others unchanged.
            IdFornitore = -1;
            NotaTouchScreen = "";
            IgnoraScontoSulWeb = false;
            NascondiSulWeb = false;
            OutCatWeb = false;
            NoGenListino = "";
            // TouchScreenPos starts at 10000 while PosizioneWeb starts at 0, so the two integer
            // positions differ on a fresh instance until a caller assigns them.
            TouchScreenPos = 10000;
            Gruppo1Web = "";
            Gruppo2Web = "";
            PosizioneWeb = 0;
            ColoreWeb = 0;
            PuntiOmaggioWeb = 0;
            NoSpedizioneWeb = false;
            // Properties absent from this constructor keep their field defaults: Caricati,
            // Scaricati, CostoMedio, PrimoCosto, UltimoCosto, Impegnata and TabCostoKg read 0,
            // DataPrimoCarico, DataUltimoCarico and DataUltimoScarico read null, and Eliminato
            // reads false.
            QtaIniziale = 0;
        }

        /// <summary>
        /// DebuggerBrowsableState.Never hides the backing field from debugger variable windows, so
        /// each value shows once through its property; the attribute has no effect at run time, and
        /// the same pattern repeats for every field below.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _idArticolo;
        /// <summary>
        /// A plain long with no validation: the constructor leaves -1, and any long, negative or
        /// not, is accepted by the setter.
        /// </summary>
        public long IdArticolo { get => _idArticolo; set => _idArticolo = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _idVuoto;
        public long IdVuoto { get => _idVuoto; set => _idVuoto = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _idFornitore;
        public long IdFornitore { get => _idFornitore; set => _idFornitore = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _codArticolo;
        public string CodArticolo { get => _codArticolo; set => _codArticolo = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _descrizione;
        public string Descrizione { get => _descrizione; set => _descrizione = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _categoria;
        public string Categoria { get => _categoria; set => _categoria = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _sottocategoria;
        public string Sottocategoria { get => _sottocategoria; set => _sottocategoria = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _marca;
        public string Marca { get => _marca; set => _marca = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _codIva;
        public string CodIva { get => _codIva; set => _codIva = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _codUdm;
        public string CodUdm { get => _codUdm; set => _codUdm = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _codBarre;
        /// <summary>
        /// CodBarre and DescrCodBarre are separate strings; assigning one leaves the other as it
        /// was.
        /// </summary>
        public string CodBarre { get => _codBarre; set => _codBarre = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _fornitore;
        public string Fornitore { get => _fornitore; set => _fornitore = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _imballo;
        public string Imballo { get => _imballo; set => _imballo = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _trasporto;
        public string Trasporto { get => _trasporto; set => _trasporto = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ubicazione1;
        public string Ubicazione1 { get => _ubicazione1; set => _ubicazione1 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ubicazione2;
        public string Ubicazione2 { get => _ubicazione2; set => _ubicazione2 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ubicazione3;
        public string Ubicazione3 { get => _ubicazione3; set => _ubicazione3 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _udmDim;
        public string UdmDim { get => _udmDim; set => _udmDim = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _udmPeso;
        public string UdmPeso { get => _udmPeso; set => _udmPeso = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _note;
        public string Note { get => _note; set => _note = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _codiceFornitore;
        public string CodiceFornitore { get => _codiceFornitore; set => _codiceFornitore = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _descrCodBarre;
        public string DescrCodBarre { get => _descrCodBarre; set => _descrCodBarre = value; }

        /// <summary>
        /// Prices and quantities here are double, and the class does no rounding, so binary
        /// floating-point error shows through: storing 0.1 + 0.2 keeps 0.30000000000000004.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _listino1;
        public double Listino1 { get => _listino1; set => _listino1 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _listino2;
        public double Listino2 { get => _listino2; set => _listino2 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _listino3;
        public double Listino3 { get => _listino3; set => _listino3 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _costoTrasporto;
        public double CostoTrasporto { get => _costoTrasporto; set => _costoTrasporto = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _dimNettaX;
        public double DimNettaX { get => _dimNettaX; set => _dimNettaX = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _dimNettaY;
        public double DimNettaY { get => _dimNettaY; set => _dimNettaY = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _dimNettaZ;
        public double DimNettaZ { get => _dimNettaZ; set => _dimNettaZ = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _dimImballoX;
        public double DimImballoX { get => _dimImballoX; set => _dimImballoX = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _dimImballoY;
        public double DimImballoY { get => _dimImballoY; set => _dimImballoY = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _dimImballoZ;
        public double DimImballoZ { get => _dimImballoZ; set => _dimImballoZ = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _pesoNetto;
        public double PesoNetto { get => _pesoNetto; set => _pesoNetto = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _pesoLordo;
        public double PesoLordo { get => _pesoLordo; set => _pesoLordo = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _costoFornitore;
        public double CostoFornitore { get => _costoFornitore; set => _costoFornitore = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _qtaSconto1;
        public double QtaSconto1 { get => _qtaSconto1; set => _qtaSconto1 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _qtaSconto2;
        public double QtaSconto2 { get => _qtaSconto2; set => _qtaSconto2 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _qtaSconto3;
        public double QtaSconto3 { get => _qtaSconto3; set => _qtaSconto3 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _sconto1;
        public double Sconto1 { get => _sconto1; set => _sconto1 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _sconto2;
        public double Sconto2 { get => _sconto2; set => _sconto2 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _sconto3;
        public double Sconto3 { get => _sconto3; set => _sconto3 = value; }

        /// <summary>
        /// Caricati is never assigned in the constructor, so it reads 0.0 from the field default.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _caricati;
        public double Caricati { get => _caricati; set => _caricati = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _scaricati;
        public double Scaricati { get => _scaricati; set => _scaricati = value; }

        /// <summary>
        /// Disponibile is stored, not computed: setting Caricati to 10 and Scaricati to 4 leaves
        /// Disponibile at whatever was last assigned, not 6.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _disponibile;
        public double Disponibile { get => _disponibile; set => _disponibile = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _sottoscorta;
        public double Sottoscorta { get => _sottoscorta; set => _sottoscorta = value; }

        /// <summary>
        /// CostoMedio, PrimoCosto and UltimoCosto get no constructor value and read 0 until set.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _costoMedio;
        public double CostoMedio { get => _costoMedio; set => _costoMedio = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _primoCosto;
        public double PrimoCosto { get => _primoCosto; set => _primoCosto = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _ultimoCosto;
        public double UltimoCosto { get => _ultimoCosto; set => _ultimoCosto = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _listino4;
        public double Listino4 { get => _listino4; set => _listino4 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _listino5;
        public double Listino5 { get => _listino5; set => _listino5 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _listino6;
        public double Listino6 { get => _listino6; set => _listino6 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _listino7;
        public double Listino7 { get => _listino7; set => _listino7 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _listino8;
        public double Listino8 { get => _listino8; set => _listino8 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _listino9;
        public double Listino9 { get => _listino9; set => _listino9 = value; }

        /// <summary>
        /// Because ListinoTouch is int, assigning a double to it needs an explicit cast, which
        /// truncates toward zero: (int)3.9 stores 3.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _listinoTouch;
        public int ListinoTouch { get => _listinoTouch; set => _listinoTouch = value; }

        /// <summary>
        /// Ivato1 is an independent stored double; it is not recalculated from Listino1 or CodIva.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _ivato1;
        public double Ivato1 { get => _ivato1; set => _ivato1 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _ivato2;
        public double Ivato2 { get => _ivato2; set => _ivato2 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _ivato3;
        public double Ivato3 { get => _ivato3; set => _ivato3 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _ivato4;
        public double Ivato4 { get => _ivato4; set => _ivato4 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _ivato5;
        public double Ivato5 { get => _ivato5; set => _ivato5 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _ivato6;
        public double Ivato6 { get => _ivato6; set => _ivato6 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _ivato7;
        public double Ivato7 { get => _ivato7; set => _ivato7 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _ivato8;
        public double Ivato8 { get => _ivato8; set => _ivato8 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _ivato9;
        public double Ivato9 { get => _ivato9; set => _ivato9 = value; }

        /// <summary>
        /// Carico1 is stored on its own like the other numbered series and starts at 0.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _carico1;
        public double Carico1 { get => _carico1; set => _carico1 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _carico2;
        public double Carico2 { get => _carico2; set => _carico2 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _carico3;
        public double Carico3 { get => _carico3; set => _carico3 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _carico4;
        public double Carico4 { get => _carico4; set => _carico4 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _carico5;
        public double Carico5 { get => _carico5; set => _carico5 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _carico6;
        public double Carico6 { get => _carico6; set => _carico6 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _carico7;
        public double Carico7 { get => _carico7; set => _carico7 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _carico8;
        public double Carico8 { get => _carico8; set => _carico8 = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _carico9;
        public double Carico9 { get => _carico9; set => _carico9 = value; }

        /// <summary>
        /// Impegnata has no constructor default and reads 0; it is not subtracted from or linked to
        /// Disponibile anywhere in this class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _impegnata;
        public double Impegnata { get => _impegnata; set => _impegnata = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _contPezziCollo;
        public double ContPezziCollo { get => _contPezziCollo; set => _contPezziCollo = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _contNetto;
        public double ContNetto { get => _contNetto; set => _contNetto = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _contLordo;
        public double ContLordo { get => _contLordo; set => _contLordo = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _costoFIvato;
        public double CostoFIvato { get => _costoFIvato; set => _costoFIvato = value; }

        /// <summary>
        /// TabCostoKg is also absent from the constructor and reads 0 until assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _tabCostoKg;
        public double TabCostoKg { get => _tabCostoKg; set => _tabCostoKg = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _minimoRiordino;
        public double MinimoRiordino { get => _minimoRiordino; set => _minimoRiordino = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _qtaOttimale;
        public double QtaOttimale { get => _qtaOttimale; set => _qtaOttimale = value; }

        /// <summary>
        /// The date slots are typed object, so the setter accepts a DateTime, DBNull.Value, null or
        /// any other object; readers must test the type before casting, and this one is null on a
        /// fresh instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _dataPrimoCarico;
        public object DataPrimoCarico { get => _dataPrimoCarico; set => _dataPrimoCarico = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _dataUltimoCarico;
        public object DataUltimoCarico { get => _dataUltimoCarico; set => _dataUltimoCarico = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _dataUltimoScarico;
        public object DataUltimoScarico { get => _dataUltimoScarico; set => _dataUltimoScarico = value; }

        /// <summary>
        /// DataArrivoMerce is the one date slot that starts as DBNull.Value rather than null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _dataArrivoMerce;
        public object DataArrivoMerce { get => _dataArrivoMerce; set => _dataArrivoMerce = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _tipoSconto;
        public bool TipoSconto { get => _tipoSconto; set => _tipoSconto = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _notificaScorte;
        public bool NotificaScorte { get => _notificaScorte; set => _notificaScorte = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _contoVendita;
        public bool ContoVendita { get => _contoVendita; set => _contoVendita = value; }

        /// <summary>
        /// Eliminato defaults to false through the field default only; it is a stored flag, and
        /// nothing in this class changes behavior when it is true.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _eliminato;
        public bool Eliminato { get => _eliminato; set => _eliminato = value; }

        /// <summary>
        /// MovMag starts true, unlike most flags, so code testing it on a fresh instance sees true.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _movMag;
        public bool MovMag { get => _movMag; set => _movMag = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _fotoExtra;
        public bool FotoExtra { get => _fotoExtra; set => _fotoExtra = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _touchScreen;
        /// <summary>
        /// TouchScreen also starts true, together with TouchScreenPos at 10000.
        /// </summary>
        public bool TouchScreen { get => _touchScreen; set => _touchScreen = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _caricoInPeso;
        public bool CaricoInPeso { get => _caricoInPeso; set => _caricoInPeso = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _ignoraScontoSulWeb;
        public bool IgnoraScontoSulWeb { get => _ignoraScontoSulWeb; set => _ignoraScontoSulWeb = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _nascondiSulWeb;
        public bool NascondiSulWeb { get => _nascondiSulWeb; set => _nascondiSulWeb = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _outCatWeb;
        public bool OutCatWeb { get => _outCatWeb; set => _outCatWeb = value; }

        /// <summary>
        /// TipoArticolo accepts any int; 0 is the constructor default.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _tipoArticolo;
        public int TipoArticolo { get => _tipoArticolo; set => _tipoArticolo = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _touchScreenPos;
        public int TouchScreenPos { get => _touchScreenPos; set => _touchScreenPos = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _posizioneWeb;
        public int PosizioneWeb { get => _posizioneWeb; set => _posizioneWeb = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _coloreWeb;
        public int ColoreWeb { get => _coloreWeb; set => _coloreWeb = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _puntiOmaggioWeb;
        public int PuntiOmaggioWeb { get => _puntiOmaggioWeb; set => _puntiOmaggioWeb = value; }

        /// <summary>
        /// The getter returns the stored array reference and the setter keeps the reference it is
        /// given, so writing into the array returned by Logo, or into an array after assigning it,
        /// changes this instance's data; assigning null replaces the empty default.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _logo;
        public byte[] Logo { get => _logo; set => _logo = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _descrizioneWeb;
        public string DescrizioneWeb { get => _descrizioneWeb; set => _descrizioneWeb = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _noSpedizioneWeb;
        public bool NoSpedizioneWeb { get => _noSpedizioneWeb; set => _noSpedizioneWeb = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _notaTouchScreen;
        public string NotaTouchScreen { get => _notaTouchScreen; set => _notaTouchScreen = value; }

        /// <summary>
        /// NoGenListino is a string starting at "", unlike the boolean flags around it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _noGenListino;
        public string NoGenListino { get => _noGenListino; set => _noGenListino = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _notaWeb;
        public string NotaWeb { get => _notaWeb; set => _notaWeb = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _gruppo1Web;
        public string Gruppo1Web { get => _gruppo1Web; set => _gruppo1Web = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _gruppo2Web;
        public string Gruppo2Web { get => _gruppo2Web; set => _gruppo2Web = value; }

        /// <summary>
        /// QtaIniziale is a double starting at 0 and is stored apart from Disponibile, Caricati and
        /// Scaricati.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double _qtaIniziale;
        public double QtaIniziale { get => _qtaIniziale; set => _qtaIniziale = value; }
    }
}
