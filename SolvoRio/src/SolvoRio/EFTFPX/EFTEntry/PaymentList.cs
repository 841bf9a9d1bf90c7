/*
 * Shows payment headers in a master grid with each payment's pay items nested beneath it, and
 * edits or deletes the single payment whose tick box is set. The constructor opens two database
 * connections, checks their tables, and reports through a ref flag whether the form may be shown.
 * On Load and on each activation, both tables are reloaded into EFTDataset, linked by EFT_NO
 * through the "Level1" relation that the grid's level node names, and given an in-memory SELECT
 * column. Ticking a box unticks the previously ticked row by way of mPointer, and the action
 * button then routes to delete or edit, both of which hand the EFT number to other code through
 * the shared PaymentFields.EFT_No.
 */
namespace SolvoRio.EFTFPX.EFTEntry
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using global::EFTFPX.EFTEntry.Properties;
    using SolvoRio.EFTFPX.ApplInfo;
    using SolvoRio.ERMS.ShareTable;
    using SolvoRio.Library.DBComponents;
    using SolvoRio.Library_Resources;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Lists payment records with their pay items nested below, and edits or deletes the one row
    /// whose SELECT box is ticked.
    /// </summary>
    public class PaymentList : Form
    {
        private SimpleButton btnAction;
        private SimpleButton btnExit;
        private SimpleButton btnFind;
        private IContainer components = null;
        /// <summary>
        /// Filled by the Payment_Access loaders and passed to them by ref; Load_PaymentRecord adds
        /// the relation and the SELECT column, and the grid binds to its Payment table.
        /// </summary>
        private DataSet EFTDataset = new DataSet();
        /// <summary>
        /// Static, so every instance of this form shares one SystemDB connection object.
        /// </summary>
        public static DBMethods EFTDBConnect = new DBMethods();
        private GridColumn EFTNO;
        private GridControl gridListing;
        private GridColumn gridColumn_AccountNo;
        private GridColumn gridColumnAADate;
        private GridColumn gridColumnAARegNo;
        private GridColumn gridColumnAmount;
        private GridColumn gridColumnJobNo;
        private GridColumn gridColumnLocalTrader;
        private GridColumn gridColumnReceiver;
        private GridColumn gridColumnType;
        private GridView gridPaymentListing;
        private GridView gridPayitemListing;
        /// <summary>
        /// Stored upper-cased by the constructor; only "DELETE" selects the delete path, and any
        /// other value, including the empty default, selects edit.
        /// </summary>
        private string EntryMode = "";
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private GridColumn RECORDTYPE;
        private GridColumn Select;
        private DataSet TableDataset = new DataSet();
        /// <summary>
        /// Static like EFTDBConnect; within this class it is only opened and table-checked in the
        /// constructor.
        /// </summary>
        public static DBMethods TableDBConnect = new DBMethods();
        /// <summary>
        /// Holds the Payment table row index whose SELECT box was last ticked, so a new tick can
        /// clear it.
        /// </summary>
        public int[] mPointer = new int[1];
        private Payment_DBRoutine Payment_Access = new Payment_DBRoutine();
        private GridColumn BankCode;
        private GridColumn Amount;
        private GridColumn OpenDate;
        private GridColumn Value_date;
        /// <summary>
        /// Passed by ref to each PaymentEntry built here, which sets it; its value then decides
        /// whether that entry form is opened.
        /// </summary>
        private bool ltrue = true;

        /// <summary>
        /// Leaves EntryMode empty and opens no connection, so btnAction keeps the caption "Text",
        /// its clicks go to EditRecord, and loading relies on whatever state the static
        /// EFTDBConnect already has.
        /// </summary>
        public PaymentList()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// lTrue reports whether both databases and their tables were found; InitializeComponent
        /// runs only when every check passes, so the caller must not show the form otherwise.
        /// </summary>
        public PaymentList(string sEntryMode, ref bool lTrue)
        {
            // Upper-casing lets "delete" and "Delete" both select delete mode; a null argument
            // throws here before any connection is tried.
            this.EntryMode = sEntryMode.ToUpper();

            lTrue = true;
            string[] tableNames;
            bool bResult = EFTDBConnect.OpenDBConnection("SystemDB");
            if (!bResult)
            {
                MessageBox.Show("Fail to connect to database", "Open Connection");
                lTrue = false;
            }
            // The table check still runs after a failed connection, and a connection failure alone
            // does not stop initialization, because lTrue is only read afterwards.
            tableNames = new string[] { EFTTableName.Payment, EFTTableName.PayItem };
            bResult = EFTDBConnect.CheckDBTable(tableNames);
            if (!bResult)
            {
                lTrue = false;
            }
            else
            {
                bResult = TableDBConnect.OpenDBConnection("TableDB");
                if (!bResult)
                {
                    MessageBox.Show("Fail to connect to database", "Open Connection");
                    lTrue = false;
                }
                // This second table check is reached only when the Payment and PayItem tables were
                // found in SystemDB.
                string[] tableList ={ TableName.Bank, TableName.BankAccount };
                bResult = TableDBConnect.CheckDBTable(tableList);
                if (!bResult)
                {
                    lTrue = false;
                }
                else
                {
                    // Reset to true, so a failed TableDB connection is overridden when its table
                    // check still succeeds.
                    lTrue = true;
                    this.InitializeComponent();

                    // Caption and image are set only here, after InitializeComponent has created
                    // btnAction.
                    if (this.EntryMode == "DELETE")
                    {
                        this.btnAction.Text = "Delete";
                        this.btnAction.Image = Resources.document_delete;
                    }
                    else
                    {
                        this.btnAction.Text = "Edit";
                        this.btnAction.Image = Resources.document_edit;
                    }
                }
            }
        }

        /// <summary>
        /// Routes by the mode fixed at construction, so a single form instance only ever edits or
        /// only ever deletes.
        /// </summary>
        private void btnAction_Click(object sender, EventArgs e)
        {
            if (this.EntryMode == "DELETE")
            {
                this.DeleteRecord();
            }
            else
            {
                this.EditRecord();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Blanks the shared EFT number and then calls OpenPaymentForm, which ignores both of the
        /// arguments passed here.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            PaymentFields.EFT_No = "";
            this.OpenPaymentForm(false, true);
        }

        /// <summary>
        /// Clears the EFT number from each pay item linked to the payment before the payment row
        /// itself is deleted; an item that is no longer stored is passed over.
        /// </summary>
        private void DeleteEFTNo_PayItemRecord(DataRow dr)
        {
            // The EFT number is concatenated into the filter string, so a quote in the value would
            // change the filter.
            string filter = " EFT_NO='" + dr["EFT_NO"].ToString() + "'";
            // A payment that has no pay items yields an empty array, so the loop does nothing and
            // only the header is deleted.
            DataRow[] rows = this.EFTDataset.Tables[EFTTableName.PayItem].Select(filter);
            for (int i = 0; i < rows.Length; i++)
            {
                DataRow drw = rows[i];
                // The shared EFT number is emptied before each update, so the update call writes
                // the item unlinked.
                PaymentFields.EFT_No = "";
                this.Payment_Access.UpdatePayItem_EFTNo(EFTDBConnect, drw);
            }
        }

        /// <summary>
        /// Requires exactly one ticked payment and a Yes answer; it then unlinks the payment's
        /// items, marks the row deleted, and writes the Payment table back through EFTDBConnect.
        /// </summary>
        private void DeleteRecord()
        {
            // Only rows ticked in the SELECT column count; zero or several ticked rows fall
            // through to the prompt.
            DataRow[] rows = this.EFTDataset.Tables[EFTTableName.Payment].Select("SELECT ='true'");
            if (rows.Length == 1)
            {
                if (DialogResult.Yes == MessageBox.Show("Really want to delete the record?", "Delete Record", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // Items are unlinked first, because once the row is marked deleted its EFT_NO
                    // can no longer be read the normal way.
                    this.DeleteEFTNo_PayItemRecord(rows[0]);
                    rows[0].Delete();

                    // The deletion reaches the database only through this adapter update; if it
                    // fails, the row stays marked deleted in the dataset.
                    if (!Payment_DBRoutine.UpdateDBAdapter_Payment(ref this.EFTDataset, EFTDBConnect))
                    {
                        return;
                    }
                    // Runs only after a successful save; the stored handle is reset to 0, so the
                    // next tick on any other row clears the SELECT value of row handle 0.
                    this.mPointer[0] = 0;
                }
            }
            else
            {
                MessageBox.Show("Please select one record.", "Edit");
            }
        }

        /// <summary>
        /// Counts ticked rows the same way as DeleteRecord; with exactly one, it publishes that
        /// row's EFT_NO and opens the entry form in EDIT mode.
        /// </summary>
        private void EditRecord()
        {
            string tag = "";
            DataRow[] rows = this.EFTDataset.Tables[EFTTableName.Payment].Select("SELECT ='true'");
            if (rows.Length == 1)
            {
                // The entry form reads the record to edit from the shared PaymentFields.EFT_No, so
                // it must be set before the form is built.
                PaymentFields.EFT_No = rows[0]["EFT_NO"].ToString();
                // PaymentEntry reports through ltrue whether it could open; the form is only shown
                // when that stays true.
                Form frm = new PaymentEntry(ref this.ltrue, "EDIT");
                if (this.ltrue)
                {
                    // The tag joins a fixed prefix with the EFT number, so a payment numbered X
                    // gets the tag "Edit EFT No = X".
                    tag = "Edit EFT No = " + PaymentFields.EFT_No;
                    FormTools.OpenSecondForm(ref frm, tag, this);
                }
            }
            else
            {
                MessageBox.Show("Please select one record.", "Edit");
            }
        }

        /// <summary>
        /// Reloading on every activation brings the list back up to date when this form regains
        /// focus, for example after another form it opened is closed.
        /// </summary>
        private void frmPaymentList_Activated(object sender, EventArgs e)
        {
            this.Load_PaymentRecord();
        }

        private void frmPaymentList_Load(object sender, EventArgs e)
        {
            this.Load_PaymentRecord();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A mouse press on the grid records the EFT number of the row under the pointer in the
        /// shared PaymentFields, before any button is used.
        /// </summary>
        private void gridListing_MouseDown(object sender, MouseEventArgs e)
        {
            // Row handles below zero mean the click landed outside a data row, such as a header or
            // the auto filter row, so the shared EFT number is cleared.
            GridHitInfo info = this.gridPaymentListing.CalcHitInfo(new Point(e.X, e.Y));
            ColumnView mgridView = (ColumnView)this.gridListing.MainView;
            if (info.RowHandle <= -1)
            {
                PaymentFields.EFT_No = "";
            }
            else
            {
                // A null EFT_NO cell would throw here; a DBNull value becomes an empty string
                // through ToString.
                PaymentFields.EFT_No = mgridView.GetRowCellValue(info.RowHandle, "EFT_NO").ToString();
            }
        }

        /// <summary>
        /// Swaps the raw REC_TYPE code for a readable text, using only the column's Name and
        /// ignoring its caption.
        /// </summary>
        private void gridPaymentListing_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            string name = "";
            // Negative row handles belong to non-data rows such as the auto filter row, which are
            // shown unchanged.
            if (e.RowHandle >= 0)
            {
                name = e.Column.Name.ToUpper();
                if (name != "RECORDTYPE")
                {
                    return;
                }
                // Only the Record Type column is translated; the stored REC_TYPE value is
                // upper-cased before the lookup.
                e.DisplayText = SolvoRio.EFTFPX.DBFunction.GetArrayValue.ScanRecType(e.Value.ToString().ToUpper());
            }
        }

        /// <summary>
        /// Builds the master view, whose first column is the SELECT tick box, and the pay-item
        /// detail view, which is attached through a level node named "Level1". That name must equal
        /// the DataRelation added in Load_PaymentRecord, or no items appear under a payment. The
        /// designer wiring also hooks the tick box Click, grid MouseDown, display-text, Load and
        /// Activated handlers, and both views bind AMOUNT from their own table.
        /// </summary>
        private void InitializeComponent()
        {
            GridLevelNode node = new GridLevelNode();
            this.gridPayitemListing = new GridView();
            this.gridColumnType = new GridColumn();
            this.gridColumnJobNo = new GridColumn();
            this.gridColumnLocalTrader = new GridColumn();
            this.gridColumnAARegNo = new GridColumn();
            this.gridColumnAADate = new GridColumn();
            this.gridColumnAmount = new GridColumn();
            this.gridListing = new GridControl();
            this.gridPaymentListing = new GridView();
            this.Select = new GridColumn();
            this.repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            this.EFTNO = new GridColumn();
            this.OpenDate = new GridColumn();
            this.RECORDTYPE = new GridColumn();
            this.Value_date = new GridColumn();
            this.BankCode = new GridColumn();
            this.gridColumn_AccountNo = new GridColumn();
            this.Amount = new GridColumn();
            this.gridColumnReceiver = new GridColumn();
            this.btnExit = new SimpleButton();
            this.btnAction = new SimpleButton();
            this.btnFind = new SimpleButton();
            this.gridPayitemListing.BeginInit();
            this.gridListing.BeginInit();
            this.gridPaymentListing.BeginInit();
            this.repositoryItemCheckEdit1.BeginInit();
            base.SuspendLayout();
            this.gridPayitemListing.Columns.AddRange(new GridColumn[] { this.gridColumnType, this.gridColumnJobNo, this.gridColumnLocalTrader, this.gridColumnAARegNo, this.gridColumnAADate, this.gridColumnAmount });
            this.gridPayitemListing.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.gridPayitemListing.GridControl = this.gridListing;
            this.gridPayitemListing.Name = "gridPayitemListing";
            this.gridPayitemListing.OptionsBehavior.Editable = false;
            this.gridPayitemListing.OptionsView.ShowGroupPanel = false;
            this.gridPayitemListing.ShowButtonMode = ShowButtonModeEnum.ShowForFocusedRow;
            this.gridPayitemListing.ViewCaption = "SMK Declaration";
            this.gridColumnType.Caption = "Type";
            this.gridColumnType.FieldName = "TYPE";
            this.gridColumnType.Name = "gridColumnType";
            this.gridColumnType.OptionsColumn.AllowFocus = false;
            this.gridColumnType.OptionsColumn.ReadOnly = true;
            this.gridColumnType.Visible = true;
            this.gridColumnType.VisibleIndex = 0;
            this.gridColumnType.Width = 53;
            this.gridColumnJobNo.Caption = "Job No";
            this.gridColumnJobNo.FieldName = "JOB_NO";
            this.gridColumnJobNo.Name = "gridColumnJobNo";
            this.gridColumnJobNo.OptionsColumn.AllowFocus = false;
            this.gridColumnJobNo.Visible = true;
            this.gridColumnJobNo.VisibleIndex = 1;
            this.gridColumnJobNo.Width = 91;
            this.gridColumnLocalTrader.Caption = "Consignee";
            this.gridColumnLocalTrader.FieldName = "CONS_NAME";
            this.gridColumnLocalTrader.Name = "gridColumnLocalTrader";
            this.gridColumnLocalTrader.OptionsColumn.AllowFocus = false;
            this.gridColumnLocalTrader.Visible = true;
            this.gridColumnLocalTrader.VisibleIndex = 2;
            this.gridColumnLocalTrader.Width = 187;
            this.gridColumnAARegNo.Caption = "AA Reg. No";
            this.gridColumnAARegNo.FieldName = "REG_NO";
            this.gridColumnAARegNo.Name = "gridColumnAARegNo";
            this.gridColumnAARegNo.OptionsColumn.AllowFocus = false;
            this.gridColumnAARegNo.Visible = true;
            this.gridColumnAARegNo.VisibleIndex = 3;
            this.gridColumnAARegNo.Width = 107;
            this.gridColumnAADate.Caption = "Reg. Date";
            this.gridColumnAADate.FieldName = "REG_DATE";
            this.gridColumnAADate.Name = "gridColumnAADate";
            this.gridColumnAADate.OptionsColumn.AllowFocus = false;
            this.gridColumnAADate.Visible = true;
            this.gridColumnAADate.VisibleIndex = 4;
            this.gridColumnAADate.Width = 107;
            this.gridColumnAmount.Caption = "Duty Amount";
            this.gridColumnAmount.DisplayFormat.FormatString = "c";
            this.gridColumnAmount.DisplayFormat.FormatType = FormatType.Numeric;
            this.gridColumnAmount.FieldName = "AMOUNT";
            this.gridColumnAmount.Name = "gridColumnAmount";
            this.gridColumnAmount.OptionsColumn.AllowFocus = false;
            this.gridColumnAmount.Visible = true;
            this.gridColumnAmount.VisibleIndex = 5;
            this.gridColumnAmount.Width = 110;
            this.gridListing.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            node.LevelTemplate = this.gridPayitemListing;
            node.RelationName = "Level1";
            this.gridListing.LevelTree.Nodes.AddRange(new GridLevelNode[] { node });
            this.gridListing.Location = new Point(12, 12);
            this.gridListing.MainView = this.gridPaymentListing;
            this.gridListing.Name = "gridListing";
            this.gridListing.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemCheckEdit1 });
            this.gridListing.Size = new Size(676, 556);
            this.gridListing.TabIndex = 5;
            this.gridListing.ViewCollection.AddRange(new BaseView[] { this.gridPaymentListing, this.gridPayitemListing });
            this.gridListing.MouseDown += new MouseEventHandler(this.gridListing_MouseDown);
            this.gridPaymentListing.Columns.AddRange(new GridColumn[] { this.Select, this.EFTNO, this.OpenDate, this.RECORDTYPE, this.Value_date, this.BankCode, this.gridColumn_AccountNo, this.Amount, this.gridColumnReceiver });
            this.gridPaymentListing.GridControl = this.gridListing;
            this.gridPaymentListing.Name = "gridPaymentListing";
            this.gridPaymentListing.OptionsView.ShowAutoFilterRow = true;
            this.gridPaymentListing.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(this.gridPaymentListing_CustomColumnDisplayText);
            this.Select.Caption = "Select";
            this.Select.ColumnEdit = this.repositoryItemCheckEdit1;
            this.Select.FieldName = "SELECT";
            this.Select.Name = "Select";
            this.Select.Visible = true;
            this.Select.VisibleIndex = 0;
            this.Select.Width = 39;
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.NullStyle = StyleIndeterminate.Unchecked;
            this.repositoryItemCheckEdit1.Click += new EventHandler(this.repositoryItemCheckEdit1_Click);
            this.EFTNO.Caption = "EFT No";
            this.EFTNO.FieldName = "EFT_NO";
            this.EFTNO.Name = "EFTNO";
            this.EFTNO.OptionsColumn.AllowEdit = false;
            this.EFTNO.OptionsColumn.AllowFocus = false;
            this.EFTNO.OptionsColumn.ReadOnly = true;
            this.EFTNO.Visible = true;
            this.EFTNO.VisibleIndex = 1;
            this.EFTNO.Width = 88;
            this.OpenDate.Caption = "Open Date";
            this.OpenDate.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.OpenDate.DisplayFormat.FormatType = FormatType.DateTime;
            this.OpenDate.FieldName = "OPEN_DATE";
            this.OpenDate.Name = "OpenDate";
            this.OpenDate.OptionsColumn.AllowEdit = false;
            this.OpenDate.OptionsColumn.AllowFocus = false;
            this.OpenDate.OptionsColumn.ReadOnly = true;
            this.OpenDate.Visible = true;
            this.OpenDate.VisibleIndex = 2;
            this.OpenDate.Width = 69;
            this.RECORDTYPE.Caption = "Record Type";
            this.RECORDTYPE.FieldName = "REC_TYPE";
            this.RECORDTYPE.Name = "RECORDTYPE";
            this.RECORDTYPE.OptionsColumn.AllowEdit = false;
            this.RECORDTYPE.OptionsColumn.AllowFocus = false;
            this.RECORDTYPE.OptionsColumn.ReadOnly = true;
            this.RECORDTYPE.Visible = true;
            this.RECORDTYPE.VisibleIndex = 3;
            this.RECORDTYPE.Width = 66;
            this.Value_date.Caption = "Value Date";
            this.Value_date.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.Value_date.DisplayFormat.FormatType = FormatType.DateTime;
            this.Value_date.FieldName = "VALUE_DATE";
            this.Value_date.Name = "Value_date";
            this.Value_date.OptionsColumn.AllowEdit = false;
            this.Value_date.OptionsColumn.AllowFocus = false;
            this.Value_date.OptionsColumn.ReadOnly = true;
            this.Value_date.Visible = true;
            this.Value_date.VisibleIndex = 4;
            this.Value_date.Width = 72;
            this.BankCode.Caption = "Bank Code";
            this.BankCode.FieldName = "BANK";
            this.BankCode.Name = "BankCode";
            this.BankCode.OptionsColumn.AllowEdit = false;
            this.BankCode.OptionsColumn.AllowFocus = false;
            this.BankCode.OptionsColumn.ReadOnly = true;
            this.BankCode.Visible = true;
            this.BankCode.VisibleIndex = 5;
            this.BankCode.Width = 113;
            this.gridColumn_AccountNo.Caption = "Account No";
            this.gridColumn_AccountNo.FieldName = "BANK_ACCOUNT";
            this.gridColumn_AccountNo.Name = "gridColumn_AccountNo";
            this.gridColumn_AccountNo.OptionsColumn.AllowEdit = false;
            this.gridColumn_AccountNo.OptionsColumn.AllowFocus = false;
            this.gridColumn_AccountNo.Visible = true;
            this.gridColumn_AccountNo.VisibleIndex = 6;
            this.Amount.Caption = "Amount";
            this.Amount.DisplayFormat.FormatString = "c";
            this.Amount.DisplayFormat.FormatType = FormatType.Numeric;
            this.Amount.FieldName = "AMOUNT";
            this.Amount.Name = "Amount";
            this.Amount.OptionsColumn.AllowEdit = false;
            this.Amount.OptionsColumn.AllowFocus = false;
            this.Amount.OptionsColumn.ReadOnly = true;
            this.Amount.Visible = true;
            this.Amount.VisibleIndex = 7;
            this.Amount.Width = 104;
            this.gridColumnReceiver.Caption = "Receiver";
            this.gridColumnReceiver.FieldName = "RECEIVER";
            this.gridColumnReceiver.Name = "gridColumnReceiver";
            this.gridColumnReceiver.OptionsColumn.AllowEdit = false;
            this.gridColumnReceiver.OptionsColumn.AllowFocus = false;
            this.gridColumnReceiver.Visible = true;
            this.gridColumnReceiver.VisibleIndex = 8;
            this.gridColumnReceiver.Width = 104;
            this.btnExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExit.Image = Resources.exit24x24x;
            this.btnExit.Location = new Point(694, 97);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(75, 43);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.btnAction.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAction.Location = new Point(694, 34);
            this.btnAction.Name = "btnAction";
            this.btnAction.Size = new Size(75, 42);
            this.btnAction.TabIndex = 2;
            this.btnAction.Text = "Text";
            this.btnAction.Click += new EventHandler(this.btnAction_Click);
            this.btnFind.Location = new Point(354, 34);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new Size(75, 36);
            this.btnFind.TabIndex = 6;
            this.btnFind.Text = "Find";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(781, 580);
            base.Controls.Add(this.gridListing);
            base.Controls.Add(this.btnExit);
            base.Controls.Add(this.btnAction);
            base.Name = "PaymentList";
            this.Text = "EFT - Record Listing";
            base.Load += new EventHandler(this.frmPaymentList_Load);
            base.Activated += new EventHandler(this.frmPaymentList_Activated);
            this.gridPayitemListing.EndInit();
            this.gridListing.EndInit();
            this.gridPaymentListing.EndInit();
            this.repositoryItemCheckEdit1.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The pay items are loaded only after the payment headers load without error, and the grid
        /// is bound only when both have loaded.
        /// </summary>
        private void Load_PaymentRecord()
        {
            if (this.LoadEFTTable_Payment())
            {
                if (this.LoadEFTTable_PayItem())
                {
                    // The relation name must match the "Level1" level node in the grid for pay
                    // items to appear beneath each payment; it is added once because Load can run
                    // again on the same dataset.
                    if (!this.EFTDataset.Relations.Contains("Level1"))
                    {
                        DataColumn[] parentColumns = new DataColumn[1];
                        parentColumns[0] = this.EFTDataset.Tables[EFTTableName.Payment].Columns["EFT_NO"];
                        DataColumn[] childColumns = new DataColumn[1];
                        childColumns[0] = this.EFTDataset.Tables[EFTTableName.PayItem].Columns["EFT_NO"];
                        // Constraints are turned off, so pay items whose EFT_NO matches no payment
                        // still load.
                        this.EFTDataset.Relations.Add("Level1", parentColumns, childColumns, false);
                    }
                    if (!this.EFTDataset.Tables[EFTTableName.Payment].Columns.Contains("SELECT"))
                    {
                        // SELECT exists only in memory to back the tick box; it is added once
                        // because adding an existing column would throw.
                        this.EFTDataset.Tables[EFTTableName.Payment].Columns.Add("SELECT", typeof(bool));
                    }
                    this.gridListing.DataSource = this.EFTDataset.Tables[EFTTableName.Payment];
                    // Resets the stored tick position to row handle 0 after each reload, because
                    // handles from the previous binding no longer apply.
                    this.mPointer[0] = 0;

                }
            }
        }

        /// <summary>
        /// Any exception from the loader is shown with its source and turned into false, so
        /// Load_PaymentRecord skips binding without the error reaching the caller.
        /// </summary>
        private bool LoadEFTTable_Payment()
        {
            bool flag = false;
            try
            {
                flag = this.Payment_Access.LoadTableRecord_PaymentHeader(ref this.EFTDataset, EFTDBConnect);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Source + "\n" + exception.Message, "Load Payment Table");
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Same pattern as LoadEFTTable_Payment, but for the PayItem table and with its own message
        /// box title.
        /// </summary>
        private bool LoadEFTTable_PayItem()
        {
            bool flag = false;
            try
            {
                flag = this.Payment_Access.LoadTableRecord_PaymentItem(ref this.EFTDataset, EFTDBConnect);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Source + "\n" + exception.Message, "Load PayItem Table");
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// lView and bNew are not read; the entry form always opens in EDIT mode with whatever
        /// PaymentFields.EFT_No currently holds.
        /// </summary>
        public bool OpenPaymentForm(bool lView, bool bNew)
        {
            bool flag = false;
            try
            {
                // PaymentEntry may set ltrue to false during construction; the method then returns
                // false without showing anything.
                Form frm = new PaymentEntry(ref this.ltrue, "EDIT");
                if (!this.ltrue)
                {
                    flag = false;
                    return flag;
                }
                FormTools.OpenSecondForm(ref frm, "", this);
                flag = true;
            }
            catch (Exception exception)
            {
                // Any exception is shown with "OpenPaymentForm" appended straight to the message,
                // and the method returns false.
                MessageBox.Show(exception.Source + "\n" + exception.Message + "OpenPaymentForm");
                flag = false;
            }
            return flag;
        }

        private void repositoryItemCheckEdit1_Click(object sender, EventArgs e)
        {
            // Keeps a single tick: when a different row's box is clicked, the previously ticked
            // row is unticked.
            int focusedRowHandle = this.gridPaymentListing.FocusedRowHandle;
            if (this.mPointer.Length <= 0)
            {
                this.mPointer[0] = focusedRowHandle;
            }
            else if (this.mPointer[0] >= 0)
            {
                // Example: with row 3 ticked, the stored handle is 3; ticking row 5 sets row 3's
                // SELECT to false and stores 5, while clicking row 3 again changes nothing here.
                if (this.mPointer[0] != focusedRowHandle)
                {
                    // The grid row handle is turned into its row through the grid, so it holds
                    // while the grid is sorted or filtered.
                    DataRow dr = this.gridPaymentListing.GetDataRow(this.mPointer[0]);
                    dr["SELECT"] = false;
                    this.mPointer[0] = focusedRowHandle;
                }
            }
        }
    }
}
