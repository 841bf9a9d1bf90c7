/*
 * Shows a read-only address bar above a web browser. When the form loads, the browser opens the
 * FPX_URL value from the first row of the EFTPara table in SystemDB. A failed connection, a failed
 * read, an empty table or a blank address all leave sURL empty, so the user gets one message and
 * the browser stays blank.
 */
namespace SolvoRio.Library_Resources.StandardForm
{
    using SolvoRio.ERMS.ShareTable;
    using SolvoRio.Library.DBComponents;
    using System;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// FSPG Approval: a web browser on the approval address of Application Setting (EFTPARA.FPX_URL).
    /// </summary>
    public class frmBrowser : Form
    {
        private TextBox txtAddress;
        private WebBrowser webBrowser1;
        private DBMethods DBConnect = new DBMethods();
        private DataSet DBDataset = new DataSet();

        public frmBrowser()
        {
            this.InitializeComponent();
            base.Load += new EventHandler(this.frmBrowser_Load);
        }

        private void frmBrowser_Load(object sender, EventArgs e)
        {
            string sURL = "";
            if (this.DBConnect.OpenDBConnection("SystemDB") &&
                this.DBConnect.GetTableRecords(TableName.EFTPara, "SELECT * FROM " + TableName.EFTPara, ref this.DBDataset) &&
                this.DBDataset.Tables[TableName.EFTPara].Rows.Count > 0)
            {
                // Trim makes an address of only spaces count as missing in the check below.
                sURL = this.DBDataset.Tables[TableName.EFTPara].Rows[0]["FPX_URL"].ToString().Trim();
            }
            if (sURL == "")
            {
                MessageBox.Show("Application Setting has no FPX address.", "FSPG Approval");
                return;
            }
            this.txtAddress.Text = sURL;
            this.webBrowser1.Navigate(sURL);
        }

        private void InitializeComponent()
        {
            this.txtAddress = new TextBox();
            this.webBrowser1 = new WebBrowser();
            base.SuspendLayout();
            this.txtAddress.Dock = DockStyle.Top;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ReadOnly = true;
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Name = "webBrowser1";
            base.ClientSize = new System.Drawing.Size(800, 600);
            base.Controls.Add(this.webBrowser1);
            base.Controls.Add(this.txtAddress);
            base.Name = "frmBrowser";
            base.ResumeLayout(false);
        }
    }
}
