namespace EFTFPX.MainCenter {
    partial class EFTMainCenter {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EFTMainCenter));
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.applicationMenu1 = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.btnProfile = new DevExpress.XtraBars.BarButtonItem();
            this.EFTSerialNo_MenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.ApplSetting = new DevExpress.XtraBars.BarButtonItem();
            this.BizLink_MenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.CDS_MenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.Help_MenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.CloseApplication_MenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.NewPayment_MenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.SendingPayment = new DevExpress.XtraBars.BarButtonItem();
            this.btnReceiving = new DevExpress.XtraBars.BarButtonItem();
            this.btnResponse = new DevExpress.XtraBars.BarButtonItem();
            this.btnOutstanding = new DevExpress.XtraBars.BarButtonItem();
            this.btnReceiver = new DevExpress.XtraBars.BarButtonItem();
            this.btnBank = new DevExpress.XtraBars.BarButtonItem();
            this.btnUpload = new DevExpress.XtraBars.BarButtonItem();
            this.btnRetrieve = new DevExpress.XtraBars.BarSubItem();
            this.btnUpload_CDSDuty = new DevExpress.XtraBars.BarButtonItem();
            this.Upload10Code_MenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.ReloadDuty_MenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.btnUploadK9 = new DevExpress.XtraBars.BarButtonItem();
            this.btnAdvPayReport = new DevExpress.XtraBars.BarButtonItem();
            this.btnDutyPayment = new DevExpress.XtraBars.BarButtonItem();
            this.btnElecPayment = new DevExpress.XtraBars.BarButtonItem();
            this.btnPayInst = new DevExpress.XtraBars.BarButtonItem();
            this.EditPayment = new DevExpress.XtraBars.BarButtonItem();
            this.DeletePayment = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.btnBrowser = new DevExpress.XtraBars.BarButtonItem();
            this.BankAccount_MenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.Bank_MenuItem = new DevExpress.XtraBars.BarSubItem();
            this.Skin_MenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButton_DigitalSign = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_UpdateManager = new DevExpress.XtraBars.BarButtonItem();
            this.btnReset = new DevExpress.XtraBars.BarButtonItem();
            this.butData_Sync = new DevExpress.XtraBars.BarButtonItem();
            this.butSubmitMessage = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbon_Maintenance = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPage_SystemUpdate = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.xtraTabbedMdiManager1 = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager(this.components);
            this.ribbonPageGroup8 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.btnSignature = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ApplicationButtonDropDownControl = this.applicationMenu1;
            this.ribbonControl1.ApplicationIcon = global::EFTFPX.MainCenter.Properties.Resources.money;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.NewPayment_MenuItem,
            this.SendingPayment,
            this.btnReceiving,
            this.btnResponse,
            this.btnOutstanding,
            this.btnReceiver,
            this.btnBank,
            this.btnUpload,
            this.btnRetrieve,
            this.btnUpload_CDSDuty,
            this.Upload10Code_MenuItem,
            this.ReloadDuty_MenuItem,
            this.btnUploadK9,
            this.btnAdvPayReport,
            this.btnDutyPayment,
            this.btnElecPayment,
            this.btnPayInst,
            this.EditPayment,
            this.DeletePayment,
            this.btnProfile,
            this.barSubItem1,
            this.ApplSetting,
            this.btnBrowser,
            this.BankAccount_MenuItem,
            this.CloseApplication_MenuItem,
            this.barButtonItem2,
            this.Help_MenuItem,
            this.barButtonItem4,
            this.BizLink_MenuItem,
            this.CDS_MenuItem,
            this.EFTSerialNo_MenuItem,
            this.Bank_MenuItem,
            this.Skin_MenuItem,
            this.barButton_DigitalSign,
            this.barButtonItem_UpdateManager,
            this.btnReset,
            this.butData_Sync,
            this.butSubmitMessage});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 54;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1,
            this.ribbon_Maintenance});
            this.ribbonControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit1});
            this.ribbonControl1.SelectedPage = this.ribbonPage1;
            this.ribbonControl1.Size = new System.Drawing.Size(1061, 143);
            this.ribbonControl1.StatusBar = this.ribbonStatusBar1;
            this.ribbonControl1.Toolbar.ItemLinks.Add(this.Skin_MenuItem);
            // 
            // applicationMenu1
            // 
            this.applicationMenu1.BottomPaneControlContainer = null;
            this.applicationMenu1.ItemLinks.Add(this.btnProfile, true);
            this.applicationMenu1.ItemLinks.Add(this.EFTSerialNo_MenuItem);
            this.applicationMenu1.ItemLinks.Add(this.ApplSetting, true);
            this.applicationMenu1.ItemLinks.Add(this.BizLink_MenuItem);
            this.applicationMenu1.ItemLinks.Add(this.CDS_MenuItem);
            this.applicationMenu1.ItemLinks.Add(this.barButtonItem2, true);
            this.applicationMenu1.ItemLinks.Add(this.Help_MenuItem);
            this.applicationMenu1.ItemLinks.Add(this.CloseApplication_MenuItem, true);
            this.applicationMenu1.Name = "applicationMenu1";
            this.applicationMenu1.Ribbon = this.ribbonControl1;
            this.applicationMenu1.RightPaneControlContainer = null;
            // 
            // btnProfile
            // 
            this.btnProfile.Caption = "Company Profile";
            this.btnProfile.Glyph = global::EFTFPX.MainCenter.Properties.Resources._38;
            this.btnProfile.Id = 24;
            this.btnProfile.Name = "btnProfile";
            this.btnProfile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnProfile_ItemClick);
            // 
            // EFTSerialNo_MenuItem
            // 
            this.EFTSerialNo_MenuItem.Caption = "EFT Serial No";
            this.EFTSerialNo_MenuItem.Glyph = global::EFTFPX.MainCenter.Properties.Resources.box_software;
            this.EFTSerialNo_MenuItem.Id = 41;
            this.EFTSerialNo_MenuItem.Name = "EFTSerialNo_MenuItem";
            this.EFTSerialNo_MenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.EFTSerialNo_MenuItem_ItemClick);
            // 
            // ApplSetting
            // 
            this.ApplSetting.Caption = "Application Setting";
            this.ApplSetting.Glyph = global::EFTFPX.MainCenter.Properties.Resources.desktop;
            this.ApplSetting.Id = 32;
            this.ApplSetting.LargeWidth = 1;
            this.ApplSetting.Name = "ApplSetting";
            this.ApplSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ApplSetting_ItemClick);
            // 
            // BizLink_MenuItem
            // 
            this.BizLink_MenuItem.Caption = "Bizlink Setting";
            this.BizLink_MenuItem.Glyph = global::EFTFPX.MainCenter.Properties.Resources._20;
            this.BizLink_MenuItem.Id = 39;
            this.BizLink_MenuItem.Name = "BizLink_MenuItem";
            this.BizLink_MenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BizLink_MenuItem_ItemClick);
            // 
            // CDS_MenuItem
            // 
            this.CDS_MenuItem.Caption = "Cargo Declare Setting";
            this.CDS_MenuItem.Glyph = global::EFTFPX.MainCenter.Properties.Resources.application_preferences;
            this.CDS_MenuItem.Id = 40;
            this.CDS_MenuItem.Name = "CDS_MenuItem";
            this.CDS_MenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CDS_MenuItem_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "About EFT_FPX";
            this.barButtonItem2.Id = 36;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // Help_MenuItem
            // 
            this.Help_MenuItem.Caption = "Help";
            this.Help_MenuItem.Glyph = global::EFTFPX.MainCenter.Properties.Resources.book_blue_find;
            this.Help_MenuItem.Id = 37;
            this.Help_MenuItem.Name = "Help_MenuItem";
            this.Help_MenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Help_MenuItem_ItemClick);
            // 
            // CloseApplication_MenuItem
            // 
            this.CloseApplication_MenuItem.Caption = "Exit Application";
            this.CloseApplication_MenuItem.Glyph = global::EFTFPX.MainCenter.Properties.Resources.exit24x24x;
            this.CloseApplication_MenuItem.Id = 35;
            this.CloseApplication_MenuItem.Name = "CloseApplication_MenuItem";
            this.CloseApplication_MenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CloseApplication_MenuItem_ItemClick);
            // 
            // NewPayment_MenuItem
            // 
            this.NewPayment_MenuItem.Caption = "New Payment";
            this.NewPayment_MenuItem.Id = 0;
            this.NewPayment_MenuItem.LargeGlyph = global::EFTFPX.MainCenter.Properties.Resources._01;
            this.NewPayment_MenuItem.Name = "NewPayment_MenuItem";
            this.NewPayment_MenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.NewPayment_ItemClick);
            // 
            // SendingPayment
            // 
            this.SendingPayment.Caption = "Submit Electronic Payment";
            this.SendingPayment.Id = 2;
            this.SendingPayment.LargeGlyph = global::EFTFPX.MainCenter.Properties.Resources._20;
            this.SendingPayment.Name = "SendingPayment";
            this.SendingPayment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SendingPayment_ItemClick);
            // 
            // btnReceiving
            // 
            this.btnReceiving.Caption = "Receiving Message";
            this.btnReceiving.Id = 3;
            this.btnReceiving.LargeGlyph = global::EFTFPX.MainCenter.Properties.Resources._60;
            this.btnReceiving.Name = "btnReceiving";
            this.btnReceiving.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnReceiving_ItemClick);
            // 
            // btnResponse
            // 
            this.btnResponse.Caption = "Respone Status";
            this.btnResponse.Id = 4;
            this.btnResponse.LargeGlyph = global::EFTFPX.MainCenter.Properties.Resources._27;
            this.btnResponse.Name = "btnResponse";
            this.btnResponse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnResponse_ItemClick);
            // 
            // btnOutstanding
            // 
            this.btnOutstanding.Caption = "Outstanding Payment";
            this.btnOutstanding.Id = 5;
            this.btnOutstanding.LargeGlyph = global::EFTFPX.MainCenter.Properties.Resources._33;
            this.btnOutstanding.Name = "btnOutstanding";
            this.btnOutstanding.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOutstanding_ItemClick);
            // 
            // btnReceiver
            // 
            this.btnReceiver.Caption = "Receiver";
            this.btnReceiver.Id = 6;
            this.btnReceiver.LargeGlyph = global::EFTFPX.MainCenter.Properties.Resources._07;
            this.btnReceiver.Name = "btnReceiver";
            this.btnReceiver.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnReceiver_ItemClick);
            // 
            // btnBank
            // 
            this.btnBank.Caption = "Bank Code";
            this.btnBank.Glyph = global::EFTFPX.MainCenter.Properties.Resources.creditcards;
            this.btnBank.Id = 7;
            this.btnBank.LargeGlyph = global::EFTFPX.MainCenter.Properties.Resources.Money_128x128;
            this.btnBank.Name = "btnBank";
            this.btnBank.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBank_ItemClick);
            // 
            // btnUpload
            // 
            this.btnUpload.Caption = "Upload";
            this.btnUpload.Id = 9;
            this.btnUpload.Name = "btnUpload";
            // 
            // btnRetrieve
            // 
            this.btnRetrieve.Caption = "Cargo Declare";
            this.btnRetrieve.Id = 11;
            this.btnRetrieve.LargeGlyph = global::EFTFPX.MainCenter.Properties.Resources.Cargo_declare_24x24_;
            this.btnRetrieve.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnUpload_CDSDuty),
            new DevExpress.XtraBars.LinkPersistInfo(this.Upload10Code_MenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.ReloadDuty_MenuItem)});
            this.btnRetrieve.Name = "btnRetrieve";
            // 
            // btnUpload_CDSDuty
            // 
            this.btnUpload_CDSDuty.Caption = "Upload Approve Duty (20)";
            this.btnUpload_CDSDuty.Glyph = global::EFTFPX.MainCenter.Properties.Resources.folder_up;
            this.btnUpload_CDSDuty.Id = 12;
            this.btnUpload_CDSDuty.Name = "btnUpload_CDSDuty";
            this.btnUpload_CDSDuty.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUploadAll_ItemClick);
            // 
            // Upload10Code_MenuItem
            // 
            this.Upload10Code_MenuItem.Caption = "Job Pending Duty (00, 10, Error)";
            this.Upload10Code_MenuItem.Id = 13;
            this.Upload10Code_MenuItem.Name = "Upload10Code_MenuItem";
            this.Upload10Code_MenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUploadK1_ItemClick);
            // 
            // ReloadDuty_MenuItem
            // 
            this.ReloadDuty_MenuItem.Caption = "Reload Duty Again";
            this.ReloadDuty_MenuItem.Id = 14;
            this.ReloadDuty_MenuItem.Name = "ReloadDuty_MenuItem";
            this.ReloadDuty_MenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ReloadDuty_MenuItem_ItemClick);
            // 
            // btnUploadK9
            // 
            this.btnUploadK9.Caption = "K9 Jobs";
            this.btnUploadK9.Id = 15;
            this.btnUploadK9.Name = "btnUploadK9";
            // 
            // btnAdvPayReport
            // 
            this.btnAdvPayReport.Caption = "Advance Payment";
            this.btnAdvPayReport.Glyph = global::EFTFPX.MainCenter.Properties.Resources.text_code;
            this.btnAdvPayReport.Id = 16;
            this.btnAdvPayReport.Name = "btnAdvPayReport";
            this.btnAdvPayReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAdvPayReport_ItemClick);
            // 
            // btnDutyPayment
            // 
            this.btnDutyPayment.Caption = "Duty Payment";
            this.btnDutyPayment.Glyph = global::EFTFPX.MainCenter.Properties.Resources.notebook;
            this.btnDutyPayment.Id = 18;
            this.btnDutyPayment.Name = "btnDutyPayment";
            this.btnDutyPayment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDutyPayment_ItemClick);
            // 
            // btnElecPayment
            // 
            this.btnElecPayment.Caption = "Electronic Payment";
            this.btnElecPayment.Glyph = global::EFTFPX.MainCenter.Properties.Resources.text_code_colored;
            this.btnElecPayment.Id = 19;
            this.btnElecPayment.Name = "btnElecPayment";
            this.btnElecPayment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnElecPayment_ItemClick);
            // 
            // btnPayInst
            // 
            this.btnPayInst.Caption = "Payment Instruction";
            this.btnPayInst.Glyph = global::EFTFPX.MainCenter.Properties.Resources.document_chart;
            this.btnPayInst.Id = 20;
            this.btnPayInst.Name = "btnPayInst";
            this.btnPayInst.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPayInst_ItemClick);
            // 
            // EditPayment
            // 
            this.EditPayment.Caption = "Edit Payment";
            this.EditPayment.Glyph = global::EFTFPX.MainCenter.Properties.Resources.document_edit;
            this.EditPayment.Id = 21;
            this.EditPayment.Name = "EditPayment";
            this.EditPayment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.EditPayment_ItemClick);
            // 
            // DeletePayment
            // 
            this.DeletePayment.Caption = "Delete Payment";
            this.DeletePayment.Glyph = global::EFTFPX.MainCenter.Properties.Resources.document_delete;
            this.DeletePayment.Id = 22;
            this.DeletePayment.Name = "DeletePayment";
            this.DeletePayment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DeletePayment_ItemClick);
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "   Reports       ";
            this.barSubItem1.Id = 29;
            this.barSubItem1.LargeGlyph = global::EFTFPX.MainCenter.Properties.Resources._69;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAdvPayReport),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnElecPayment),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDutyPayment),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPayInst)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // btnBrowser
            // 
            this.btnBrowser.Caption = "FSPG  Approval";
            this.btnBrowser.Id = 33;
            this.btnBrowser.LargeGlyph = global::EFTFPX.MainCenter.Properties.Resources._37;
            this.btnBrowser.Name = "btnBrowser";
            this.btnBrowser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBrowser_ItemClick);
            // 
            // BankAccount_MenuItem
            // 
            this.BankAccount_MenuItem.Caption = "Bank Account";
            this.BankAccount_MenuItem.Glyph = global::EFTFPX.MainCenter.Properties.Resources.moneybag;
            this.BankAccount_MenuItem.Id = 34;
            this.BankAccount_MenuItem.LargeGlyph = global::EFTFPX.MainCenter.Properties.Resources.money;
            this.BankAccount_MenuItem.Name = "BankAccount_MenuItem";
            this.BankAccount_MenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BankAccount_MenuItem_ItemClick);
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Product Activation ";
            this.barButtonItem4.Glyph = global::EFTFPX.MainCenter.Properties.Resources.box_preferences;
            this.barButtonItem4.Id = 38;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // Bank_MenuItem
            // 
            this.Bank_MenuItem.Caption = "Bank";
            this.Bank_MenuItem.Id = 42;
            this.Bank_MenuItem.LargeGlyph = global::EFTFPX.MainCenter.Properties.Resources.chest;
            this.Bank_MenuItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBank),
            new DevExpress.XtraBars.LinkPersistInfo(this.BankAccount_MenuItem)});
            this.Bank_MenuItem.Name = "Bank_MenuItem";
            // 
            // Skin_MenuItem
            // 
            this.Skin_MenuItem.Caption = "Skin";
            this.Skin_MenuItem.Id = 43;
            this.Skin_MenuItem.Name = "Skin_MenuItem";
            // 
            // barButton_DigitalSign
            // 
            this.barButton_DigitalSign.Caption = "Digital Sign";
            this.barButton_DigitalSign.Id = 44;
            this.barButton_DigitalSign.LargeGlyph = global::EFTFPX.MainCenter.Properties.Resources.pda_write;
            this.barButton_DigitalSign.Name = "barButton_DigitalSign";
            this.barButton_DigitalSign.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButton_DigitalSign_ItemClick);
            // 
            // barButtonItem_UpdateManager
            // 
            this.barButtonItem_UpdateManager.Caption = "Update Manager";
            this.barButtonItem_UpdateManager.Id = 45;
            this.barButtonItem_UpdateManager.LargeGlyph = global::EFTFPX.MainCenter.Properties.Resources.gears_preferences;
            this.barButtonItem_UpdateManager.Name = "barButtonItem_UpdateManager";
            this.barButtonItem_UpdateManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_UpdateManager_ItemClick);
            // 
            // btnReset
            // 
            this.btnReset.Caption = "Reset";
            this.btnReset.Id = 47;
            this.btnReset.LargeGlyph = global::EFTFPX.MainCenter.Properties.Resources.refresh;
            this.btnReset.Name = "btnReset";
            this.btnReset.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnReset_ItemClick);
            // 
            // butData_Sync
            // 
            this.butData_Sync.Caption = "Data Synchronization";
            this.butData_Sync.Id = 48;
            this.butData_Sync.LargeGlyph = global::EFTFPX.MainCenter.Properties.Resources.data_replace;
            this.butData_Sync.Name = "butData_Sync";
            this.butData_Sync.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butData_Sync_ItemClick);
            // 
            // butSubmitMessage
            // 
            this.butSubmitMessage.Caption = "Submit Message";
            this.butSubmitMessage.Id = 53;
            this.butSubmitMessage.LargeGlyph = global::EFTFPX.MainCenter.Properties.Resources.user1_back;
            this.butSubmitMessage.Name = "butSubmitMessage";
            this.butSubmitMessage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butSubmitMessage_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3,
            this.ribbonPageGroup4,
            this.ribbonPageGroup5});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "EFT";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.NewPayment_MenuItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.EditPayment);
            this.ribbonPageGroup1.ItemLinks.Add(this.DeletePayment);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnRetrieve, true);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButton_DigitalSign);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Fund Transfer";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.SendingPayment);
            this.ribbonPageGroup2.ItemLinks.Add(this.butSubmitMessage);
            this.ribbonPageGroup2.ItemLinks.Add(this.btnReceiving, true);
            this.ribbonPageGroup2.ItemLinks.Add(this.btnBrowser, true);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "EC*Connect";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.btnResponse);
            this.ribbonPageGroup3.ItemLinks.Add(this.btnOutstanding);
            this.ribbonPageGroup3.ItemLinks.Add(this.btnReset);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Inquiry";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.barSubItem1);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "Reports";
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.ItemLinks.Add(this.btnReceiver);
            this.ribbonPageGroup5.ItemLinks.Add(this.Bank_MenuItem, true);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            this.ribbonPageGroup5.Text = "Table Center";
            // 
            // ribbon_Maintenance
            // 
            this.ribbon_Maintenance.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPage_SystemUpdate});
            this.ribbon_Maintenance.Name = "ribbon_Maintenance";
            this.ribbon_Maintenance.Text = "Maintenance";
            // 
            // ribbonPage_SystemUpdate
            // 
            this.ribbonPage_SystemUpdate.ItemLinks.Add(this.barButtonItem_UpdateManager);
            this.ribbonPage_SystemUpdate.ItemLinks.Add(this.butData_Sync);
            this.ribbonPage_SystemUpdate.Name = "ribbonPage_SystemUpdate";
            this.ribbonPage_SystemUpdate.Text = "System Update";
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 616);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.ribbonControl1;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(1061, 25);
            // 
            // xtraTabbedMdiManager1
            // 
            this.xtraTabbedMdiManager1.MdiParent = this;
            // 
            // ribbonPageGroup8
            // 
            this.ribbonPageGroup8.Name = "ribbonPageGroup8";
            this.ribbonPageGroup8.Text = "Fund Transfer";
            // 
            // btnSignature
            // 
            this.btnSignature.Caption = "Digitizing Signature";
            this.btnSignature.Id = 1;
            this.btnSignature.LargeGlyph = global::EFTFPX.MainCenter.Properties.Resources._22;
            this.btnSignature.Name = "btnSignature";
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "barEditItem1";
            this.barEditItem1.Edit = this.repositoryItemSpinEdit1;
            this.barEditItem1.Id = 25;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // popupMenu1
            // 
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.Ribbon = this.ribbonControl1;
            // 
            // EFTMainCenter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1061, 641);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "EFTMainCenter";
            this.Ribbon = this.ribbonControl1;
            this.StatusBar = this.ribbonStatusBar1;
            this.Text = "EFT System";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);

        }
        private void frmMain_Load(object sender, System.EventArgs e) {
            SolvoRio.Library_Resources.GlobalParameter.ApplID = "EFTFPX";
            SolvoRio.Library_Resources.GlobalParameter.EDISytstem = true;
            if (SolvoRio.Library_Resources.GlobalParameter.MultiBranch == false) {
                SolvoRio.Library_Resources.GlobalParameter.BranchID = "HQ ";
            }
        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem NewPayment_MenuItem;
        private DevExpress.XtraBars.BarButtonItem SendingPayment;
        private DevExpress.XtraBars.BarButtonItem btnReceiving;
        private DevExpress.XtraBars.BarButtonItem btnResponse;
        private DevExpress.XtraBars.BarButtonItem btnOutstanding;
        private DevExpress.XtraBars.BarButtonItem btnReceiver;
        private DevExpress.XtraBars.BarButtonItem btnBank;
        private DevExpress.XtraTabbedMdi.XtraTabbedMdiManager xtraTabbedMdiManager1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup8;
        private DevExpress.XtraBars.BarButtonItem btnSignature;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraBars.BarButtonItem btnUpload;
        private DevExpress.XtraBars.BarSubItem btnRetrieve;
        private DevExpress.XtraBars.BarButtonItem btnUpload_CDSDuty;
        private DevExpress.XtraBars.BarButtonItem Upload10Code_MenuItem;
        private DevExpress.XtraBars.BarButtonItem ReloadDuty_MenuItem;
        private DevExpress.XtraBars.BarButtonItem btnUploadK9;
        private DevExpress.XtraBars.BarButtonItem btnAdvPayReport;
        private DevExpress.XtraBars.BarButtonItem btnDutyPayment;
        private DevExpress.XtraBars.BarButtonItem btnElecPayment;
        private DevExpress.XtraBars.BarButtonItem btnPayInst;
        private DevExpress.XtraBars.BarButtonItem EditPayment;
        private DevExpress.XtraBars.BarButtonItem DeletePayment;
        private DevExpress.XtraBars.BarButtonItem btnProfile;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem ApplSetting;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu applicationMenu1;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem btnBrowser;
        private DevExpress.XtraBars.BarButtonItem BankAccount_MenuItem;
        private DevExpress.XtraBars.BarButtonItem CloseApplication_MenuItem;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem Help_MenuItem;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem BizLink_MenuItem;
        private DevExpress.XtraBars.BarButtonItem CDS_MenuItem;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        private DevExpress.XtraBars.BarButtonItem EFTSerialNo_MenuItem;
        private DevExpress.XtraBars.BarSubItem Bank_MenuItem;
        private DevExpress.XtraBars.BarButtonItem Skin_MenuItem;
        private DevExpress.XtraBars.BarButtonItem barButton_DigitalSign;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbon_Maintenance;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPage_SystemUpdate;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_UpdateManager;
        private DevExpress.XtraBars.BarButtonItem btnReset;
        private DevExpress.XtraBars.BarButtonItem butData_Sync;
        private DevExpress.XtraBars.BarButtonItem butSubmitMessage;
    }
}
