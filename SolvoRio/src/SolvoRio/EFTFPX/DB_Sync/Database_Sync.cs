/*
 * Each database gets its own connection and its own script, and each script is cut at every
 * semicolon into pieces that are run one at a time. A piece that fails only adds its error to the
 * list, and the rest still run. The list is cleared on each click, so it shows only the latest
 * run.
 */
namespace SolvoRio.EFTFPX.DB_Sync
{
    using DevExpress.XtraEditors;
    using SolvoRio.Library.DBComponents;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Data Synchronization: runs each statement of SystemDB.sql on SystemDB and of TableDB.sql on
    /// TableDB, both beside the program, and lists each with OK or its error. The statements
    /// create what is missing and leave existing tables and rows as they are.
    /// </summary>
    public class Database_Sync : Form
    {
        private SimpleButton btnSync;
        private SimpleButton btnExit;
        private ListBox lstStatements;

        public Database_Sync()
        {
            this.InitializeComponent();
        }

        private void btnSync_Click(object sender, EventArgs e)
        {
            this.lstStatements.Items.Clear();
            // SystemDB is handled first, then TableDB, each with a new DBMethods connection.
            foreach (string sDBName in new string[] { "SystemDB", "TableDB" })
            {
                DBMethods DBConnect = new DBMethods();
                if (!DBConnect.OpenDBConnection(sDBName))
                {
                    this.lstStatements.Items.Add(sDBName + ": Fail to connect to database");
                    // A database that cannot be opened is reported and skipped, and the other one
                    // is still tried.
                    continue;
                }
                string sFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sDBName + ".sql");
                // Every semicolon ends a piece. The text after the last one, usually only
                // whitespace or line breaks, is caught by the blank check below.
                foreach (string sStatement in File.ReadAllText(sFile).Split(';'))
                {
                    if (sStatement.Trim() == "")
                        continue;
                    // The label is the trimmed text before the first '(', so "CREATE TABLE PAYMENT
                    // (EFT_NO ...)" is listed as "CREATE TABLE PAYMENT ".
                    string sName = sStatement.Trim().Split('(')[0];
                    try
                    {
                        DBConnect.DBExecuteNonQuery(sStatement);
                        this.lstStatements.Items.Add("OK     " + sName);
                    }
                    catch (Exception ex)
                    {
                        // The error only goes into the list, so the next piece of the same script
                        // still runs.
                        this.lstStatements.Items.Add(sName + ": " + ex.Message);
                    }
                }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            this.lstStatements = new ListBox();
            this.btnSync = new SimpleButton();
            this.btnExit = new SimpleButton();
            base.SuspendLayout();
            this.lstStatements.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lstStatements.Location = new Point(12, 12);
            this.lstStatements.Name = "lstStatements";
            this.lstStatements.Size = new Size(456, 290);
            this.btnSync.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSync.Location = new Point(474, 12);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new Size(90, 36);
            this.btnSync.Text = "Synchronize";
            this.btnSync.Click += new EventHandler(this.btnSync_Click);
            this.btnExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExit.Location = new Point(474, 54);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(90, 36);
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(576, 314);
            base.Controls.Add(this.lstStatements);
            base.Controls.Add(this.btnSync);
            base.Controls.Add(this.btnExit);
            base.Name = "Database_Sync";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Data Synchronization";
            base.ResumeLayout(false);
        }
    }
}
