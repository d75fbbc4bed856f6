/*
 * Holds a fixed table from integer keys to strings and returns them by key: a few name and version
 * strings, a long run of parameter names beginning with "@", and one last plain name. Get looks
 * the key up directly, so callers must pass exactly the keys listed. The keys are sparse, not
 * consecutive.
 */
using System.Collections.Generic;

namespace App.Configuration
{
    /// <summary>
    /// Apart from the table it holds no state, and because it is static every caller shares that
    /// one table.
    /// </summary>
    internal static class StringLookup
    {
        /// <summary>
        /// Built once, when the class is first used. The collection initializer calls Add for each
        /// pair, so a repeated key would throw during type initialization, and every later use of
        /// the class would then fail with TypeInitializationException.
        /// </summary>
        private static readonly Dictionary<int, string> Stringhe = new Dictionary<int, string>
        {
            { 1, "DalriVik - DR" }, { 28, "DalriVik_Azienda" }, { 61, "utente" }, { 74, "1.0.0" },
            { 4255, "@IdxArt" }, { 4270, "@CodArticolo" }, { 4295, "@Descrizione" }, { 4320, "@Categoria" },
            { 4341, "@Sottocategoria" }, { 4372, "@CodIva" }, { 4387, "@CodUdm" }, { 4402, "@Listino1" },
            { 4421, "@Listino2" }, { 4440, "@Listino3" }, { 4459, "@CodBarre" }, { 4478, "@DescrCodBarre" },
            { 4507, "@Fornitore" }, { 4528, "@Imballo" }, { 4545, "@Trasporto" }, { 4566, "@CostoTrasporto" },
            { 4597, "@Ubicazione1" }, { 4622, "@Ubicazione2" }, { 4647, "@Ubicazione3" }, { 4672, "@UdmDim" },
            { 4687, "@DimNettaX" }, { 4708, "@DimNettaY" }, { 4729, "@DimNettaZ" }, { 4750, "@DimImballoX" },
            { 4775, "@DimImballoY" }, { 4800, "@DimImballoZ" }, { 4825, "@UdmPeso" }, { 4842, "@PesoNetto" },
            { 4863, "@PesoLordo" }, { 4884, "@Note" }, { 4895, "@CostoFornitore" }, { 4926, "@CodiceFornitore" },
            { 4959, "@QtaSconto1" }, { 4982, "@QtaSconto2" }, { 5005, "@QtaSconto3" }, { 5028, "@Sconto1" },
            { 5045, "@Sconto2" }, { 5062, "@Sconto3" }, { 5079, "@TipoSconto" }, { 5102, "@ContoVendita" },
            { 5129, "@Ivato1" }, { 5144, "@Ivato2" }, { 5159, "@Ivato3" }, { 5174, "@Ivato4" },
            { 5189, "@Ivato5" }, { 5204, "@Ivato6" }, { 5219, "@Ivato7" }, { 5234, "@Ivato8" },
            { 5249, "@Ivato9" }, { 5264, "@Carico1" }, { 5281, "@Carico2" }, { 5298, "@Carico3" },
            { 5315, "@Carico4" }, { 5332, "@Carico5" }, { 5349, "@Carico6" }, { 5366, "@Carico7" },
            { 5383, "@Carico8" }, { 5400, "@Carico9" }, { 5417, "@Listino4" }, { 5436, "@Listino5" },
            { 5455, "@Listino6" }, { 5474, "@Listino7" }, { 5493, "@Listino8" }, { 5512, "@Listino9" },
            { 5531, "@Sottoscorta" }, { 5556, "@TipoArticolo" }, { 5583, "@ContNetto" }, { 5604, "@ContLordo" },
            { 5625, "@NotificaScorte" }, { 5656, "@Logo" }, { 5667, "@CostoFIvato" }, { 5692, "@TabCostoKg" },
            { 5715, "@MovMag" }, { 5730, "@IdVuoto" }, { 5747, "@IdUtente" }, { 5766, "@UltimaModifica" },
            { 5797, "@MinimoRiordino" }, { 5828, "@QtaOttimale" }, { 5853, "@Marca" }, { 5866, "@DataArrivoMerce" },
            { 5899, "@ContPezziCollo" }, { 5930, "@FotoExtra" }, { 5951, "@DescrizioneWeb" }, { 5982, "@TouchScreen" },
            { 6007, "@CaricoInPeso" }, { 6034, "@IdFornitore" }, { 6059, "@NotaTouchScreen" }, { 6092, "@IgnoraScontoSulWeb" },
            { 6131, "@NoGenListino" }, { 6158, "@NotaWeb" }, { 6175, "@TouchScreenPos" }, { 6206, "@NascondiSulWeb" },
            { 6237, "@Gruppo1Web" }, { 6260, "@Gruppo2Web" }, { 6283, "@PosizioneWeb" }, { 6310, "@ColoreWeb" },
            { 6331, "@ListinoTouch" }, { 6358, "@OutCatWeb" }, { 6379, "@PuntiOmaggioWeb" }, { 6412, "@NoSpedizioneWeb" },
            { 6445, "@QtaIniziale" }, { 6470, "InserisciArticolo" }
        };

        public static string Get(int indice)
        {
            // The indexer throws KeyNotFoundException for any key missing from the table, such as
            // 0 or 2, rather than returning null or an empty string.
            return Stringhe[indice];
        }
    }
}
