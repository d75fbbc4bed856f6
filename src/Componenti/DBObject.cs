/*
 * Gives derived classes static helpers that run SQL on one shared connection. Each helper opens a
 * fresh connection from the configured connection string, binds a command to it, executes the
 * command and closes the connection in a finally block. Stored-procedure calls build their
 * commands through CreateCommand. Raw-text calls either discard the result or return its first row
 * or first cell.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using App.Configuration;

namespace DalriVik.Componenti
{
    public abstract class DBObject
    {
        /// <summary>
        /// OpenConnection replaces this on every helper call, and the commands built afterwards
        /// bind to it, so opening must come before command creation.
        /// </summary>
        protected static SqlConnection Connection;

        protected DBObject()
        {
        }

        private static SqlCommand CreateCommand(string commandText, IEnumerable<IDataParameter> parameters)
        {
            // Marks every command as a stored procedure, so commandText must be a procedure name;
            // the loop casts each parameter to SqlParameter, so any other IDataParameter type
            // throws InvalidCastException.
            SqlCommand dbCommand = new SqlCommand(commandText, Connection)
            {
                CommandType = CommandType.StoredProcedure
            };

            foreach (SqlParameter param in parameters)
            {
                dbCommand.Parameters.Add(param);
            }

            return dbCommand;
        }

        protected static void OpenConnection()
        {
            Connection = new SqlConnection(AppStrings.StringaConnessione);
            Connection.Open();
        }

        protected static void CloseConnection()
        {
            // Closes only an open connection; each helper calls this from finally so the
            // connection is released even when execution throws.
            if (Connection.State == ConnectionState.Open)
                Connection.Close();
        }

        protected static void RunProcedure(string storedProcName, IDataParameter[] parameters, out int rowsAffected)
        {
            OpenConnection();
            SqlCommand command = CreateCommand(storedProcName, parameters);

            try
            {
                // Holds the count reported by the server, for example 3 for an update that touches
                // three rows.
                rowsAffected = command.ExecuteNonQuery();
            }
            finally
            {CloseConnection();}
        }

        protected static DataSet RunProcedure(string storedProcName, IDataParameter[] parameters)
        {
            OpenConnection();
            DataSet dataSet = new DataSet();
            SqlDataAdapter dataAdapter = new SqlDataAdapter()
            {
                SelectCommand = CreateCommand(storedProcName, parameters)
            };
            try
            {
                dataAdapter.Fill(dataSet);
            }
            finally
            {CloseConnection();}
            return dataSet;
        }
        
        protected static void RunCommand(string comando)
        {
            OpenConnection();
            SqlCommand command = new SqlCommand(comando, Connection);
            try
            {
                command.ExecuteNonQuery();
            }
            finally
            {CloseConnection();}
        }

        protected static DataRow RunCommandRow(string comando)
        {
            OpenConnection();
            DataSet dataSet = new DataSet();
            SqlCommand command = new SqlCommand(comando, Connection);
            var dataAdapter = new SqlDataAdapter()
            {
                SelectCommand = command
            };
            try
            {
                dataAdapter.Fill(dataSet);
                // Returns only the first row of the first table; a result with no table or no rows
                // throws IndexOutOfRangeException, which the catch below turns into null.
                return dataSet.Tables[0].Rows[0];
            }
            catch (IndexOutOfRangeException)
            {
                return null;
            }
            finally
            {CloseConnection();}
        }

        protected static object RunCommandObjet(string comando)
        {
            OpenConnection();
            DataSet dataSet = new DataSet();
            SqlCommand command = new SqlCommand(comando, Connection);
            var dataAdapter = new SqlDataAdapter()
            {
                SelectCommand = command
            };
            
            try
            {
                dataAdapter.Fill(dataSet);
                // Returns the first column of the first row, which is DBNull.Value when that cell
                // is SQL NULL; an empty result gives null instead.
                return dataSet.Tables[0].Rows[0][0];
            }
            catch (IndexOutOfRangeException)
            {
                return null;
            }
            finally
            {CloseConnection();}
        }
    }
}
