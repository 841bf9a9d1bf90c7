/*
 * TableDB gives the bank, account, receiver and company tables, and SystemDB gives the payment
 * headers and pay items, each into its own DataSet. The form is then filled from the chosen
 * payment, or given the next free EFT number. A SELECT column added to the pay item table holds
 * the ticks, and both the amount shown and the amount saved are worked out from it. Saving writes
 * the payment row first. It then updates pay items with PaymentFields.EFT_No set to this payment's
 * number for the ticked ones, and emptied for the ones that were untied from it.
 */
namespace SolvoRio.EFTFPX.EFTEntry
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using SolvoRio.EFTFPX.ApplInfo;
    using SolvoRio.EFTFPX.DBFunction;
    using SolvoRio.ERMS.ShareTable;
    using SolvoRio.Library.DBComponents;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Makes a payment (NEW) or changes the one PaymentFields.EFT_No names (EDIT): value date, bank,
    /// bank account, receiver, record type and the pay items it pays, ticked in the grid. The
    /// amount is the sum of the ticked items.
    /// </summary>
    public class PaymentEntry : Form
    {
        private DateTimePicker dtpValueDate;
        private ComboBox cboBank;
        private ComboBox cboBankAccount;
        private ComboBox cboReceiver;
        private ComboBox cboRecType;
        private TextBox txtAmount;
        private GridControl gridPayItem;
        private GridView gridPayItemListing;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private SimpleButton btnSave;
        private SimpleButton btnExit;
        /// <summary>
        /// Holds the SystemDB tables, the payment headers and the pay items, read and saved through
        /// EFTDBConnect.
        /// </summary>
        private DataSet EFTDataset = new DataSet();
        /// <summary>
        /// Holds the TableDB lookup tables that feed the combos and the company agent.
        /// </summary>
        private DataSet TableDataset = new DataSet();
        private DBMethods EFTDBConnect = new DBMethods();
        private DBMethods TableDBConnect = new DBMethods();
        private Payment_DBRoutine Payment_Access = new Payment_DBRoutine();
        /// <summary>
        /// Null when making a new payment, and the edited row of the Payment table in EDIT mode.
        /// </summary>
        private DataRow PaymentRow;
        private string EntryMode = "";
        /// <summary>
        /// The number shown in the title and saved. For a new payment it is seven digits with
        /// leading zeros.
        /// </summary>
        private string EFTNo = "";

        /// <summary>
        /// lTrue reports whether both databases, their tables and, in EDIT, the payment were found;
        /// the caller shows the form only then.
        /// </summary>
        public PaymentEntry(ref bool lTrue, string sEntryMode)
        {
            // Upper-casing lets "edit" or "Edit" select the EDIT path. Any other value makes a new
            // payment.
            this.EntryMode = sEntryMode.ToUpper();
            // && stops at the first failure, so TableDB is opened only after SystemDB has opened.
            lTrue = this.EFTDBConnect.OpenDBConnection("SystemDB") && this.TableDBConnect.OpenDBConnection("TableDB");
            if (!lTrue)
            {
                MessageBox.Show("Fail to connect to database", "Open Connection");
                return;
            }
            lTrue = this.EFTDBConnect.CheckDBTable(new string[] { EFTTableName.Payment, EFTTableName.PayItem }) &&
                this.TableDBConnect.CheckDBTable(new string[] { TableName.Bank, TableName.BankAccount, TableName.Receiver, TableName.Company });
            // Returning here skips InitializeComponent, so the form has no controls, and the
            // caller must not show it when lTrue is false.
            if (!lTrue)
                return;
            // The controls must exist before LoadRecords binds the combos and the grid and sets
            // their values.
            this.InitializeComponent();
            lTrue = this.LoadRecords();
        }

        private bool LoadRecords()
        {
            // The first lookup table that fails to load ends the load with false.
            foreach (string sTable in new string[] { TableName.Bank, TableName.BankAccount, TableName.Receiver, TableName.Company })
            {
                if (!this.TableDBConnect.GetTableRecords(sTable, "SELECT * FROM " + sTable, ref this.TableDataset))
                    return false;
            }
            if (!this.Payment_Access.LoadTableRecord_PaymentHeader(ref this.EFTDataset, this.EFTDBConnect) ||
                !Payment_DBRoutine.LoadPayItemRecords(ref this.EFTDataset, this.EFTDBConnect))
                return false;
            DataTable payment = this.EFTDataset.Tables[EFTTableName.Payment];
            if (this.EntryMode == "EDIT")
            {
                // Single quotes are doubled so that a quote inside the number cannot break the
                // filter expression.
                DataRow[] rows = payment.Select("EFT_NO = '" + PaymentFields.EFT_No.Trim().Replace("'", "''") + "'");
                if (rows.Length == 0)
                {
                    MessageBox.Show("EFT No " + PaymentFields.EFT_No + " is not found.", "Edit Payment");
                    return false;
                }
                this.PaymentRow = rows[0];
                this.EFTNo = this.PaymentRow["EFT_NO"].ToString().Trim();
            }
            else
            {
                object oLast = payment.Compute("MAX(EFT_NO)", "");
                // MAX works on the stored text, so "0000041" gives 41, plus one gives 42, and the
                // result is "0000042". An empty table gives DBNull, so the first number is
                // "0000001".
                this.EFTNo = ((oLast == DBNull.Value ? 0 : Convert.ToInt32(oLast)) + 1).ToString("0000000");
            }
            this.Text = "EFT No " + this.EFTNo;

            // The combos are bound before the saved values are set below, because SelectedValue
            // can only pick an item that is already in the list.
            this.BindCombo(this.cboBank, TableName.Bank, "BANK_NAME", "BANK");
            this.BindCombo(this.cboReceiver, TableName.Receiver, "REC_NAME", "RECEIVER");
            // The items stay the codes "D" and "A". Only their shown text goes through
            // cboRecType_Format, and Save stores the code.
            this.cboRecType.Items.AddRange(new object[] { "D", "A" });
            this.cboRecType.SelectedIndex = 0;

            DataTable items = this.EFTDataset.Tables[EFTTableName.PayItem];
            items.Columns.Add("SELECT", typeof(bool));
            // Only unassigned items and this payment's own items appear. Items already on another
            // payment are hidden, so they cannot be ticked twice.
            items.DefaultView.RowFilter = "EFT_NO IS NULL OR EFT_NO = '' OR EFT_NO = '" + this.EFTNo + "'";
            if (this.PaymentRow != null)
            {
                // Items already on this payment start out ticked, so the amount and a later save
                // keep them.
                foreach (DataRow dr in items.Select("EFT_NO = '" + this.EFTNo + "'"))
                    dr["SELECT"] = true;
                this.dtpValueDate.Value = Convert.ToDateTime(this.PaymentRow["VALUE_DATE"]);
                // Picking the bank runs cboBank_SelectedIndexChanged, which rebinds the account
                // list. That is why the account is set only after the bank.
                this.cboBank.SelectedValue = this.PaymentRow["BANK"].ToString().Trim();
                this.cboBankAccount.SelectedValue = this.PaymentRow["BANK_ACCOUNT"].ToString().Trim();
                this.cboReceiver.SelectedValue = this.PaymentRow["RECEIVER"].ToString().Trim();
                // The receiver is locked when editing. Save also writes RECEIVER only for a new
                // row.
                this.cboReceiver.Enabled = false;
                this.cboRecType.SelectedItem = this.PaymentRow["REC_TYPE"].ToString().Trim().ToUpper();
            }
            // Binding the DefaultView applies the row filter above. Binding the table itself would
            // show every pay item.
            this.gridPayItem.DataSource = items.DefaultView;
            this.ShowAmount();
            return true;
        }

        private void BindCombo(ComboBox cbo, string sTable, string sDisplay, string sValue)
        {
            cbo.DisplayMember = sDisplay;
            cbo.ValueMember = sValue;
            cbo.DataSource = this.TableDataset.Tables[sTable];
            // Starts with nothing selected, so Save asks for a choice. For the bank combo, this
            // also rebinds the account list with an empty bank filter.
            cbo.SelectedIndex = -1;
        }

        private decimal TickedAmount()
        {
            // Sums ticked rows across the whole pay item table. Rows whose SELECT is null do not
            // match. Ticks on 1200.50 and 300 give 1500.50. No ticks gives DBNull, which becomes
            // 0.
            object oSum = this.EFTDataset.Tables[EFTTableName.PayItem].Compute("SUM(AMOUNT)", "SELECT = true");
            return oSum == DBNull.Value ? 0M : Convert.ToDecimal(oSum);
        }

        private void ShowAmount()
        {
            // For example, 1500.5 is shown as "1,500.50".
            this.txtAmount.Text = this.TickedAmount().ToString("#,##0.00");
        }

        private void cboBank_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new view is made on each change, so the account list holds only accounts whose
            // BANK equals the chosen bank. Replacing the DataSource resets the account choice.
            DataView accounts = new DataView(this.TableDataset.Tables[TableName.BankAccount]);
            accounts.RowFilter = "BANK = '" + Convert.ToString(this.cboBank.SelectedValue).Replace("'", "''") + "'";
            this.cboBankAccount.DisplayMember = "BANK_ACCOUNT";
            this.cboBankAccount.ValueMember = "BANK_ACCOUNT";
            this.cboBankAccount.DataSource = accounts;
        }

        private void cboRecType_Format(object sender, ListControlConvertEventArgs e)
        {
            // Only the shown text changes, from GetArrayValue.ScanRecType. SelectedItem stays the
            // stored code.
            e.Value = GetArrayValue.ScanRecType(e.ListItem.ToString());
        }

        private void repositoryItemCheckEdit1_Click(object sender, EventArgs e)
        {
            // Recomputes the total after each tick click.
            this.ShowAmount();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DataRow[] ticked = this.EFTDataset.Tables[EFTTableName.PayItem].Select("SELECT = true");
            // Checks run in order and the first gap is named. With a bank but no account chosen,
            // the message is "Please select the bank account."
            string sMissing = this.cboBank.SelectedValue == null ? "the bank"
                : this.cboBankAccount.SelectedValue == null ? "the bank account"
                : this.cboReceiver.SelectedValue == null ? "the receiver"
                : ticked.Length == 0 ? "one or more pay items" : "";
            if (sMissing != "")
            {
                MessageBox.Show("Please select " + sMissing + ".", "Save Payment");
                return;
            }
            DataTable payment = this.EFTDataset.Tables[EFTTableName.Payment];
            // An edit changes the loaded row in place. A new payment gets a fresh row that is
            // added only after every column is set.
            DataRow dr = this.PaymentRow ?? payment.NewRow();
            if (this.PaymentRow == null)
            {
                dr["EFT_NO"] = this.EFTNo;
                dr["OPEN_DATE"] = DateTime.Today;
                dr["SEND_CTRL"] = false;
                DataRowCollection companies = this.TableDataset.Tables[TableName.Company].Rows;
                // The agent comes from the first company row, or is empty when there is no
                // company.
                dr["F_AGENT"] = companies.Count > 0 ? companies[0]["F_AGENT"] : "";
                dr["RECEIVER"] = this.cboReceiver.SelectedValue;
            }
            dr["VALUE_DATE"] = this.dtpValueDate.Value.Date;
            dr["BANK"] = this.cboBank.SelectedValue;
            dr["BANK_ACCOUNT"] = this.cboBankAccount.SelectedValue;
            dr["REC_TYPE"] = this.cboRecType.SelectedItem;
            // The amount is recomputed from the ticks at save time, not read from the text box.
            dr["AMOUNT"] = this.TickedAmount();
            if (this.PaymentRow == null)
                payment.Rows.Add(dr);
            // If the payment cannot be saved, the pay items are left alone and the form stays
            // open.
            if (!Payment_DBRoutine.UpdateDBAdapter_Payment(ref this.EFTDataset, this.EFTDBConnect))
                return;
            // The number is set before the ticked items are updated, so each one is linked to this
            // payment.
            PaymentFields.EFT_No = this.EFTNo;
            foreach (DataRow item in ticked)
                this.Payment_Access.UpdatePayItem_EFTNo(this.EFTDBConnect, item);
            // The number is emptied before updating the items still carrying this payment's number
            // but no longer ticked, so those items are untied from it.
            PaymentFields.EFT_No = "";
            foreach (DataRow item in this.EFTDataset.Tables[EFTTableName.PayItem].Select("EFT_NO = '" + this.EFTNo + "' AND (SELECT IS NULL OR SELECT = false)"))
                this.Payment_Access.UpdatePayItem_EFTNo(this.EFTDBConnect, item);
            MessageBox.Show("EFT No " + this.EFTNo + " is saved.", "Save Payment");
            // The form closes only after both pay item passes have run.
            base.Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private Label NewLabel(string sText, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            // Labels sit at x 12 on the same y as their control at x 110. The 3-pixel drop lines
            // the text up with the control.
            label.Location = new Point(12, y + 3);
            label.Text = sText;
            base.Controls.Add(label);
            return label;
        }

        /// <summary>
        /// The grid gets seven fixed columns. Only the first, SELECT, is editable through the check
        /// editor. REG_DATE and AMOUNT get display formats, and each FieldName must match a pay
        /// item column.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtpValueDate = new DateTimePicker();
            this.cboBank = new ComboBox();
            this.cboBankAccount = new ComboBox();
            this.cboReceiver = new ComboBox();
            this.cboRecType = new ComboBox();
            this.txtAmount = new TextBox();
            this.gridPayItem = new GridControl();
            this.gridPayItemListing = new GridView();
            this.repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            this.btnSave = new SimpleButton();
            this.btnExit = new SimpleButton();
            this.gridPayItem.BeginInit();
            this.gridPayItemListing.BeginInit();
            base.SuspendLayout();
            this.NewLabel("Value Date", 12);
            this.NewLabel("Bank", 39);
            this.NewLabel("Bank Account", 66);
            this.NewLabel("Receiver", 93);
            this.NewLabel("Record Type", 120);
            this.NewLabel("Amount", 147);
            this.dtpValueDate.Format = DateTimePickerFormat.Custom;
            this.dtpValueDate.CustomFormat = "dd/MM/yyyy";
            this.dtpValueDate.Location = new Point(110, 12);
            this.dtpValueDate.Name = "dtpValueDate";
            this.cboBank.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboBank.Location = new Point(110, 39);
            this.cboBank.Name = "cboBank";
            this.cboBank.Size = new Size(240, 21);
            this.cboBank.SelectedIndexChanged += new EventHandler(this.cboBank_SelectedIndexChanged);
            this.cboBankAccount.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboBankAccount.Location = new Point(110, 66);
            this.cboBankAccount.Name = "cboBankAccount";
            this.cboBankAccount.Size = new Size(240, 21);
            this.cboReceiver.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboReceiver.Location = new Point(110, 93);
            this.cboReceiver.Name = "cboReceiver";
            this.cboReceiver.Size = new Size(240, 21);
            this.cboRecType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboRecType.FormattingEnabled = true;
            this.cboRecType.Location = new Point(110, 120);
            this.cboRecType.Name = "cboRecType";
            this.cboRecType.Size = new Size(240, 21);
            this.cboRecType.Format += new ListControlConvertEventHandler(this.cboRecType_Format);
            this.txtAmount.Location = new Point(110, 147);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.ReadOnly = true;
            this.txtAmount.Size = new Size(140, 20);
            this.txtAmount.TextAlign = HorizontalAlignment.Right;
            this.gridPayItem.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridPayItem.Location = new Point(12, 180);
            this.gridPayItem.MainView = this.gridPayItemListing;
            this.gridPayItem.Name = "gridPayItem";
            this.gridPayItem.RepositoryItems.Add(this.repositoryItemCheckEdit1);
            this.gridPayItem.Size = new Size(676, 388);
            this.gridPayItem.ViewCollection.Add(this.gridPayItemListing);
            this.gridPayItemListing.GridControl = this.gridPayItem;
            this.gridPayItemListing.Name = "gridPayItemListing";
            this.gridPayItemListing.OptionsView.ShowGroupPanel = false;
            string[,] columns = { { "SELECT", "Select" }, { "JOB_NO", "Job No" }, { "TYPE", "Type" }, { "CONS_NAME", "Consignee" },
                { "REG_NO", "AA Reg. No" }, { "REG_DATE", "Reg. Date" }, { "AMOUNT", "Duty Amount" } };
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                GridColumn column = new GridColumn();
                column.FieldName = column.Name = columns[i, 0];
                column.Caption = columns[i, 1];
                column.OptionsColumn.ReadOnly = i > 0;
                column.ColumnEdit = i == 0 ? this.repositoryItemCheckEdit1 : null;
                column.DisplayFormat.FormatString = columns[i, 0] == "REG_DATE" ? "dd/MM/yyyy" : columns[i, 0] == "AMOUNT" ? "#,##0.00" : "";
                column.Visible = true;
                column.VisibleIndex = i;
                this.gridPayItemListing.Columns.Add(column);
            }
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.Click += new EventHandler(this.repositoryItemCheckEdit1_Click);
            this.btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSave.Location = new Point(694, 34);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 42);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExit.Location = new Point(694, 97);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(75, 43);
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(781, 580);
            base.Controls.AddRange(new Control[] { this.dtpValueDate, this.cboBank, this.cboBankAccount, this.cboReceiver, this.cboRecType,
                this.txtAmount, this.gridPayItem, this.btnSave, this.btnExit });
            base.Name = "PaymentEntry";
            this.gridPayItem.EndInit();
            this.gridPayItemListing.EndInit();
            base.ResumeLayout(false);
        }
    }
}
