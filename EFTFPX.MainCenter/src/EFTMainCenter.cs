/*
 * Runs the main ribbon window of the payment program. Each ribbon or application-menu click builds
 * one child form and, when that form reports success, opens it as a tab, a left-docked window or a
 * modal dialog. Most child forms take a bool by ref that their constructor sets, and a false value
 * means nothing is shown. During construction the form reads SYSTEM_MODE from the parameter table
 * into sEFT_MODE. That value decides which ribbon buttons are visible and which sending list the
 * Submit Electronic Payment button opens. Two items hand off to outside programs: the help file
 * and the update tool.
 */
using System;
using System.Data;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Threading;

using SolvoRio.Library.DBComponents;
using SolvoRio.Library_Resources;
using SolvoRio.EFTFPX.TableCenter;
using SolvoRio.EFTFPX.Report;
using SolvoRio.ERMS.ShareTable;

using SolvoRio.EFTFPX.Digital_Sign;
using SolvoRio.StandardFormTable;
using SolvoRio.Library_Resources.StandardForm;
using SolvoRio.EFTFPX.Sending;
using SolvoRio.EFTFPX.EFTEntry;
using SolvoRio.EFTFPX.Receiving;
using SolvoRio.EFTFPX.Inquiry;
using SolvoRio.EFTFPX.DutyUpload;
using SolvoRio.EFTFPX.DB_Sync;




namespace EFTFPX.MainCenter {
    public partial class EFTMainCenter : DevExpress.XtraBars.Ribbon.RibbonForm {

        /// <summary>
        /// Thread that shows the splash screen while the duty upload list is built. A new thread is
        /// created on each click of that item and aborted once the tab is open.
        /// </summary>
        private Thread LoadingThread;

        /// <summary>
        /// Captured when the form object is created, because field initializers run before the
        /// constructor body. It is restored after the wait cursor in btnUploadAll_ItemClick.
        /// </summary>
        Cursor currentCursor = Cursor.Current;

        /// <summary>
        /// Database helper and dataset shared by Load_System_Mode and LoadEFTParaTable. The dataset
        /// is reused, so each read refills the table named TableName.EFTPara in the same object.
        /// </summary>
        private DBMethods DBConnect = new DBMethods();
        private DataSet DBDataset = new DataSet();

        /// <summary>
        /// System mode read from SYSTEM_MODE. It stays empty if the database can't be opened or the
        /// row or column is missing. An empty mode takes the non-"EFT" visibility branch and the
        /// Digital_Sending list.
        /// </summary>
        string sEFT_MODE = "";

        public EFTMainCenter() {
            InitializeComponent();
            // Must follow InitializeComponent, because Load_System_Mode sets Visibility on ribbon
            // buttons that InitializeComponent creates. The database read therefore happens before
            // the window is shown.
            Load_System_Mode();

        }

        private void btnReset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bool bSuccess = false;

            // The constructor reports through bSuccess whether it could set itself up. Only when
            // it is true is the form opened as a tab, and the later handlers follow the same
            // pattern.
            Form Form = new ResetList(ref bSuccess);
            if (bSuccess)
            {
                FormTools.OpenTabForm(this, "Reset Job", ref Form, WinFormType.Request);
            }
        }

        private void btnReceiving_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            bool bSuccess = false;

