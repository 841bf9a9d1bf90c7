/*
 * A subclass passes in the database, the tables to check, the DataTable name, the query and a
 * caption, and overrides ActionRecords. The grid columns are built from the first loaded
 * DataTable, and that table stays bound for later loads. Loads happen at construction, after each
 * action and on every Activated event, all through LoadRecords. GetApplRow is a separate static
 * helper that reads a whole TableDB table and picks the row for the current application.
 */
namespace SolvoRio.Library_Resources.StandardForm
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using SolvoRio.Library.DBComponents;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// A read-only list of the rows one query returns from one database. Given an action caption,
    /// it adds a SELECT tick column and an action button that hands the ticked rows to
    /// ActionRecords, then loads the list again. It loads its rows again whenever it is activated.
    /// </summary>
    public class RecordList : Form
    {
        protected SimpleButton btnAction;
        protected SimpleButton btnExit;
        protected GridControl gridListing;
        protected GridView gridRecordListing;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        /// <summary>
        /// Used for the first load and every reload of the list.
        /// </summary>
        protected DBMethods DBConnect = new DBMethods();
        /// <summary>
        /// Shared with subclasses, which change its rows and pass it on to be saved.
        /// </summary>
        protected DataSet ListDataset = new DataSet();
        protected string ListTable = "";
        private string ListSQL = "";
        /// <summary>
        /// A null caption hides the action button and leaves out the SELECT tick column.
        /// </summary>
        private string ActionCaption;
        /// <summary>
        /// A single static connection, shared by every form, that only GetApplRow uses.
        /// </summary>
        private static DBMethods TableDBConnect = new DBMethods();

        /// <summary>
        /// lTrue reports whether the database, its tables and the records were found; the caller
        /// shows the form only then. sTable names the DataTable the rows are loaded into.
        /// </summary>
        public RecordList(ref bool lTrue, string sDBName, string[] tableNames, string sTable, string sSQL, string sActionCaption)
        {
            // The settings are stored first because InitializeComponent reads ActionCaption for
            // the button, and LoadRecords reads the table and query.
            this.ListTable = sTable;
            this.ListSQL = sSQL;
            this.ActionCaption = sActionCaption;
            lTrue = this.DBConnect.OpenDBConnection(sDBName);
            if (!lTrue)
            {
                MessageBox.Show("Fail to connect to database", "Open Connection");
                return;
            }
            lTrue = this.DBConnect.CheckDBTable(tableNames);
            if (lTrue)
            {
                this.InitializeComponent();
                // LoadRecords needs the grid, so it runs only after InitializeComponent.
                lTrue = this.LoadRecords();
            }
        }

        /// <summary>
        /// The row of a TableDB table that belongs to GlobalParameter.ApplID, or null.
        /// </summary>
        public static DataRow GetApplRow(string sTable)
        {
            DataSet ds = new DataSet();
            // Reopens TableDB and reads the whole table on every call.
            if (!TableDBConnect.OpenDBConnection("TableDB") || !TableDBConnect.GetTableRecords(sTable, "SELECT * FROM " + sTable, ref ds))
                return null;
            // APPL_ID is compared as text with GlobalParameter.ApplID. The first match is
            // returned, or null when no row matches.
            return ds.Tables[sTable].Rows.Cast<DataRow>().FirstOrDefault(r => r["APPL_ID"].ToString() == GlobalParameter.ApplID);
        }

        /// <summary>
        /// Does nothing unless a subclass overrides it. It receives only rows that are ticked.
        /// </summary>
        protected virtual void ActionRecords(DataRow[] rows)
        {
        }

        protected bool LoadRecords()
        {
            // On failure the grid is left as it was and false is returned.
            if (!this.DBConnect.GetTableRecords(this.ListTable, this.ListSQL, ref this.ListDataset))
                return false;
            DataTable dt = this.ListDataset.Tables[this.ListTable];
            // Columns are built only on the first load, while the grid has no data source. Later
            // loads reuse the same DataTable and columns.
            if (this.gridListing.DataSource == null)
            {
                if (this.ActionCaption != null)
                    dt.Columns.Add("SELECT", typeof(bool)).SetOrdinal(0);
                foreach (DataColumn dc in dt.Columns)
                {
                    GridColumn column = new GridColumn();
                    column.Caption = column.FieldName = column.Name = dc.ColumnName;
                    // Every column except the tick column is read-only.
                    column.OptionsColumn.ReadOnly = dc.ColumnName != "SELECT";
                    column.ColumnEdit = dc.ColumnName == "SELECT" ? this.repositoryItemCheckEdit1 : null;
                    // DateTime columns are shown as dd/MM/yyyy. Other columns use the grid's
                    // default format.
                    column.DisplayFormat.FormatString = dc.DataType == typeof(DateTime) ? "dd/MM/yyyy" : "";
                    column.Visible = true;
                    // Taking VisibleIndex from the ordinal keeps the grid in the query's column
                    // order.
                    column.VisibleIndex = dc.Ordinal;
                    this.gridRecordListing.Columns.Add(column);
                }
                this.gridListing.DataSource = dt;
            }
            return true;
        }

        private void btnAction_Click(object sender, EventArgs e)
        {
            // Rows whose tick is null do not match "SELECT = true".
            DataRow[] rows = this.ListDataset.Tables[this.ListTable].Select("SELECT = true");
            if (rows.Length == 0)
            {
                MessageBox.Show("Please select one or more records.", this.ActionCaption);
                return;
            }
            this.ActionRecords(rows);
            // The list is reloaded so that changes made by the action show up.
            this.LoadRecords();
        }

        private void RecordList_Activated(object sender, EventArgs e)
        {
            // Runs each time the form gets focus, including the first show right after the
            // constructor's load.
            this.LoadRecords();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// No grid columns are added here. LoadRecords adds them from the first loaded table.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridListing = new GridControl();
            this.gridRecordListing = new GridView();
            this.repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            this.btnAction = new SimpleButton();
            this.btnExit = new SimpleButton();
            this.gridListing.BeginInit();
            this.gridRecordListing.BeginInit();
            base.SuspendLayout();
            this.gridListing.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridListing.Location = new Point(12, 12);
            this.gridListing.MainView = this.gridRecordListing;
            this.gridListing.Name = "gridListing";
            this.gridListing.RepositoryItems.Add(this.repositoryItemCheckEdit1);
            this.gridListing.Size = new Size(676, 556);
            this.gridListing.ViewCollection.Add(this.gridRecordListing);
            this.gridRecordListing.GridControl = this.gridListing;
            this.gridRecordListing.Name = "gridRecordListing";
            this.gridRecordListing.OptionsView.ShowGroupPanel = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.btnAction.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAction.Location = new Point(694, 34);
            this.btnAction.Name = "btnAction";
            this.btnAction.Size = new Size(75, 42);
            this.btnAction.Text = this.ActionCaption;
            this.btnAction.Visible = this.ActionCaption != null;
            this.btnAction.Click += new EventHandler(this.btnAction_Click);
            this.btnExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExit.Location = new Point(694, 97);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(75, 43);
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(781, 580);
            base.Controls.Add(this.gridListing);
            base.Controls.Add(this.btnAction);
            base.Controls.Add(this.btnExit);
            base.Name = "RecordList";
            base.Activated += new EventHandler(this.RecordList_Activated);
            this.gridListing.EndInit();
            this.gridRecordListing.EndInit();
            base.ResumeLayout(false);
        }
    }
}
