/*
 * Lists the payments that are neither sent nor signed, in EFT number order. On Sign, each ticked
 * payment is marked signed under the current Windows user name, and the payment table is written
 * back.
 */
using System;
using System.Data;
using SolvoRio.EFTFPX.ApplInfo;
using SolvoRio.EFTFPX.EFTEntry;
using SolvoRio.Library_Resources.StandardForm;

namespace SolvoRio.EFTFPX.Digital_Sign
{
    /// <summary>Digital Sign: the user signs unsent, unsigned payments with his login name.</summary>
    public class Record_List : RecordList
    {
        /// <summary>
        /// The base opens SystemDB, checks the payment table and loads this query into the Payment
        /// DataTable, with a tick column for the Sign button. lTrue tells the caller whether all of
        /// that worked.
        /// </summary>
        public Record_List(ref bool lTrue)
            : base(ref lTrue, "SystemDB", new string[] { EFTTableName.Payment }, EFTTableName.Payment,
                "SELECT * FROM PAYMENT WHERE SEND_CTRL = 0 AND SIGN_CTRL = 0 ORDER BY EFT_NO", "Sign") { }

        protected override void ActionRecords(DataRow[] rows)
        {
            foreach (DataRow dr in rows)
            {
                dr["SIGN_CTRL"] = true;
                dr["S_USERNAME"] = Environment.UserName;
            }
            // The changed rows are saved by passing the payment table name and the list's dataset
            // to Payment_DBRoutine. The base reloads the list after this returns.
            new Payment_DBRoutine().UpdatePaymentDB(EFTTableName.Payment, ref this.ListDataset);
        }
    }
}
