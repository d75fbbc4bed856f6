/*
 * Wraps the raw-text helpers of DBObject and turns any exception into a sentinel result: false, -1
 * or null.
 */
using System;
using System.Data;

namespace DalriVik.Componenti
{
    public class DbQuery:DBObject
    {
        public DbQuery()
        {
        }

        public  bool EseguiQueryNoRetVal(string comando)
        {
            try
            {
                RunCommand(comando);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public  long EseguiQuery(string comando)
        {
            try
            {
                // An empty result returns null, which Convert.ToInt64 turns into 0 rather than -1;
                // a NULL cell (DBNull) or non-numeric text throws and yields -1.
                return Convert.ToInt64(RunCommandObjet(comando));
            }
            catch
            {
                return -1;
            }
        }

        public DataRow EseguiQueryRow(string comando)
        {
            try
            {
                return RunCommandRow(comando);
            }
            catch
            {
                    return null;
            }
        }
    }
}
