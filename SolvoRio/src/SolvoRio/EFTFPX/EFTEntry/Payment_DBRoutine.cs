/*
 * Loads, edits and saves payment header and payment item records through DBMethods and ADO.NET
 * data adapters. The load methods build a SELECT over EFTTableName.Payment or
 * EFTTableName.PayItem, sometimes with a caller-supplied tail, and fill the caller's DataSet; a
 * failure shows a message box and returns false instead of throwing. SavePayItem copies the static
 * PayItemFields values into a row keyed by JOB_NO and pushes the table back through the shared
 * static EFTDBConnect, while UpdatePayItem_EFTNo writes PaymentFields.EFT_No onto matching items
 * with direct SQL. UpdateDBAdapter_Payment rebuilds the insert, update and delete commands for the
 * engine named by DBPara.DBType on each call, then runs the matching static adapter over the
 * Payment table.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using System.Data.OleDb;
using System.Data.Odbc;
using MySqlConnector;

using SolvoRio.Library.DBComponents;
using SolvoRio.Library.DBFileNamespace;
using SolvoRio.EFTFPX.ApplInfo;
using SolvoRio.EFTFPX.TableCenter;

namespace SolvoRio.EFTFPX.EFTEntry
{
    public class Payment_DBRoutine
    {
        private static DataSet EFTDBDataset = new DataSet();
        /// <summary>
        /// The one DBMethods object used by UpdatePaymentDB and UpdatePayItemDB; each of them opens
        /// the SystemDB connection on it before writing.
        /// </summary>
        private static DBMethods EFTDBConnect = new DBMethods();
        /// <summary>
        /// One adapter per engine, held statically so that UpdateDBAdapter_Payment can install
        /// commands and call Update on the same object; the commands set by one call stay in place
        /// until the next call replaces them.
        /// </summary>
        private static SqlDataAdapter MSSQLDBAdapter = new SqlDataAdapter();
        private static MySqlDataAdapter MySQLDBAdapter = new MySqlDataAdapter();
        private static OleDbDataAdapter DB_AccessAdapter = new OleDbDataAdapter();

        private SqlDataAdapter CD1DB_Adapter = new SqlDataAdapter();
        private string EntryMode = "";
        private Payment_RecordName PaymentRecord_Name = new Payment_RecordName();
        public Payment_DBRoutine()
        {
           
        }
        #region LoadTableRecord
        /// <summary>
        /// Reads every row of the Payment table into DBDataset under the name EFTTableName.Payment.
        /// It returns true only when GetTableRecords reports success; otherwise, or if that call
        /// throws, it shows a message box and returns false.
        /// </summary>
        public bool LoadTableRecord_PaymentHeader(ref DataSet DBDataset, DBMethods DBConnect)
        {
            bool RetStatus = false;
            try
            {
                string mSQL = "SELECT * FROM " + EFTTableName.Payment;
                if (!DBConnect.GetTableRecords(EFTTableName.Payment, mSQL, ref DBDataset))
                {
                    MessageBox.Show("Open Payment Table", "Can not get records");
                    RetStatus = false;
                }
                else
                    RetStatus = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Source + "\n" + e.Message + "Get Payment Records");
                RetStatus = false;
            }

            return RetStatus;
        }
        /// <summary>
        /// mSQL is appended after a space, so it can be a clause such as ORDER BY EFT_NO, giving
        /// SELECT * FROM followed by the table name and then ORDER BY EFT_NO. The text goes into
        /// the query unchanged.
        /// </summary>
        public bool LoadTableRecord_PaymentHeader(ref DataSet DBDataset, DBMethods DBConnect, string mSQL)
        {
            bool RetStatus = false;
            try
            {
                string SQL = "SELECT * FROM " + EFTTableName.Payment + " " + mSQL;
                if (!DBConnect.GetTableRecords(EFTTableName.Payment, SQL, ref DBDataset))
                {
                    MessageBox.Show("Open Payment Table", "Can not get records");
                    RetStatus = false;
                }
                else
                    RetStatus = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Source + "\n" + e.Message + "Get Payment Records");
                RetStatus = false;
            }

            return RetStatus;
        }
        /// <summary>
        /// Does the same work as the header loader but for PayItem; this is an instance method,
        /// while LoadPayItemRecords below does the same job statically.
        /// </summary>
        public bool LoadTableRecord_PaymentItem(ref DataSet DBDataset, DBMethods DBConnect)
        {
            bool RetStatus = false;
            try
            {
                string mSQL = "SELECT * FROM " + EFTTableName.PayItem;
                if (!DBConnect.GetTableRecords(EFTTableName.PayItem, mSQL, ref DBDataset))
                {
                    MessageBox.Show("Open Payment Item Table", "Cann't Load records");
                    RetStatus = false;
                }
                else
                    RetStatus = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Source + "\n" + e.Message + "Get Payment Item Records");
                RetStatus = false;
            }

            return RetStatus;
        }
        /// <summary>
        /// Static form of the all-rows PayItem load, callable without a Payment_DBRoutine instance.
        /// </summary>
        public static bool LoadPayItemRecords(ref DataSet DBDataset, DBMethods DBConnect)
        {

            bool RetStatus = false;
            try
            {
                string SQL = "SELECT * FROM  " + EFTTableName.PayItem;
                if (!DBConnect.GetTableRecords(EFTTableName.PayItem, SQL, ref DBDataset))
                {
                    MessageBox.Show("Open PayItem Table", "Error");
                    RetStatus = false;
                }
                else
                {
                    RetStatus = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Source + "\n" + e.Message + "Get PayItem Records");
                RetStatus = false;
            }

            return RetStatus;
        }
        public static bool LoadPayItemRecords(ref DataSet DBDataset, DBMethods DBConnect, string sFilter)
        {
            bool RetStatus = false;
            try
            {
                // sFilter is appended with no space before it, so it must start with one: " WHERE
                // BRANCH='X'" works, while a filter beginning with WHERE would run straight into
                // the table name.
                string SQL = "SELECT * FROM  " + EFTTableName.PayItem + sFilter;
                if (!DBConnect.GetTableRecords(EFTTableName.PayItem, SQL, ref DBDataset))
                {
                    MessageBox.Show("Open PayItem Table", "Error");
                    RetStatus = false;
                }
                else
                {
                    RetStatus = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Source + "\n" + e.Message + "GetPayItemRecords");
                RetStatus = false;
            }

            return RetStatus;
        }
        #endregion

        #region UpdateDB
        /// <summary>
        /// Writes the pending changes of the named DataSet table to the database. If the SystemDB
        /// connection cannot be opened, nothing is written and the result is false. There is no try
        /// block here, so exceptions from these calls reach the caller.
        /// </summary>
        public bool UpdatePaymentDB(string TableName, ref DataSet ds)
        {
            bool RetStatus = false;
            if (EFTDBConnect.OpenDBConnection("SystemDB"))
                RetStatus = EFTDBConnect.UpdateTableRecords(TableName, ref ds);
            return RetStatus;
        }
        private void SetPayment_DBAdapterFields(ref SqlCommand cmd)
        {
           
        }
        #endregion

        #region Save PayItem
        /// <summary>
        /// Writes the PayItemFields values into the sDStable table of ds and then saves that table.
        /// JOB_NO is the lookup key: when lNew is true, an existing row with the same JOB_NO is
        /// reused and otherwise a new row is made; when lNew is false, a matching row must already
        /// exist.
        /// </summary>
        public bool SavePayItem(string sDStable, bool lNew, ref DataSet ds)
        {
            bool RetStatus = false;
            DataRow dr = null;
            try
            {
                if(lNew)
                {
                    // Single quotes are doubled so the filter stays a valid literal: a Job_No of
                    // AB'12 becomes JOB_NO='AB''12'.
                    DataRow[] mRow = ds.Tables[sDStable].Select("JOB_NO='" + PayItemFields.Job_No.Replace("'", "''") + "'");
                    if (mRow.Length > 0)
                    {
                        dr = mRow[0];
                        // Clearing lNew here stops the later Rows.Add from adding a second row for
                        // a JOB_NO that is already in the table.
                        lNew = false;
                    }
                    else
                    {
                        dr = ds.Tables[sDStable].NewRow();
                        dr["JOB_NO"] = PayItemFields.Job_No;
                    }
                }
                else
                {
                    DataRow[] mRow = ds.Tables[sDStable].Select("JOB_NO='" + PayItemFields.Job_No.Replace("'", "''") + "'");
                    // If no row matches, dr stays null, the first assignment below throws, and the
                    // catch shows the error and returns false.
                    if (mRow.Length > 0)
                        dr = mRow[0];
                }
                // Only these seven columns are written. JOB_NO is set only on new rows, and the
                // EFT_NO column is left to UpdatePayItem_EFTNo.
                dr["TYPE"] = PayItemFields.Decl_Type;
                dr["CONSIGNEE"] = PayItemFields.Consignee;
                dr["CONS_NAME"] = PayItemFields.Cons_Name;
                dr["AMOUNT"] = PayItemFields.Amount;
                dr["REG_NO"] = PayItemFields.Reg_No;
                dr["REG_DATE"] = PayItemFields.Reg_Date;
                dr["BRANCH"] = PayItemFields.Branch;
                // A new row is attached only after its fields are filled, and before the save, so
                // the adapter sees it as an added row.
                if (lNew)
                    ds.Tables[sDStable].Rows.Add(dr);
                // The whole table goes to UpdatePayItemDB, and its result becomes the return
                // value.
                RetStatus = UpdatePayItemDB(sDStable, ref ds);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Source + "\n" + e.Message, "SavePayItem");
                RetStatus = false;
            }
            return RetStatus;
        }
        /// <summary>
        /// Sets EFT_No to PaymentFields.EFT_No on the PayItem rows whose Job_No and Reg_No equal
        /// those in dr. It returns what FetchRecord reports for the count query, and the UPDATE
        /// runs only when that is true. The EFTDBConnect parameter hides the static field of the
        /// same name, so the caller's connection is the one used.
        /// </summary>
        public bool UpdatePayItem_EFTNo(DBMethods EFTDBConnect, DataRow dr)
        {
           
            bool LocateRec = false;
            string sSQL = "";
            string SearchKey = "";
            string SearchKey1 = "";
            string SearchKey2 = "";
            // Both keys are trimmed, so trailing spaces in the row values do not reach the WHERE
            // clause; quotes are doubled as in SavePayItem.
            SearchKey = dr["Job_No"].ToString().Trim().Replace("'", "''");
            SearchKey1 = dr["REG_NO"].ToString().Trim().Replace("'", "''");
            // A null EFT_No is treated as empty text, so the column is then set to an empty
            // string.
            SearchKey2 = (PaymentFields.EFT_No ?? "").Replace("'", "''");

            sSQL = "Select Count(Job_NO) from " + EFTTableName.PayItem + " where Job_No='" + SearchKey + "'" +
                         " and Reg_No = '" + SearchKey1 + "'";
            LocateRec = EFTDBConnect.FetchRecord(sSQL);
            if (LocateRec)
            {
                sSQL = "Update " + EFTTableName.PayItem + " set EFT_No = '" + SearchKey2 + "' where Job_No='" + SearchKey + "'" +
                        " and Reg_No = '" + SearchKey1 + "'";
                // The count of changed rows is not checked; the return value reflects only the
                // count query.
                EFTDBConnect.DBExecuteNonQuery(sSQL);
            }
            return LocateRec;
        }
        /// <summary>
        /// Follows the same steps as UpdatePaymentDB: it opens SystemDB on the static EFTDBConnect
        /// before the update.
        /// </summary>
        public bool UpdatePayItemDB(string TableName, ref DataSet ds)
        {
            bool RetStatus = false;
            if (EFTDBConnect.OpenDBConnection("SystemDB"))
                RetStatus = EFTDBConnect.UpdateTableRecords(TableName, ref ds);
            return RetStatus;
        }
        #endregion

        #region UpdateDBAdapter
        /// <summary>
        /// Installs fresh commands for the current DBPara.DBType, then lets the matching adapter
        /// write the added, changed and deleted rows of the Payment table in DBDataset. The MSSQL
        /// and MySQL branches name the table in Update, while the Access branch passes the
        /// DataTable itself. An exception is shown in a message box and gives false. For a DBType
        /// that matches none of the three cases, no adapter runs and the result is still true.
        /// </summary>
        public static bool UpdateDBAdapter_Payment(ref DataSet DBDataset, DBMethods DBConnect)
        {
            bool RetStatus = false;
            try
            {
                // Must run first: it supplies the commands and binds each one to DBConnect's
                // connection for this engine.
                SetDBCommand_Payment(DBConnect);

                switch (DBPara.DBType)
                {
                    case "MSSQL":
                        MSSQLDBAdapter.Update(DBDataset, EFTTableName.Payment);
                        break;
                    case "MYSQL":
                        MySQLDBAdapter.Update(DBDataset, EFTTableName.Payment);
                        break;
                    case "ACCESS":
                        DB_AccessAdapter.Update(DBDataset.Tables[EFTTableName.Payment]);
                        break;

                }
                RetStatus = true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Source + "\n" + ex.Message, "Update Payment");
            }
            return RetStatus;
        }

        private static void SetDBCommand_Payment(DBMethods DBConnect)
        {
            string SQL_Insert = "";
            string SQL_Update = "";
            string SQL_Delete = "";
            SQL_Insert = "INSERT INTO " + EFTTableName.Payment + 
                " (" +
                "EFT_NO, " +
                "OPEN_DATE, " +
                "AMOUNT, " +
                "BANK, " +
                "Bank_Account,  " +
                "VALUE_DATE, " +
                "RECEIVER, " +
                "REC_TYPE, " +
                "SEND_CTRL,  " +
                "SEND_DATE, " +
                "SEND_TIME, " +
                "F_AGENT " + 
                " ) VALUES (" +
                "  @EFT_NO, " +
                "@OPEN_DATE, " +
                "@AMOUNT, " +
                "@BANK, " +
                "@Bank_Account, " +
                "@VALUE_DATE, " +
                "@RECEIVER, " +
                " @REC_TYPE, " +
                "@SEND_CTRL, " +
                " @SEND_DATE, " +
                "@SEND_TIME, " +
                "@F_AGENT )";
            SQL_Update = "UPDATE " + EFTTableName.Payment + " SET EFT_NO=@EFT_NO, OPEN_DATE=@OPEN_DATE, " +
                "AMOUNT=@AMOUNT,  " +
                "BANK=@BANK, " +
                "Bank_Account=@Bank_Account, " +
                "VALUE_DATE=@VALUE_DATE,  " +
                "REC_TYPE=@REC_TYPE, " + 
                "SEND_CTRL =@SEND_CTRL, " +
                "SEND_DATE =@SEND_DATE,  " +
                "SEND_TIME =@SEND_TIME, " +
                "F_AGENT =@F_AGENT " +
                " WHERE (EFT_NO = @OriginalEFT_NO ) ";

            SQL_Delete = "DELETE FROM " + EFTTableName.Payment + " WHERE (EFT_NO = @OriginalEFT_NO)";
            switch (DBPara.DBType)
            {
                
                // SqlClient binds parameters by name, so the one list added by
                // SetCmdParameter_Payment serves all three statements, even though each statement
                // uses only some of the names.
                case "MSSQL":
                    SqlCommand MS_InsertCommand = new SqlCommand();
                    MS_InsertCommand.CommandText = SQL_Insert;
                    SetCmdParameter_Payment(ref MS_InsertCommand, DBConnect);
                    MSSQLDBAdapter.InsertCommand = MS_InsertCommand;
                    SqlCommand MS_UpdateCommand = new SqlCommand();
                    MS_UpdateCommand.CommandText = SQL_Update;
                    SetCmdParameter_Payment(ref MS_UpdateCommand, DBConnect);
                    MSSQLDBAdapter.UpdateCommand = MS_UpdateCommand;
                    SqlCommand MS_DeleteCommand = new SqlCommand();
                    MS_DeleteCommand.CommandText = SQL_Delete;
                    SetCmdParameter_Payment(ref MS_DeleteCommand, DBConnect);
                    MSSQLDBAdapter.DeleteCommand = MS_DeleteCommand;
                    break;

                case "MYSQL":
                    MySqlCommand My_InsertCommand = new MySqlCommand();
                    My_InsertCommand.CommandText = SQL_Insert;
                    SetMySQLCmdParameter_Payment(ref My_InsertCommand, DBConnect);
                    MySQLDBAdapter.InsertCommand = My_InsertCommand;
                    MySqlCommand My_UpdateCommand = new MySqlCommand();
                    My_UpdateCommand.CommandText = SQL_Update;
                    SetMySQLCmdParameter_Payment(ref My_UpdateCommand, DBConnect);
                    MySQLDBAdapter.UpdateCommand = My_UpdateCommand;
                    MySqlCommand My_DeleteCommand = new MySqlCommand();
                    My_DeleteCommand.CommandText = SQL_Delete;
                    SetMySQLCmdParameter_Payment(ref My_DeleteCommand, DBConnect);
                    MySQLDBAdapter.DeleteCommand = My_DeleteCommand;
                    break;
                // OleDb binds parameters by position, not by name, so each parameter list must
                // follow the order of the placeholders in its SQL text.
                case "ACCESS":
                    OleDbCommand InsertCommand = new OleDbCommand();
                    // CommandText must be assigned before SetAccessCmdParameter_Payment runs,
                    // because that method reads it to decide whether RECEIVER is included.
                    InsertCommand.CommandText = SQL_Insert;
                    SetAccessCmdParameter_Payment(ref InsertCommand, DBConnect);
                    DB_AccessAdapter.InsertCommand = InsertCommand;
                    OleDbCommand UpdateCommand = new OleDbCommand();
                    UpdateCommand.CommandText = SQL_Update;
                    SetAccessCmdParameter_Payment(ref UpdateCommand, DBConnect);
                    DB_AccessAdapter.UpdateCommand = UpdateCommand;
                    OleDbCommand DeleteCommand = new OleDbCommand();
                    DeleteCommand.CommandText = SQL_Delete;
                    SetAccessCmdParameter_Payment(ref DeleteCommand, DBConnect);
                    DB_AccessAdapter.DeleteCommand = DeleteCommand;
          
                    break;
            }
        }
        /// <summary>
        /// Resets the parameter list, connection and command type of cmd, then adds one parameter
        /// per Payment column. Each parameter is mapped to the DataTable column of the same name,
        /// so the adapter fills it from the row being saved; the sizes follow the fixed-width
        /// columns, for example 7 characters for EFT_NO.
        /// </summary>
        private static void SetCmdParameter_Payment(
            ref SqlCommand cmd,
            DBMethods DBConnect)
        {
            // Clearing first means a command passed in a second time does not end up with every
            // name twice.
            cmd.Parameters.Clear();
            cmd.Connection = DBConnect.MSSQLConnection;
            cmd.CommandType = CommandType.Text;

            cmd.Parameters.Add(new SqlParameter("@EFT_NO", SqlDbType.Char, 7, "EFT_NO"));
            cmd.Parameters.Add(new SqlParameter("@OPEN_DATE", SqlDbType.DateTime, 8, "OPEN_DATE"));
            cmd.Parameters.Add(new SqlParameter("@AMOUNT", SqlDbType.Decimal, 18, "AMOUNT"));
            cmd.Parameters.Add(new SqlParameter("@BANK", SqlDbType.Char, 10, "BANK"));
            cmd.Parameters.Add(new SqlParameter("@Bank_Account", SqlDbType.Char, 17, "Bank_Account"));
            cmd.Parameters.Add(new SqlParameter("@VALUE_DATE", SqlDbType.DateTime, 8, "VALUE_DATE"));
            cmd.Parameters.Add(new SqlParameter("@RECEIVER", SqlDbType.Char, 8, "RECEIVER"));
            cmd.Parameters.Add(new SqlParameter("@REC_TYPE", SqlDbType.Char, 1, "REC_TYPE"));
            cmd.Parameters.Add(new SqlParameter("@SEND_CTRL", SqlDbType.Bit, 1, "SEND_CTRL"));
            cmd.Parameters.Add(new SqlParameter("@SEND_DATE", SqlDbType.DateTime, 8, "SEND_DATE"));
            cmd.Parameters.Add(new SqlParameter("@SEND_TIME", SqlDbType.Char, 5, "SEND_TIME"));
            cmd.Parameters.Add(new SqlParameter("@F_AGENT", SqlDbType.Char, 6, "F_AGENT"));
            // The key parameter maps EFT_NO as loaded (Original row version), so changing a row's
            // EFT_NO still matches the one stored.
            cmd.Parameters.Add(new SqlParameter("@OriginalEFT_NO", SqlDbType.Char, 7, "EFT_NO")).SourceVersion = DataRowVersion.Original;
            
        }
        /// <summary>
        /// The MySQL form of SetCmdParameter_Payment: parameters bind by name, with the same source
        /// columns.
        /// </summary>
        private static void SetMySQLCmdParameter_Payment(ref MySqlCommand cmd, DBMethods DBConnect)
        {
            cmd.Parameters.Clear();
            cmd.Connection = DBConnect.MySQLConnection;
            cmd.CommandType = CommandType.Text;

            cmd.Parameters.Add(new MySqlParameter("@EFT_NO", MySqlDbType.String, 7, "EFT_NO"));
            cmd.Parameters.Add(new MySqlParameter("@OPEN_DATE", MySqlDbType.DateTime, 8, "OPEN_DATE"));
            cmd.Parameters.Add(new MySqlParameter("@AMOUNT", MySqlDbType.Decimal, 18, "AMOUNT"));
            cmd.Parameters.Add(new MySqlParameter("@BANK", MySqlDbType.String, 10, "BANK"));
            cmd.Parameters.Add(new MySqlParameter("@Bank_Account", MySqlDbType.String, 17, "Bank_Account"));
            cmd.Parameters.Add(new MySqlParameter("@VALUE_DATE", MySqlDbType.DateTime, 8, "VALUE_DATE"));
            cmd.Parameters.Add(new MySqlParameter("@RECEIVER", MySqlDbType.String, 8, "RECEIVER"));
            cmd.Parameters.Add(new MySqlParameter("@REC_TYPE", MySqlDbType.String, 1, "REC_TYPE"));
            cmd.Parameters.Add(new MySqlParameter("@SEND_CTRL", MySqlDbType.Bool, 1, "SEND_CTRL"));
            cmd.Parameters.Add(new MySqlParameter("@SEND_DATE", MySqlDbType.DateTime, 8, "SEND_DATE"));
            cmd.Parameters.Add(new MySqlParameter("@SEND_TIME", MySqlDbType.String, 5, "SEND_TIME"));
            cmd.Parameters.Add(new MySqlParameter("@F_AGENT", MySqlDbType.String, 6, "F_AGENT"));
            cmd.Parameters.Add(new MySqlParameter("@OriginalEFT_NO", MySqlDbType.String, 7, "EFT_NO")).SourceVersion = DataRowVersion.Original;
        }
        /// <summary>
        /// Copies six values from a Payment row into PaymentRecord_Details, trimming the text
        /// columns. Convert.ToDateTime throws on DBNull, so Open_Date and Value_Date must hold
        /// values in the row.
        /// </summary>
        private void UpdateFieldName_Payment(DataRow dr, ref Payment_RecordName PaymentRecord_Details)
        {
            PaymentRecord_Details.EFT_No = dr["EFT_No"].ToString().Trim();
            PaymentRecord_Details.Open_Date = Convert.ToDateTime(dr["Open_Date"]);
            PaymentRecord_Details.Value_Date = Convert.ToDateTime(dr["Value_Date"]);
            
            PaymentRecord_Details.Bank = dr["Bank"].ToString().Trim();
            PaymentRecord_Details.BankAccount = dr["BankAccount"].ToString().Trim();
            PaymentRecord_Details.Receiver = dr["Receiver"].ToString().Trim();
            
        }
        
        /// <summary>
        /// Access form of the parameter list; here the names are only labels, and position is what
        /// matches each parameter to its placeholder.
        /// </summary>
        private static void SetAccessCmdParameter_Payment(ref OleDbCommand cmd, DBMethods DBConnect)
        {
            cmd.Parameters.Clear();

            cmd.Connection = DBConnect.AccessConnection;
            cmd.CommandType = CommandType.Text;

            cmd.Parameters.Add(new OleDbParameter("@EFT_NO", OleDbType.Char, 7, "EFT_NO"));
            cmd.Parameters.Add(new OleDbParameter("@OPEN_DATE", OleDbType.DBDate, 8, "OPEN_DATE"));
            cmd.Parameters.Add(new OleDbParameter("@AMOUNT", OleDbType.Decimal, 18, "AMOUNT"));
            cmd.Parameters.Add(new OleDbParameter("@BANK", OleDbType.Char, 10, "BANK"));
            cmd.Parameters.Add(new OleDbParameter("@Bank_Account", OleDbType.Char, 17, "Bank_Account"));
            cmd.Parameters.Add(new OleDbParameter("@VALUE_DATE", OleDbType.DBDate, 8, "VALUE_DATE"));
            // The UPDATE text has no RECEIVER placeholder, so RECEIVER is left out for that
            // command to keep the later parameters in their positions: in the update, REC_TYPE is
            // the seventh value, right after VALUE_DATE. The test is a case-sensitive match on the
            // UPDATE prefix exactly as SetDBCommand_Payment builds it.
            if (!cmd.CommandText.Contains("UPDATE " + EFTTableName.Payment))
            {
                cmd.Parameters.Add(new OleDbParameter("@RECEIVER", OleDbType.Char, 10, "RECEIVER"));
            }
            cmd.Parameters.Add(new OleDbParameter("@REC_TYPE", OleDbType.Char, 1, "REC_TYPE"));
            cmd.Parameters.Add(new OleDbParameter("@SEND_CTRL", OleDbType.Boolean, 1, "SEND_CTRL"));
            cmd.Parameters.Add(new OleDbParameter("@SEND_DATE", OleDbType.DBDate, 8, "SEND_DATE"));
            cmd.Parameters.Add(new OleDbParameter("@SEND_TIME", OleDbType.Char, 5, "SEND_TIME"));
            cmd.Parameters.Add(new OleDbParameter("@F_AGENT", OleDbType.Char, 6, "F_AGENT"));
            // Added last, matching the WHERE placeholder that ends the UPDATE text.
            cmd.Parameters.Add(new OleDbParameter("@OriginalEFT_NO", OleDbType.Char, 7, "EFT_NO")).SourceVersion = DataRowVersion.Original;
           
        }        
        #endregion
    }
}
