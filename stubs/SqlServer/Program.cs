// Stand-in for Microsoft SQL Server, which can't be had here: a TDS 7.4 server on
// 127.0.0.1:1433 (the port can be given as second argument) that accepts any login, with
// no encryption, and hands every statement to SQLite, in the database file named as first
// argument. A new file gets the schema of DalriVik.sql (batches separated by GO lines).
// A batch "CREATE PROCEDURE name AS body" is kept in the database; an RPC call of that
// name runs the body with the call's parameters bound by name, and each output parameter
// takes the same-named column of the row that the body returns (RETURNING).
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    static class Program
    {
        static readonly byte[] Collazione = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
        static readonly Encoding Latin1 = Encoding.Latin1;
        static SqliteConnection Db;

        static void Main(string[] args)
        {
            bool nuovo = !File.Exists(args[0]);
            Db = new SqliteConnection("Data Source=" + args[0]);
            Db.Open();
            new SqliteCommand("CREATE TABLE IF NOT EXISTS PROCEDURE_SALVATE(NOME TEXT PRIMARY KEY COLLATE NOCASE, CORPO TEXT)", Db).ExecuteNonQuery();
            if (nuovo)
            {
                string schema = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "DalriVik.sql"));
                foreach (string batch in Regex.Split(schema, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    if (batch.Trim().Length > 0)
                        Batch(batch, new BinaryWriter(new MemoryStream()));
                }
            }
            TcpListener ascolto = new TcpListener(IPAddress.Loopback, args.Length > 1 ? int.Parse(args[1]) : 1433);
            ascolto.Start();
            Console.WriteLine("In ascolto su " + ascolto.LocalEndpoint);
            while (true)
            {
                TcpClient client = ascolto.AcceptTcpClient();
                new Thread(() => Sessione(client)) { IsBackground = true }.Start();
            }
        }

        static void Sessione(TcpClient client)
        {
            using (client)
            using (NetworkStream rete = client.GetStream())
            {
                try
                {
                    while (true)
                    {
                        byte tipo;
                        byte[] messaggio = Leggi(rete, out tipo);
                        if (messaggio == null)
                            return;
                        MemoryStream risposta = new MemoryStream();
                        BinaryWriter w = new BinaryWriter(risposta);
                        // All sessions share one SQLite connection and handle one message at a
                        // time under this lock, unlike SQL Server, which serves sessions
                        // concurrently.
                        lock (Db)
                        {
                            switch (tipo)
                            {
                                case 0x12: PreLogin(w); break;
                                // The login packet is not read, so any user name and password is
                                // accepted, whereas SQL Server checks them and rejects a bad login
                                // with error 18456.
                                case 0x10: Login(w); break;
                                case 0x01: Batch(Encoding.Unicode.GetString(messaggio, 0, messaggio.Length).Substring(BitConverter.ToInt32(messaggio, 0) / 2), w); break;
                                case 0x03: Rpc(new BinaryReader(new MemoryStream(messaggio)), w); break;
                                // Any other message type, an attention packet included, gets a
                                // plain DONE here, while SQL Server answers an attention with a
                                // DONE that carries the attention-acknowledge bit 0x20.
                                default: Done(w, 0xFD, 0, 0); break;
                            }
                        }
                        Scrivi(rete, risposta.ToArray());
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        // A message may span several packets: the last one has status bit 0x01 (end of message).
        static byte[] Leggi(NetworkStream rete, out byte tipo)
        {
            MemoryStream messaggio = new MemoryStream();
            byte[] testata = new byte[8];
            tipo = 0;
            do
            {
                if (!LeggiTutto(rete, testata))
                    return null;
                tipo = testata[0];
                byte[] dati = new byte[(testata[2] << 8 | testata[3]) - 8];
                if (!LeggiTutto(rete, dati))
                    return null;
                messaggio.Write(dati, 0, dati.Length);
            }
            while ((testata[1] & 0x01) == 0);
            return messaggio.ToArray();
        }

        static bool LeggiTutto(NetworkStream rete, byte[] buffer)
        {
            int letti = 0;
            while (letti < buffer.Length)
            {
                int n = rete.Read(buffer, letti, buffer.Length - letti);
                if (n == 0)
                    return false;
                letti += n;
            }
            return true;
        }

        static void Scrivi(NetworkStream rete, byte[] dati)
        {
            int pos = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(4088, dati.Length - pos);
                byte[] pacchetto = new byte[n + 8];
                pacchetto[0] = 0x04;
                pacchetto[1] = (byte)(pos + n == dati.Length ? 0x01 : 0x00);
                pacchetto[2] = (byte)((n + 8) >> 8);
                pacchetto[3] = (byte)(n + 8);
                pacchetto[6] = id++;
                Array.Copy(dati, pos, pacchetto, 8, n);
                rete.Write(pacchetto, 0, pacchetto.Length);
                pos += n;
            }
            while (pos < dati.Length);
        }

        static void PreLogin(BinaryWriter w)
        {
            // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS (off), terminator
            byte[][] opzioni = { new byte[] { 15, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            int offset = opzioni.Length * 5 + 1;
            for (int i = 0; i < opzioni.Length; i++)
            {
                w.Write((byte)i);
                w.Write(BigEndian(offset));
                w.Write(BigEndian(opzioni[i].Length));
                offset += opzioni[i].Length;
            }
            w.Write((byte)0xFF);
            foreach (byte[] o in opzioni)
                w.Write(o);
        }

        static byte[] BigEndian(int valore)
        {
            return new[] { (byte)(valore >> 8), (byte)valore };
        }

        static void Login(BinaryWriter w)
        {
            EnvChange(w, 1, BVarChar("DalriVik"), BVarChar("master"));
            EnvChange(w, 7, new byte[] { 5 }.Concat(Collazione).ToArray(), new byte[] { 0 });
            byte[] nome = BVarChar("SqlServer stand-in");
            w.Write((byte)0xAD);
            w.Write((ushort)(10 + nome.Length));
            w.Write((byte)1);
            // TDS 7.4 is acknowledged whatever version the client asked for, while SQL Server
            // answers with the version it negotiates with that client.
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            w.Write(nome);
            w.Write(new byte[] { 15, 0, 0, 0 });
            Done(w, 0xFD, 0, 0);
        }

        static void EnvChange(BinaryWriter w, byte tipo, byte[] nuovo, byte[] vecchio)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(1 + nuovo.Length + vecchio.Length));
            w.Write(tipo);
            w.Write(nuovo);
            w.Write(vecchio);
        }

        static byte[] BVarChar(string testo)
        {
            return new[] { (byte)testo.Length }.Concat(Encoding.Unicode.GetBytes(testo)).ToArray();
        }

        // comando 0xC1 (SELECT): SqlClient leaves its count out of the rows affected
        static void Done(BinaryWriter w, byte token, ushort stato, long righe, ushort comando = 0)
        {
            w.Write(token);
            w.Write((ushort)(righe >= 0 ? stato | 0x10 : stato));
            w.Write(comando);
            w.Write(Math.Max(righe, 0));
        }

        static void Batch(string sql, BinaryWriter w)
        {
            Match proc = Regex.Match(sql, @"^\s*CREATE\s+PROC(EDURE)?\s+(\w+)\s+AS\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            SqliteCommand cmd = new SqliteCommand(proc.Success ? "INSERT OR REPLACE INTO PROCEDURE_SALVATE(NOME, CORPO) VALUES(@nome, @corpo)" : sql, Db);
            cmd.Parameters.AddWithValue("@nome", proc.Groups[2].Value);
            cmd.Parameters.AddWithValue("@corpo", proc.Groups[3].Value);
            Esegui(cmd, w, 0xFD, null);
        }

        static void Rpc(BinaryReader r, BinaryWriter w)
        {
            r.ReadBytes(r.ReadInt32() - 4);
            string nome = Encoding.Unicode.GetString(r.ReadBytes(r.ReadUInt16() * 2));
            r.ReadUInt16();
            SqliteCommand cmd = new SqliteCommand((string)new SqliteCommand("SELECT CORPO FROM PROCEDURE_SALVATE WHERE NOME = @nome", Db) { Parameters = { new SqliteParameter("@nome", nome) } }.ExecuteScalar(), Db);
            List<string> uscite = new List<string>();
            while (r.BaseStream.Position < r.BaseStream.Length)
            {
                string parametro = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                if ((r.ReadByte() & 0x01) != 0)
                    uscite.Add(parametro);
                cmd.Parameters.AddWithValue(parametro, LeggiValore(r) ?? DBNull.Value);
            }
            if (String.IsNullOrEmpty(cmd.CommandText))
            {
                Errore(w, 2812, "Could not find stored procedure '" + nome + "'.");
                Done(w, 0xFE, 0x02, -1);
                return;
            }
            Esegui(cmd, w, 0xFF, uscite);
        }

        // TYPE_INFO and value of an RPC parameter, for the types that DalriVik sends
        static object LeggiValore(BinaryReader r)
        {
            byte tipo = r.ReadByte();
            switch (tipo)
            {
                case 0x26: // INTN
                case 0x68: // BITN
                case 0x6E: // MONEYN
                case 0x6F: // DATETIMN
                    {
                        r.ReadByte();
                        byte[] b = r.ReadBytes(r.ReadByte());
                        if (b.Length == 0)
                            return null;
                        switch (tipo)
                        {
                            case 0x6E: return ((long)BitConverter.ToInt32(b, 0) << 32 | BitConverter.ToUInt32(b, 4)) / 10000.0;
                            case 0x6F: return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(BitConverter.ToUInt32(b, 4) * 10 / 3.0);
                            default: return b.Length == 1 ? b[0] : b.Length == 4 ? BitConverter.ToInt32(b, 0) : BitConverter.ToInt64(b, 0);
                        }
                    }
                case 0x6C: // NUMERICN (decimal)
                    {
                        r.ReadByte();
                        r.ReadByte();
                        byte scala = r.ReadByte();
                        byte[] b = r.ReadBytes(r.ReadByte());
                        if (b.Length == 0)
                            return null;
                        System.Numerics.BigInteger intero = new System.Numerics.BigInteger(b.Skip(1).Concat(new byte[] { 0 }).ToArray());
                        // A decimal parameter becomes a double here and so can lose digits that
                        // SQL Server's exact decimal type keeps.
                        return (double)intero / Math.Pow(10, scala) * (b[0] == 1 ? 1 : -1);
                    }
                case 0xA7: // BIGVARCHR
                    {
                        r.ReadBytes(2 + 5);
                        ushort lunghezza = r.ReadUInt16();
                        return lunghezza == 0xFFFF ? null : Latin1.GetString(r.ReadBytes(lunghezza));
                    }
                case 0x22: // IMAGE
                    {
                        r.ReadInt32();
                        uint lunghezza = r.ReadUInt32();
                        return lunghezza == 0xFFFFFFFF ? null : r.ReadBytes((int)lunghezza);
                    }
                default:
                    throw new NotSupportedException("Tipo TDS non gestito: 0x" + tipo.ToString("X2"));
            }
        }

        // Runs the statements and writes their result sets, the output parameters of an
        // RPC (uscite), and the closing DONE or DONEPROC; a SQLite error becomes an ERROR token.
        static void Esegui(SqliteCommand cmd, BinaryWriter w, byte fine, List<string> uscite)
        {
            Dictionary<string, object> riga = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            long righe;
            try
            {
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    do
                    {
                        if (reader.FieldCount > 0)
                            Risultato(reader, w, fine, riga);
                    }
                    while (reader.NextResult());
                    righe = reader.RecordsAffected;
                }
            }
            catch (SqliteException e)
            {
                // The error number is 50000 plus the SQLite error code, with class 16 and state 1
                // every time, not the number and severity that SQL Server would raise for the same
                // failure.
                Errore(w, 50000 + e.SqliteErrorCode, e.Message);
                Done(w, (byte)(fine == 0xFF ? 0xFE : 0xFD), 0x02, -1);
                return;
            }
            if (uscite == null)
            {
                Done(w, 0xFD, 0, righe);
                return;
            }
            for (int i = 0; i < uscite.Count; i++)
            {
                object valore;
                riga.TryGetValue(uscite[i].TrimStart('@'), out valore);
                w.Write((byte)0xAC);
                w.Write((ushort)i);
                w.Write(BVarChar(uscite[i]));
                w.Write((byte)0x01);
                w.Write(0);
                w.Write((ushort)0x01);
                int tipo = Tipo(valore);
                ScriviTipo(w, tipo);
                ScriviValore(w, tipo, valore);
            }
            Done(w, 0xFE, 0, righe);
        }

        static void Risultato(SqliteDataReader reader, BinaryWriter w, byte fine, Dictionary<string, object> primaRiga)
        {
            List<object[]> righe = new List<object[]>();
            while (reader.Read())
            {
                object[] valori = new object[reader.FieldCount];
                reader.GetValues(valori);
                righe.Add(valori.Select(v => v is DBNull ? null : v).ToArray());
            }
            int[] tipi = new int[reader.FieldCount];
            w.Write((byte)0x81);
            w.Write((ushort)reader.FieldCount);
            for (int c = 0; c < reader.FieldCount; c++)
            {
                // Column types come from the returned values, not from a declared schema: a mix of
                // integers and text becomes nvarchar, and a column that is all null or has no rows
                // gets type 0, which is also described as nvarchar, whereas SQL Server describes
                // each column by its declared type.
                tipi[c] = righe.Select(v => Tipo(v[c])).DefaultIfEmpty(0).Max();
                if (righe.Count > 0 && !primaRiga.ContainsKey(reader.GetName(c)))
                    primaRiga[reader.GetName(c)] = righe[0][c];
                w.Write(0);
                w.Write((ushort)0x09);
                ScriviTipo(w, tipi[c]);
                w.Write(BVarChar(reader.GetName(c)));
            }
            foreach (object[] valori in righe)
            {
                w.Write((byte)0xD1);
                for (int c = 0; c < valori.Length; c++)
                    ScriviValore(w, tipi[c], valori[c]);
            }
            Done(w, fine, 0x01, righe.Count, 0xC1);
        }

        // 1 bigint, 2 nvarchar: a column of integers is bigint, any other value makes it nvarchar
        static int Tipo(object valore)
        {
            return valore == null ? 0 : valore is long ? 1 : 2;
        }

        static void ScriviTipo(BinaryWriter w, int tipo)
        {
            if (tipo == 1)
                w.Write(new byte[] { 0x26, 8 });
            else
            {
                w.Write((byte)0xE7);
                w.Write((ushort)8000);
                w.Write(Collazione);
            }
        }

        static void ScriviValore(BinaryWriter w, int tipo, object valore)
        {
            if (tipo == 1)
            {
                w.Write((byte)(valore == null ? 0 : 8));
                if (valore != null)
                    w.Write((long)valore);
                return;
            }
            byte[] b = valore == null ? null : Encoding.Unicode.GetBytes(Convert.ToString(valore, CultureInfo.InvariantCulture));
            w.Write((ushort)(b == null ? 0xFFFF : b.Length));
            if (b != null)
                w.Write(b);
        }

        static void Errore(BinaryWriter w, int numero, string messaggio)
        {
            byte[] testo = Encoding.Unicode.GetBytes(messaggio);
            byte[] server = BVarChar("SqlServer");
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + testo.Length + server.Length + 1 + 4));
            w.Write(numero);
            w.Write((byte)1);
            w.Write((byte)16);
            w.Write((ushort)messaggio.Length);
            w.Write(testo);
            w.Write(server);
            w.Write((byte)0);
            w.Write(1);
        }
    }
}
