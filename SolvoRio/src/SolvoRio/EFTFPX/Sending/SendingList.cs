/*
 * Three sending lists, built on RecordList, turn the rows passed to ActionRecords into
 * pipe-separated message files in the Bizlink OUT_DIR and then save those rows as sent. The
 * payment list and its digital subclass share one ActionRecords and differ only in the query given
 * to the protected constructor. The consignee list writes one file per pay item and saves through
 * UpdatePayItemDB. Both actions get the folder from BizlinkFolder and write nothing while it is
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using SolvoRio.EFTFPX.ApplInfo;
using SolvoRio.EFTFPX.EFTEntry;
using SolvoRio.ERMS.ShareTable;
using SolvoRio.Library_Resources.StandardForm;

namespace SolvoRio.EFTFPX.Sending
{
    /// <summary>
    /// Submit Electronic Payment: writes each ticked unsent payment, with its pay items, as a
    /// message file &lt;EFT_NO&gt;.txt into the Bizlink OUT_DIR for the gateway, and marks it sent.
    /// </summary>
    public class SendingList : RecordList
    {
        public SendingList(ref bool lTrue)
            : this(ref lTrue, "SELECT * FROM PAYMENT WHERE SEND_CTRL = 0 ORDER BY EFT_NO") { }

        /// <summary>
        /// Subclasses pass their own query here and keep the same tables, key table and "Send"
        /// caption.
        /// </summary>
        protected SendingList(ref bool lTrue, string sSQL)
            : base(ref lTrue, "SystemDB", new string[] { EFTTableName.Payment, EFTTableName.PayItem }, EFTTableName.Payment, sSQL, "Send") { }

        /// <summary>The Bizlink folder of this application named by sColumn, or "" with a message when it is not set.</summary>
        public static string BizlinkFolder(string sColumn)
        {
            DataRow dr = GetApplRow(TableName.Bizlink);
            // A missing Bizlink row and an empty column both give "", which the callers treat as a
            // reason to stop.
            string sFolder = dr == null ? "" : dr[sColumn].ToString().Trim();
            if (sFolder == "")
                MessageBox.Show("Please set the " + sColumn + " of the Bizlink Setting.", "Bizlink");
            return sFolder;
        }

        protected override void ActionRecords(DataRow[] rows)
        {
            string sOutDir = BizlinkFolder("OUT_DIR");
            DataSet ds = new DataSet();
            // The pay items are loaded once for all rows. If the folder is unset or loading fails,
            // no file is written and no row changes.
            if (sOutDir == "" || !Payment_DBRoutine.LoadPayItemRecords(ref ds, this.DBConnect))
                return;
            foreach (DataRow dr in rows)
            {
                string sEFTNo = dr["EFT_NO"].ToString().Trim();
                List<string> lines = new List<string>();
                // Amounts use the invariant culture, so 1234.5 becomes "1234.50" with a point
                // whatever the machine's locale.
                lines.Add(string.Join("|", "H", sEFTNo, Convert.ToDateTime(dr["VALUE_DATE"]).ToString("yyyyMMdd"), dr["BANK"], dr["BANK_ACCOUNT"],
                    dr["RECEIVER"], dr["REC_TYPE"], Convert.ToDecimal(dr["AMOUNT"]).ToString("0.00", CultureInfo.InvariantCulture), dr["F_AGENT"]));
                // Single quotes are doubled to keep the filter valid. A payment with no pay items
                // gets only its H line.
                foreach (DataRow item in ds.Tables[EFTTableName.PayItem].Select("EFT_NO = '" + sEFTNo.Replace("'", "''") + "'", "JOB_NO"))
                    lines.Add(string.Join("|", "D", item["JOB_NO"], item["REG_NO"], item["CONSIGNEE"],
                        Convert.ToDecimal(item["AMOUNT"]).ToString("0.00", CultureInfo.InvariantCulture)));
                // An existing file with the same name is replaced.
                File.WriteAllLines(Path.Combine(sOutDir, sEFTNo + ".txt"), lines);
                // If a write throws, the method leaves before the save below, so none of this
                // batch is stored as sent.
                dr["SEND_CTRL"] = true;
                dr["SEND_DATE"] = DateTime.Today;
                // The time is kept as 24-hour text, for example "14:05".
                dr["SEND_TIME"] = DateTime.Now.ToString("HH:mm");
            }
            // One save writes every row changed in ListDataset.
            Payment_DBRoutine.UpdateDBAdapter_Payment(ref this.ListDataset, this.DBConnect);
        }
    }
}

namespace SolvoRio.EFTFPX.Digital_Sending
{
    /// <summary>Submit Electronic Payment outside EFTFPX mode: the same, for signed payments only.</summary>
    public class SendingList : SolvoRio.EFTFPX.Sending.SendingList
    {
        /// <summary>
        /// The extra SIGN_CTRL = 1 condition lists only signed, unsent payments.
        /// </summary>
        public SendingList(ref bool lTrue)
            : base(ref lTrue, "SELECT * FROM PAYMENT WHERE SEND_CTRL = 0 AND SIGN_CTRL = 1 ORDER BY EFT_NO") { }
    }
}

namespace SolvoRio.EFTFPX.Consignee_Sending
{
    /// <summary>
    /// Submit Message: writes each ticked pay item of a sent payment as a message file
    /// &lt;JOB_NO&gt;.txt into the Bizlink OUT_DIR, and marks the item sent.
    /// </summary>
    public class SendingList : RecordList
    {
        /// <summary>
        /// Only items whose SEND_CTRL is still NULL and whose payment is already sent are listed,
        /// so an item marked here is not offered again.
        /// </summary>
        public SendingList(ref bool lTrue)
            : base(ref lTrue, "SystemDB", new string[] { EFTTableName.Payment, EFTTableName.PayItem }, EFTTableName.PayItem,
                "SELECT I.* FROM PAYITEM I JOIN PAYMENT P ON P.EFT_NO = I.EFT_NO WHERE P.SEND_CTRL = 1 AND I.SEND_CTRL IS NULL ORDER BY I.JOB_NO", "Send") { }

        protected override void ActionRecords(DataRow[] rows)
        {
            string sOutDir = SolvoRio.EFTFPX.Sending.SendingList.BizlinkFolder("OUT_DIR");
            if (sOutDir == "")
                return;
            foreach (DataRow dr in rows)
            {
                string sJobNo = dr["JOB_NO"].ToString().Trim();
                // Each file holds a single M line ending in a newline, and an older file for the
                // same job is overwritten.
                File.WriteAllText(Path.Combine(sOutDir, sJobNo + ".txt"), string.Join("|", "M", sJobNo, dr["REG_NO"], dr["CONSIGNEE"], dr["CONS_NAME"],
                    Convert.ToDecimal(dr["AMOUNT"]).ToString("0.00", CultureInfo.InvariantCulture), dr["EFT_NO"]) + Environment.NewLine);
                dr["SEND_CTRL"] = true;
                dr["SEND_DATE"] = DateTime.Today;
                dr["SEND_TIME"] = DateTime.Now.ToString("HH:mm");
            }
            new Payment_DBRoutine().UpdatePayItemDB(EFTTableName.PayItem, ref this.ListDataset);
        }
    }
}
