/*
 * The IN_DIR folder comes from SendingList.BizlinkFolder, and the payment headers are loaded into
 * EFTDataset before any file is read. STATUS values are set only on the rows in memory, and each
 * file is moved to Done once its lines are read. The payment table is then written back once,
 * after all files are handled.
 */
namespace SolvoRio.EFTFPX.Receiving
{
    using DevExpress.XtraEditors;
    using SolvoRio.EFTFPX.ApplInfo;
    using SolvoRio.EFTFPX.EFTEntry;
    using SolvoRio.Library.DBComponents;
    using System;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Receiving Message: reads the gateway's answers in the Bizlink IN_DIR, lines EFT_NO|STATUS,
    /// sets each payment's STATUS, moves each file read into IN_DIR/Done and lists what it read.
    /// </summary>
    public class Receiving : Form
    {
        private SimpleButton btnReceive;
        private SimpleButton btnExit;
        private ListBox lstReceived;
        private DBMethods EFTDBConnect = new DBMethods();
        private DataSet EFTDataset = new DataSet();
        private Payment_DBRoutine Payment_Access = new Payment_DBRoutine();

        public Receiving(ref bool lTrue)
        {
            lTrue = this.EFTDBConnect.OpenDBConnection("SystemDB");
            if (!lTrue)
            {
                MessageBox.Show("Fail to connect to database", "Open Connection");
                return;
            }
            lTrue = this.EFTDBConnect.CheckDBTable(new string[] { EFTTableName.Payment });
            // Controls are built only when the payment table is found, and the caller shows the
            // form only when lTrue is true.
            if (lTrue)
                this.InitializeComponent();
        }

        private void btnReceive_Click(object sender, EventArgs e)
        {
            string sInDir = SolvoRio.EFTFPX.Sending.SendingList.BizlinkFolder("IN_DIR");
            // An empty folder name or a failed load stops the run before any file is touched.
            if (sInDir == "" || !this.Payment_Access.LoadTableRecord_PaymentHeader(ref this.EFTDataset, this.EFTDBConnect))
                return;
            string sDoneDir = Path.Combine(sInDir, "Done");
            // CreateDirectory leaves an existing Done folder as it is.
            Directory.CreateDirectory(sDoneDir);
            // Only *.txt files directly in IN_DIR are read. Done is a subfolder, so files already
            // moved there are not read again.
            foreach (string sFile in Directory.GetFiles(sInDir, "*.txt"))
            {
                foreach (string sLine in File.ReadAllLines(sFile))
                {
                    string[] fields = sLine.Split('|');
                    // Lines without a '|', such as blank ones, are skipped. In
                    // "0000042|ACCEPTED|x", the third field is ignored.
                    if (fields.Length < 2)
                        continue;
                    string sEFTNo = fields[0].Trim();
                    // Single quotes are doubled so that a quote in the file cannot break the
                    // filter expression.
                    DataRow[] rows = this.EFTDataset.Tables[EFTTableName.Payment].Select("EFT_NO = '" + sEFTNo.Replace("'", "''") + "'");
                    if (rows.Length == 0)
                    {
                        this.lstReceived.Items.Add(sEFTNo + ": unknown EFT No");
                        continue;
                    }
                    // Only the first payment with that number is updated. A later line for the
                    // same number overwrites an earlier one.
                    rows[0]["STATUS"] = fields[1].Trim();
                    this.lstReceived.Items.Add(sEFTNo + ": " + fields[1].Trim());
                }
                string sDone = Path.Combine(sDoneDir, Path.GetFileName(sFile));
                // Deleting a missing file does nothing. An older Done file with the same name is
                // replaced by this one.
                File.Delete(sDone);
                File.Move(sFile, sDone);
            }
            // Statuses reach the database only here, after every file has been read and moved.
            this.Payment_Access.UpdatePaymentDB(EFTTableName.Payment, ref this.EFTDataset);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            this.lstReceived = new ListBox();
            this.btnReceive = new SimpleButton();
            this.btnExit = new SimpleButton();
            base.SuspendLayout();
            this.lstReceived.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lstReceived.Location = new Point(12, 12);
            this.lstReceived.Name = "lstReceived";
            this.lstReceived.Size = new Size(356, 290);
            this.btnReceive.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnReceive.Location = new Point(374, 12);
            this.btnReceive.Name = "btnReceive";
            this.btnReceive.Size = new Size(75, 36);
            this.btnReceive.Text = "Receive";
            this.btnReceive.Click += new EventHandler(this.btnReceive_Click);
            this.btnExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExit.Location = new Point(374, 54);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(75, 36);
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(461, 314);
            base.Controls.Add(this.lstReceived);
            base.Controls.Add(this.btnReceive);
            base.Controls.Add(this.btnExit);
            base.Name = "Receiving";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Receiving Message";
            base.ResumeLayout(false);
        }
    }
}
