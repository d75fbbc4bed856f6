/*
 * Writes one new article record to the database through a stored procedure whose name, like every
 * parameter name, is fetched from StringLookup by number. InsertArticle maps the DtoArticoli
 * properties onto a fixed, ordered array of typed SqlParameters and adds two values that do not
 * come from the DTO. It hands the array to the inherited RunProcedure, then reads the new record's
 * identifier back from the first parameter, which is an output parameter. Exceptions raised during
 * that call and read-back reach the caller only as the value -1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DalriVik.Componenti;

namespace App.Configuration
{
	/// <summary>
	/// Inherits RunProcedure from DBObject and adds only the parameter mapping for the insert. It
	/// declares no fields, so nothing carries over from one call to the next.
	/// </summary>
	class ArticleInserter : DBObject
	{
		/// <summary>
		/// Adds no setup beyond what the DBObject base constructor does.
		/// </summary>
		public ArticleInserter()
		{
		}

		/// <summary>
		/// Returns the identifier from the procedure's output parameter, or -1 when running the
		/// procedure or reading that value fails. Only failures inside the try become -1. A null
		/// article throws NullReferenceException while the parameter array is being built, before
		/// the try is entered, so that exception reaches the caller.
		/// </summary>
		public long InsertArticle(DtoArticoli article)
		{
			// Position matters here. Index 0 must stay the BigInt output parameter, because the
			// return statement reads parameters[0] by index, so any new parameter must go after
			// it. Each value is passed exactly as the DTO holds it, and no C# null is turned into
			// DBNull. Two entries are not taken from the article: a BigInt fixed at -1, and a
			// DateTime from DateTime.Now, read from the local clock at the moment this array is
			// built.
			SqlParameter[] parameters =
			{
				new SqlParameter(StringLookup.Get(4255), SqlDbType.BigInt) { Direction = ParameterDirection.Output },
				new SqlParameter(StringLookup.Get(4270), SqlDbType.VarChar, 50) { Value = article.CodArticolo },
				new SqlParameter(StringLookup.Get(4295), SqlDbType.VarChar, 150) { Value = article.Descrizione },
				new SqlParameter(StringLookup.Get(4320), SqlDbType.VarChar, 50) { Value = article.Categoria },
				new SqlParameter(StringLookup.Get(4341), SqlDbType.VarChar, 50) { Value = article.Sottocategoria },
				new SqlParameter(StringLookup.Get(4372), SqlDbType.VarChar, 50) { Value = article.CodIva },
				new SqlParameter(StringLookup.Get(4387), SqlDbType.VarChar, 50) { Value = article.CodUdm },
				new SqlParameter(StringLookup.Get(4402), SqlDbType.Money) { Value = article.Listino1 },
				new SqlParameter(StringLookup.Get(4421), SqlDbType.Money) { Value = article.Listino2 },
				new SqlParameter(StringLookup.Get(4440), SqlDbType.Money) { Value = article.Listino3 },
				new SqlParameter(StringLookup.Get(4459), SqlDbType.VarChar, 50) { Value = article.CodBarre },
				new SqlParameter(StringLookup.Get(4478), SqlDbType.VarChar, 50) { Value = article.DescrCodBarre },
				new SqlParameter(StringLookup.Get(4507), SqlDbType.VarChar, 100) { Value = article.Fornitore },
				new SqlParameter(StringLookup.Get(4528), SqlDbType.VarChar, 50) { Value = article.Imballo },
				new SqlParameter(StringLookup.Get(4545), SqlDbType.VarChar, 50) { Value = article.Trasporto },
				new SqlParameter(StringLookup.Get(4566), SqlDbType.Decimal, 9) { Value = article.CostoTrasporto },
				new SqlParameter(StringLookup.Get(4597), SqlDbType.VarChar, 50) { Value = article.Ubicazione1 },
				new SqlParameter(StringLookup.Get(4622), SqlDbType.VarChar, 50) { Value = article.Ubicazione2 },
				new SqlParameter(StringLookup.Get(4647), SqlDbType.VarChar, 50) { Value = article.Ubicazione3 },
				new SqlParameter(StringLookup.Get(4672), SqlDbType.VarChar, 20) { Value = article.UdmDim },
				new SqlParameter(StringLookup.Get(4687), SqlDbType.Decimal, 5) { Value = article.DimNettaX },
				new SqlParameter(StringLookup.Get(4708), SqlDbType.Decimal, 5) { Value = article.DimNettaY },
				new SqlParameter(StringLookup.Get(4729), SqlDbType.Decimal, 5) { Value = article.DimNettaZ },
				new SqlParameter(StringLookup.Get(4750), SqlDbType.Decimal, 5) { Value = article.DimImballoX },
				new SqlParameter(StringLookup.Get(4775), SqlDbType.Decimal, 5) { Value = article.DimImballoY },
				new SqlParameter(StringLookup.Get(4800), SqlDbType.Decimal, 5) { Value = article.DimImballoZ },
				new SqlParameter(StringLookup.Get(4825), SqlDbType.VarChar, 20) { Value = article.UdmPeso },
				new SqlParameter(StringLookup.Get(4842), SqlDbType.Decimal, 5) { Value = article.PesoNetto },
				new SqlParameter(StringLookup.Get(4863), SqlDbType.Decimal, 5) { Value = article.PesoLordo },
				new SqlParameter(StringLookup.Get(4884), SqlDbType.VarChar, 8000) { Value = article.Note },
				new SqlParameter(StringLookup.Get(4895), SqlDbType.Money) { Value = article.CostoFornitore },
				new SqlParameter(StringLookup.Get(4926), SqlDbType.VarChar, 50) { Value = article.CodiceFornitore },
				new SqlParameter(StringLookup.Get(4959), SqlDbType.Decimal, 9) { Value = article.QtaSconto1 },
				new SqlParameter(StringLookup.Get(4982), SqlDbType.Decimal, 9) { Value = article.QtaSconto2 },
				new SqlParameter(StringLookup.Get(5005), SqlDbType.Decimal, 9) { Value = article.QtaSconto3 },
				new SqlParameter(StringLookup.Get(5028), SqlDbType.Decimal, 5) { Value = article.Sconto1 },
				new SqlParameter(StringLookup.Get(5045), SqlDbType.Decimal, 5) { Value = article.Sconto2 },
				new SqlParameter(StringLookup.Get(5062), SqlDbType.Decimal, 5) { Value = article.Sconto3 },
				new SqlParameter(StringLookup.Get(5079), SqlDbType.Bit) { Value = article.TipoSconto },
				new SqlParameter(StringLookup.Get(5102), SqlDbType.Bit) { Value = article.ContoVendita },
				new SqlParameter(StringLookup.Get(5129), SqlDbType.Money) { Value = article.Ivato1 },
				new SqlParameter(StringLookup.Get(5144), SqlDbType.Money) { Value = article.Ivato2 },
				new SqlParameter(StringLookup.Get(5159), SqlDbType.Money) { Value = article.Ivato3 },
				new SqlParameter(StringLookup.Get(5174), SqlDbType.Money) { Value = article.Ivato4 },
				new SqlParameter(StringLookup.Get(5189), SqlDbType.Money) { Value = article.Ivato5 },
				new SqlParameter(StringLookup.Get(5204), SqlDbType.Money) { Value = article.Ivato6 },
				new SqlParameter(StringLookup.Get(5219), SqlDbType.Money) { Value = article.Ivato7 },
				new SqlParameter(StringLookup.Get(5234), SqlDbType.Money) { Value = article.Ivato8 },
				new SqlParameter(StringLookup.Get(5249), SqlDbType.Money) { Value = article.Ivato9 },
				new SqlParameter(StringLookup.Get(5264), SqlDbType.Decimal, 9) { Value = article.Carico1 },
				new SqlParameter(StringLookup.Get(5281), SqlDbType.Decimal, 9) { Value = article.Carico2 },
				new SqlParameter(StringLookup.Get(5298), SqlDbType.Decimal, 9) { Value = article.Carico3 },
				new SqlParameter(StringLookup.Get(5315), SqlDbType.Decimal, 9) { Value = article.Carico4 },
				new SqlParameter(StringLookup.Get(5332), SqlDbType.Decimal, 9) { Value = article.Carico5 },
				new SqlParameter(StringLookup.Get(5349), SqlDbType.Decimal, 9) { Value = article.Carico6 },
				new SqlParameter(StringLookup.Get(5366), SqlDbType.Decimal, 9) { Value = article.Carico7 },
				new SqlParameter(StringLookup.Get(5383), SqlDbType.Decimal, 9) { Value = article.Carico8 },
				new SqlParameter(StringLookup.Get(5400), SqlDbType.Decimal, 9) { Value = article.Carico9 },
				new SqlParameter(StringLookup.Get(5417), SqlDbType.Money) { Value = article.Listino4 },
				new SqlParameter(StringLookup.Get(5436), SqlDbType.Money) { Value = article.Listino5 },
				new SqlParameter(StringLookup.Get(5455), SqlDbType.Money) { Value = article.Listino6 },
				new SqlParameter(StringLookup.Get(5474), SqlDbType.Money) { Value = article.Listino7 },
				new SqlParameter(StringLookup.Get(5493), SqlDbType.Money) { Value = article.Listino8 },
				new SqlParameter(StringLookup.Get(5512), SqlDbType.Money) { Value = article.Listino9 },
				new SqlParameter(StringLookup.Get(5531), SqlDbType.Decimal, 12) { Value = article.Sottoscorta },
				new SqlParameter(StringLookup.Get(5556), SqlDbType.Int) { Value = article.TipoArticolo },
				new SqlParameter(StringLookup.Get(5583), SqlDbType.Decimal, 12) { Value = article.ContNetto },
				new SqlParameter(StringLookup.Get(5604), SqlDbType.Decimal, 12) { Value = article.ContLordo },
				new SqlParameter(StringLookup.Get(5625), SqlDbType.Bit) { Value = article.NotificaScorte },
				new SqlParameter(StringLookup.Get(5656), SqlDbType.Image) { Value = article.Logo },
				new SqlParameter(StringLookup.Get(5667), SqlDbType.Money) { Value = article.CostoFIvato },
				new SqlParameter(StringLookup.Get(5692), SqlDbType.Money) { Value = article.TabCostoKg },
				new SqlParameter(StringLookup.Get(5715), SqlDbType.Bit) { Value = article.MovMag },
				new SqlParameter(StringLookup.Get(5730), SqlDbType.BigInt) { Value = article.IdVuoto },
				new SqlParameter(StringLookup.Get(5747), SqlDbType.BigInt) { Value = -1 },
				new SqlParameter(StringLookup.Get(5766), SqlDbType.DateTime) { Value = DateTime.Now },
				new SqlParameter(StringLookup.Get(5797), SqlDbType.Decimal, 12) { Value = article.MinimoRiordino },
				new SqlParameter(StringLookup.Get(5828), SqlDbType.Decimal, 12) { Value = article.QtaOttimale },
				new SqlParameter(StringLookup.Get(5853), SqlDbType.VarChar, 50) { Value = article.Marca },
				new SqlParameter(StringLookup.Get(5866), SqlDbType.DateTime) { Value = article.DataArrivoMerce },
				new SqlParameter(StringLookup.Get(5899), SqlDbType.Decimal, 12) { Value = article.ContPezziCollo },
				new SqlParameter(StringLookup.Get(5930), SqlDbType.Bit) { Value = article.FotoExtra },
				new SqlParameter(StringLookup.Get(5951), SqlDbType.VarChar, 255) { Value = article.DescrizioneWeb },
				new SqlParameter(StringLookup.Get(5982), SqlDbType.Bit) { Value = article.TouchScreen },
				new SqlParameter(StringLookup.Get(6007), SqlDbType.Bit) { Value = article.CaricoInPeso },
				new SqlParameter(StringLookup.Get(6034), SqlDbType.BigInt) { Value = article.IdFornitore },
				new SqlParameter(StringLookup.Get(6059), SqlDbType.VarChar, 20) { Value = article.NotaTouchScreen },
				new SqlParameter(StringLookup.Get(6092), SqlDbType.Bit) { Value = article.IgnoraScontoSulWeb },
				new SqlParameter(StringLookup.Get(6131), SqlDbType.VarChar, 9) { Value = article.NoGenListino },
				new SqlParameter(StringLookup.Get(6158), SqlDbType.VarChar, 8000) { Value = article.NotaWeb },
				new SqlParameter(StringLookup.Get(6175), SqlDbType.Int) { Value = article.TouchScreenPos },
				new SqlParameter(StringLookup.Get(6206), SqlDbType.Bit) { Value = article.NascondiSulWeb },
				new SqlParameter(StringLookup.Get(6237), SqlDbType.VarChar, 50) { Value = article.Gruppo1Web },
				new SqlParameter(StringLookup.Get(6260), SqlDbType.VarChar, 50) { Value = article.Gruppo2Web },
				new SqlParameter(StringLookup.Get(6283), SqlDbType.Int) { Value = article.PosizioneWeb },
				new SqlParameter(StringLookup.Get(6310), SqlDbType.Int) { Value = article.ColoreWeb },
				new SqlParameter(StringLookup.Get(6331), SqlDbType.Int) { Value = article.ListinoTouch },
				new SqlParameter(StringLookup.Get(6358), SqlDbType.Bit) { Value = article.OutCatWeb },
				new SqlParameter(StringLookup.Get(6379), SqlDbType.Int) { Value = article.PuntiOmaggioWeb },
				new SqlParameter(StringLookup.Get(6412), SqlDbType.Bit) { Value = article.NoSpedizioneWeb },
				new SqlParameter(StringLookup.Get(6445), SqlDbType.Decimal, 12) { Value = article.QtaIniziale }
			};
			// The try covers only the procedure call and the read-back. Errors thrown while
			// evaluating the DTO properties in the initializer above are not caught by it.
			try
			{
				// Required by RunProcedure's out parameter. The method's result comes from the
				// output parameter, not from this count.
				int rowsAffected;
				// The procedure name is looked up through StringLookup in the same way as the
				// parameter names. The full array is passed, including the output parameter at
				// index 0, whose Value is read after the call returns.
				RunProcedure(StringLookup.Get(6470), parameters, out rowsAffected);
				// Unboxes the output value straight to long. If the procedure sets it to 42, the
				// method returns 42L. If it comes back as DBNull or null, the cast throws, and the
				// catch below returns -1 instead.
				return (long)parameters[0].Value;
			}
			catch (Exception)
			{
				// Catches every exception type, so connection errors, errors raised by the
				// procedure and a failed cast above all end in the same -1. No details of the
				// exception are kept.
				return -1L;
			}
		}
	}
}
