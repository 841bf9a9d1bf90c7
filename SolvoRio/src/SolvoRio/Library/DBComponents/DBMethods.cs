using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using MySqlConnector;
using SolvoRio.Library.DBFileNamespace;

namespace SolvoRio.Library.DBComponents
{
    /// <summary>
    /// One database connection of the type DBPara.DBType names (MSSQL, MYSQL or ACCESS), opened by
    /// the name of its connection string in the configuration file.
    /// </summary>
    public class DBMethods
    {
        public SqlConnection MSSQLConnection;
        public OleDbConnection AccessConnection;
        public MySqlConnection MySQLConnection;
        private DbConnection Connection;

        /// <summary>
        /// Returns true when the connection is open; a connection that is already open stays.
        /// </summary>
        public bool OpenDBConnection(string sConnectionName)
        {
            if (Connection != null && Connection.State == ConnectionState.Open)
                return true;
            try
            {
                string sConnection = ConfigurationManager.ConnectionStrings[sConnectionName].ConnectionString;
                switch (DBPara.DBType)
                {
                    case "MSSQL":
                        Connection = MSSQLConnection = new SqlConnection(sConnection);
                        break;
                    case "MYSQL":
                        Connection = MySQLConnection = new MySqlConnection(sConnection);
                        break;
                    case "ACCESS":
                        Connection = AccessConnection = new OleDbConnection(sConnection);
                        break;
                    default:
                        return false;
                }
                Connection.Open();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false, with a message naming it, at the first table the database does not hold.
        /// </summary>
        public bool CheckDBTable(string[] TableNames)
        {
            foreach (string sTable in TableNames)
            {
                try
                {
                    NewCommand("SELECT * FROM " + sTable + " WHERE 1 = 0").ExecuteNonQuery();
                }
                catch (Exception)
                {
                    MessageBox.Show("Table " + sTable + " is not found in the database.", "Check Table");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Fills the DataTable named sTable from the query, replacing the rows it held.
        /// </summary>
        public bool GetTableRecords(string sTable, string sSQL, ref DataSet ds)
        {
            try
            {
                DbDataAdapter adapter = Factory.CreateDataAdapter();
                adapter.SelectCommand = NewCommand(sSQL);
                if (ds.Tables.Contains(sTable))
                    ds.Tables[sTable].Clear();
                adapter.Fill(ds, sTable);
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Get " + sTable + " Records");
                return false;
            }
        }

        /// <summary>
        /// True when the first field of the first row is neither null nor 0.
        /// </summary>
        public bool FetchRecord(string sSQL)
        {
            object value = NewCommand(sSQL).ExecuteScalar();
            return value != null && value != DBNull.Value && value.ToString() != "0";
        }

        public int DBExecuteNonQuery(string sSQL)
        {
            return NewCommand(sSQL).ExecuteNonQuery();
        }

        /// <summary>
        /// Saves the changes of the DataTable named sTable to the table of that name; rows are found
        /// by their key alone.
        /// </summary>
        public bool UpdateTableRecords(string sTable, ref DataSet ds)
        {
            try
            {
                DbDataAdapter adapter = Factory.CreateDataAdapter();
                adapter.SelectCommand = NewCommand("SELECT * FROM " + sTable);
                DbCommandBuilder builder = Factory.CreateCommandBuilder();
                builder.ConflictOption = ConflictOption.OverwriteChanges;
                builder.DataAdapter = adapter;
                adapter.Update(ds, sTable);
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Update " + sTable);
                return false;
            }
        }

        private DbProviderFactory Factory
        {
            get { return DbProviderFactories.GetFactory(Connection); }
        }

        private DbCommand NewCommand(string sSQL)
        {
            DbCommand cmd = Connection.CreateCommand();
            cmd.CommandText = sSQL;
            return cmd;
        }
    }
}