            Form Form = new Receiving(ref bSuccess);
            if (bSuccess) {
                // Unlike most list screens, the receiving form is shown modally, so this click
                // blocks until the form closes.
                Form.ShowDialog();
            }
        }

  

        private void btnResponse_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {

            bool bSuccess = false;

            Form Form = new InquiryList(ref bSuccess);
            if (bSuccess) {
                FormTools.OpenTabForm(this, "InquiryList", ref Form, WinFormType.Report);
            }

        }

        private void btnOutstanding_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            bool bSuccess = false;

            Form _frmOutsPayBy = new OutStandingList(ref bSuccess);
            if (bSuccess) {
                FormTools.OpenTabForm(this, "OutStandingList", ref _frmOutsPayBy, WinFormType.Report);
            }

        }

        private void SendingPayment_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            bool bSuccess = false;

            // Trim ignores padding in the stored value. For example, "EFTFPX " opens the Sending
            // namespace list, while "EFT" or an empty mode opens the Digital_Sending list. Both
            // tabs carry the same title.
            if (sEFT_MODE.Trim() == "EFTFPX") {
                Form myForm = new SolvoRio.EFTFPX.Sending.SendingList(ref bSuccess);
                if (bSuccess) {
                    FormTools.OpenTabForm(this, "Sending Payments", ref myForm);
                }
            } else {
                Form myForm = new SolvoRio.EFTFPX.Digital_Sending.SendingList(ref bSuccess);
                if (bSuccess) {
                    FormTools.OpenTabForm(this, "Sending Payments", ref myForm);
                }

            }
        }
        
        private void EditPayment_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            bool bSuccess = false;

            // The same list form serves edit and delete. The mode string ("EDIT" or "DELETE") and
            // the tab title are the only differences from DeletePayment_ItemClick.
            Form Form = new PaymentList("EDIT", ref bSuccess);
            if (bSuccess) {
                FormTools.OpenTabForm(this, "Edit Payment Records", ref Form, WinFormType.Report);
            }


        }

        private void DeletePayment_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            bool bSuccess = false;


            Form Form = new PaymentList("DELETE", ref bSuccess);
            if (bSuccess) {
                FormTools.OpenTabForm(this, "Delete Payment Records", ref Form, WinFormType.Report);
            }

        }

        private void NewPayment_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {

            bool bSuccess = false;

            // Here bSuccess comes first and the mode string second, the reverse of PaymentList.
            Form Form = new PaymentEntry(ref bSuccess, "NEW");
            if (bSuccess) {
                FormTools.OpenTabForm(this, "Make Payment", ref Form);
            }

        }

        private void btnPayInst_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            bool bSuccess = false;

            Form Form = new Payment_Instruction(ref bSuccess);
            if (bSuccess) {
                // The four report items call OpenTabForm without a window type. List screens such
                // as InquiryList and OutStandingList pass WinFormType.Report explicitly.
                FormTools.OpenTabForm(this, "Payment Instruction Report", ref Form);
            }

        }

        private void btnDutyPayment_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            bool bSuccess = false;

            Form Form = new Payment_By_Bank(ref bSuccess);
            if (bSuccess) {
                FormTools.OpenTabForm(this, "Duty Payment Report", ref Form);
            }
        }

        private void btnElecPayment_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            bool bSuccess = false;

           Form Form = new Electronic_Payment(ref bSuccess);
            if (bSuccess) {
                FormTools.OpenTabForm(this, "Electronic Payment Report", ref Form);
            }
        }

        private void barButton_DigitalSign_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            bool bSuccess = false;

            Form Form = new Record_List(ref bSuccess);
            if (bSuccess) {
                FormTools.OpenTabForm(this, "Digital Sign", ref Form);
            }

        }

     

        private void ReloadDuty_MenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            bool bSuccess = false;

            Form Form = new SolvoRio.EFTFPX.DutyUpload.Reload_Duty(ref bSuccess);
            if (bSuccess) {
                FormTools.OpenTabForm(this, "Reload Duty", ref Form);
            }
        }

        private void btnUploadK1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {

            bool bSuccess = false;

            // Wired to the "Job Pending Duty (00, 10, Error)" menu item.
            Form Form = new Upload10List(ref bSuccess, "NEW");
            if (bSuccess) {
                FormTools.OpenTabForm(this, "Upload Status 10 ", ref Form);
            }

        }

        private void btnUploadAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            bool bSuccess = false;

            // The splash runs its own modal loop on a separate thread. This keeps it on screen
            // while this thread is busy in the DutyUploadList constructor and OpenTabForm.
            LoadingThread = new Thread(DoSplash);
            LoadingThread.Start();
            Cursor.Current = Cursors.WaitCursor;

            Form Form = new DutyUploadList(ref bSuccess, "NEW");
            if (bSuccess) {
                FormTools.OpenTabForm(this, "Upload Approve Duty", ref Form);
            }
            // The cursor is restored and the splash thread ended whether or not bSuccess was true.
            Cursor.Current = currentCursor;
            LoadingThread.Abort();

        }


        private void btnAdvPayReport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            bool bSuccess = false;

            Form Form = new Advance_Payment(ref bSuccess);
            if (bSuccess) {
                FormTools.OpenTabForm(this, "Advance Duty Report", ref Form);
            }

        }

        private void btnReceiver_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            
            // Starts true, unlike the other handlers. The ReceiverModule constructor can still set
            // it false through the ref argument.
            bool bSuccess = true;

            Form thisForm = new ReceiverModule(ref bSuccess);
            if (bSuccess) {
                // Table screens (receiver, bank code, bank account) open through OpenWinFormOnLeft
                // rather than as tabs.
                FormTools.OpenWinFormOnLeft(this, "frmReceiver", ref thisForm);
            } 

        }

        private void btnBank_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {

            bool bSuccess = false;

            Form ChildForm = new BankInfo(ref bSuccess);
            if (bSuccess) {
                FormTools.OpenWinFormOnLeft(this, "Bank Info", ref ChildForm);
                
            }

        }


        private void BankAccount_MenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            bool bSuccess = false;

            Form ChildForm = new BankAccount(ref bSuccess);
            if (bSuccess) {
                FormTools.OpenWinFormOnLeft(this, "Bank Account", ref ChildForm);

            }
        }

        private void EFTSerialNo_MenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            bool bSuccess = false;

            // The "EFT Serial No" menu item opens the product activation form as a modal dialog.
            Form ChildForm = new ProductActivation(ref bSuccess);
            if (bSuccess) {
                ChildForm.ShowDialog();
            }
        }

 

        private void CDS_MenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            bool bSuccess = false;

            // Passes "EFTFPX", the same id that frmMain_Load stores in GlobalParameter.ApplID.
            Form ChildForm = new CargoDeclareSetting(ref bSuccess, "EFTFPX");
            if (bSuccess) {
                ChildForm.ShowDialog();
            }


        }

        private void BizLink_MenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            bool bSuccess = false;

            Form ChildForm = new Bizlink(ref bSuccess);
            if (bSuccess) {
                ChildForm.ShowDialog();
            }
        }

        private void btnProfile_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            bool bSuccess = false;

            Form ChildForm = new CompanyProfile(ref bSuccess);
            if (bSuccess) {
                ChildForm.ShowDialog();
            }
            
        }

        private void ApplSetting_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            
            // There is no success flag, so the settings form is always built and shown modally.
            Form ChildForm = new EFTPara();
            ChildForm.ShowDialog();
            
        }
        private void btnBrowser_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // frmBrowser takes no argument and this flag is never changed, so the browser tab
            // always opens.
            bool bSuccess = true;

            Form ChildForm = new frmBrowser();
            if (bSuccess) {
                FormTools.OpenTabForm(this, "Web Site", ref ChildForm);

            }
        }

        private void CloseApplication_MenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            // Handler for the application menu's Exit Application item, which closes this form.
            this.Close();

        }
        /// <summary>
        /// Static so it can serve as the thread entry point. ShowDialog keeps the thread running
        /// until the splash closes or the thread is aborted.
        /// </summary>
        public static void DoSplash() {
            SplashScreen ThreadForm = new SplashScreen();
            ThreadForm.ShowDialog();
        }
        
        private void Help_MenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            try {

                // The help file is looked up in the program's base directory, not the current
                // working directory.
                string sFileName = AppDomain.CurrentDomain.BaseDirectory + "EFT_UG.chm";
                if (!File.Exists(sFileName)) {
                    MessageBox.Show("Cannot file the help file in", "Help File",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                System.Diagnostics.Process objHelp = new System.Diagnostics.Process();
                objHelp.StartInfo.FileName = sFileName;
                objHelp.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                objHelp.StartInfo.CreateNoWindow = true;
                // The .chm file itself is started as the process. Any exception from the check or
                // the start is caught and dropped, so a failed launch shows nothing.
                objHelp.Start();

            } catch (Exception) {

            }
        }

        private void Load_System_Mode() {
            string s;

            // If the SystemDB connection doesn't open, the whole block is skipped. The mode then
            // stays empty and the three buttons keep the visibility set in InitializeComponent.
            if (DBConnect.OpenDBConnection("SystemDB")) {
                s = string.Format("Select * from {0}", TableName.EFTPara);
                if (DBConnect.GetTableRecords(TableName.EFTPara,s,ref DBDataset)) {
                    // Only the first row of the parameter table is read. If the column is missing
                    // or the table holds no rows, the mode stays empty.
                    if (DBDataset.Tables[TableName.EFTPara].Columns.Contains("SYSTEM_MODE") &&
                        DBDataset.Tables[TableName.EFTPara].Rows.Count > 0) {
                        sEFT_MODE = DBDataset.Tables[TableName.EFTPara].Rows[0]["SYSTEM_MODE"].ToString();
                    }
                }

                // For example, mode "EFT" hides the FSPG Approval browser button and shows Digital
                // Sign and Submit Message. Any other value, including empty or "EFTFPX", does the
                // opposite.
                if (sEFT_MODE.Trim() == "EFT") {
                    btnBrowser.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    barButton_DigitalSign.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    butSubmitMessage.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                } else {
                    btnBrowser.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    barButton_DigitalSign.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    butSubmitMessage.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }


        }

        /// <summary>
        /// Refills DBDataset with the parameter table over the DBConnect connection and returns
        /// true on success. A failed read or an exception shows a message box and returns false.
        /// </summary>
        private bool LoadEFTParaTable() {
            bool bReturn = false;

            try {
                string s = string.Format("Select * from {0}", TableName.EFTPara);
                if (!DBConnect.GetTableRecords(TableName.EFTPara, s, ref DBDataset)) {
                    MessageBox.Show("Fail to get EFT Table Records... Please Check !");
                    bReturn = false;
                } else {
                    bReturn = true;
                }
            } catch (Exception es) {
                MessageBox.Show(es.Source + "\n" + es.Message, "LoadTable",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                bReturn = false;
            }
            return bReturn;
        }

 
        private void barButtonItem_UpdateManager_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The user is asked first because this form closes right after the updater starts.
            DialogResult dialogResult = MessageBox.Show("This requires to close the application.Do you want to continue?", "Update Manager", MessageBoxButtons.YesNo);
            if(dialogResult == DialogResult.Yes)
            {
                System.Diagnostics.Process objSetup = new System.Diagnostics.Process();
                objSetup.StartInfo.FileName = Path.Combine(Application.StartupPath, "RAUpdate_MainShell.exe");
                // The updater is taken from the startup folder and gets the application id
                // "EFTFPX" as its only argument.
                objSetup.StartInfo.Arguments = "EFTFPX";
                objSetup.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                objSetup.StartInfo.CreateNoWindow = true;
                objSetup.Start();

                //close the application
                this.Close();
            }
        }

        private void butData_Sync_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Shown modally with no success check.
            Form ChildForm = new Database_Sync();
            ChildForm.ShowDialog();
        }

        private void butSubmitMessage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bool bSuccess = false;

            // A third SendingList, from the Consignee_Sending namespace. Load_System_Mode makes
            // its button visible only when the mode is "EFT".
            Form Form = new SolvoRio.EFTFPX.Consignee_Sending.SendingList(ref bSuccess);
            if (bSuccess)
            {
                FormTools.OpenTabForm(this, "Sending Message", ref Form);
            }
        }
    }
}
