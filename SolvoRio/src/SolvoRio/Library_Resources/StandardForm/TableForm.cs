/*
 * Loads one table of a named database into TableDataset, binds its default view to an editable
 * grid with a new item row, and writes the grid's changes back on Save. OpenTable does all the
 * loading at construction and stops at the first failure. The controls are built only after the
 * connection and table checks pass. Save passes the DataSet and the DBTable name kept in fields to
 * UpdateTableRecords, so deletes and edits stay in memory until then.
 */
namespace SolvoRio.Library_Resources.StandardForm
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using SolvoRio.Library.DBComponents;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Edits one whole table: new rows at the bottom, Delete, Save and Exit. Given an application
    /// id, it shows only that APPL_ID's rows, gives new rows that id and does not let it be changed.
    /// </summary>
    public class TableForm : Form
    {
        private SimpleButton btnDelete;
        private SimpleButton btnSave;
        private SimpleButton btnExit;
        private GridControl gridTable;
        private GridView gridTableView;
        private DBMethods DBConnect = new DBMethods();
        private DataSet TableDataset = new DataSet();
        private string DBTable = "";

        /// <summary>
        /// lTrue reports whether the database and the table were found; the caller shows the form
        /// only then.
        /// </summary>
        public TableForm(ref bool lTrue, string sDBName, string sTable, string sApplID = null)
        {
            lTrue = this.OpenTable(sDBName, sTable, sApplID);
        }

        public TableForm(string sDBName, string sTable)
        {
            // The result of OpenTable is dropped, so a caller cannot tell from here whether the
            // table loaded.
            this.OpenTable(sDBName, sTable, null);
        }

        private bool OpenTable(string sDBName, string sTable, string sApplID)
        {
            this.DBTable = sTable;
            // Only a failed connection gets a message from this method; the later failures return
            // false without one.
            if (!this.DBConnect.OpenDBConnection(sDBName))
            {
                MessageBox.Show("Fail to connect to database", "Open Connection");
                return false;
            }
            if (!this.DBConnect.CheckDBTable(new string[] { sTable }))
                return false;
            this.InitializeComponent();
            this.Text = sTable;
            if (!this.DBConnect.GetTableRecords(sTable, "SELECT * FROM " + sTable, ref this.TableDataset))
                return false;
            DataView view = this.TableDataset.Tables[sTable].DefaultView;
            if (sApplID != null)
            {
                // Doubled single quotes keep the id inside one filter literal: O'B becomes APPL_ID
                // = 'O''B'.
                view.RowFilter = "APPL_ID = '" + sApplID.Replace("'", "''") + "'";
                // New grid rows get the id by default, so they pass the filter and stay visible.
                this.TableDataset.Tables[sTable].Columns["APPL_ID"].DefaultValue = sApplID;
                this.TableDataset.Tables[sTable].Columns["APPL_ID"].ReadOnly = true;
            }
            this.gridTable.DataSource = view;
            return true;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.gridTableView.DeleteRow(this.gridTableView.FocusedRowHandle);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Posting the focused row first moves values that are still being edited into
            // TableDataset before the DataSet is sent.
            this.gridTableView.UpdateCurrentRow();
            if (this.DBConnect.UpdateTableRecords(this.DBTable, ref this.TableDataset))
                MessageBox.Show("The records are saved.", this.Text);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            this.gridTable = new GridControl();
            this.gridTableView = new GridView();
            this.btnDelete = new SimpleButton();
            this.btnSave = new SimpleButton();
            this.btnExit = new SimpleButton();
            this.gridTable.BeginInit();
            this.gridTableView.BeginInit();
            base.SuspendLayout();
            this.gridTable.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridTable.Location = new Point(12, 12);
            this.gridTable.MainView = this.gridTableView;
            this.gridTable.Name = "gridTable";
            this.gridTable.Size = new Size(476, 406);
            this.gridTable.ViewCollection.Add(this.gridTableView);
            this.gridTableView.GridControl = this.gridTable;
            this.gridTableView.Name = "gridTableView";
            this.gridTableView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            this.gridTableView.OptionsView.ShowGroupPanel = false;
            this.btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDelete.Location = new Point(494, 12);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(75, 36);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSave.Location = new Point(494, 54);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 36);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExit.Location = new Point(494, 96);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(75, 36);
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(581, 430);
            base.Controls.Add(this.gridTable);
            base.Controls.Add(this.btnDelete);
            base.Controls.Add(this.btnSave);
            base.Controls.Add(this.btnExit);
            base.Name = "TableForm";
            this.gridTable.EndInit();
            this.gridTableView.EndInit();
            base.ResumeLayout(false);
        }
    }
}
