using System;
using System.Data;
using SolvoRio.EFTFPX.ApplInfo;
using SolvoRio.EFTFPX.EFTEntry;
using SolvoRio.ERMS.ShareTable;
using SolvoRio.Library_Resources;
using SolvoRio.Library_Resources.StandardForm;

namespace SolvoRio.EFTFPX.DutyUpload
{
    /// <summary>
    /// Cargo declarations of the CDS database that CDSPARA names for GlobalParameter.ApplID, read on
    /// the SystemDB connection. The action saves each ticked declaration as a pay item.
    /// </summary>
    public class DutyList : RecordList
    {
        private Payment_DBRoutine Payment_Access = new Payment_DBRoutine();
        private bool NewPayItem;

        protected DutyList(ref bool lTrue, string sSQL, string sActionCaption, bool bNewPayItem)
            : base(ref lTrue, "SystemDB", new string[] { EFTTableName.PayItem }, "DECLARATION", sSQL, sActionCaption)
        {
            this.NewPayItem = bNewPayItem;
        }

        /// <summary>The declaration table, qualified by the CDS database of this application.</summary>
        protected static string DeclarationTable()
        {
            DataRow dr = GetApplRow(TableName.CDSPara);
            return dr == null ? "DECLARATION" : dr["CDS_DB"].ToString().Trim() + ".DECLARATION";
        }

        protected override void ActionRecords(DataRow[] rows)
        {
            DataSet ds = new DataSet();
            if (!Payment_DBRoutine.LoadPayItemRecords(ref ds, this.DBConnect))
                return;
            foreach (DataRow dr in rows)
            {
                PayItemFields.Job_No = dr["JOB_NO"].ToString();
                PayItemFields.Decl_Type = dr["TYPE"].ToString();
                PayItemFields.Consignee = dr["CONSIGNEE"].ToString();
                PayItemFields.Cons_Name = dr["CONS_NAME"].ToString();
                PayItemFields.Amount = dr.IsNull("DUTY") ? 0 : Convert.ToDouble(dr["DUTY"]);
                PayItemFields.Reg_No = dr["REG_NO"].ToString();
                PayItemFields.Reg_Date = dr.IsNull("REG_DATE") ? DateTime.MinValue : Convert.ToDateTime(dr["REG_DATE"]);
                PayItemFields.Branch = GlobalParameter.BranchID;
                if (!this.Payment_Access.SavePayItem(EFTTableName.PayItem, this.NewPayItem, ref ds))
                    return;
            }
        }
    }

    /// <summary>Upload Approve Duty (20): approved declarations that are not pay items yet.</summary>
    public class DutyUploadList : DutyList
    {
        public DutyUploadList(ref bool lTrue, string sEntryMode)
            : base(ref lTrue, "SELECT * FROM " + DeclarationTable() + " WHERE STATUS = '20' AND JOB_NO NOT IN (SELECT JOB_NO FROM PAYITEM) ORDER BY JOB_NO", "Upload", true) { }
    }

    /// <summary>Job Pending Duty (00, 10, Error): declarations not approved yet that are not pay items yet.</summary>
    public class Upload10List : DutyList
    {
        public Upload10List(ref bool lTrue, string sEntryMode)
            : base(ref lTrue, "SELECT * FROM " + DeclarationTable() + " WHERE STATUS <> '20' AND JOB_NO NOT IN (SELECT JOB_NO FROM PAYITEM) ORDER BY JOB_NO", "Upload", true) { }
    }

    /// <summary>Reload Duty Again: pay items not paid yet beside their declaration's duty and status.</summary>
    public class Reload_Duty : DutyList
    {
        public Reload_Duty(ref bool lTrue)
            : base(ref lTrue, "SELECT D.*, P.AMOUNT FROM PAYITEM P JOIN " + DeclarationTable() + " D ON D.JOB_NO = P.JOB_NO " +
                "WHERE P.EFT_NO IS NULL OR P.EFT_NO = '' ORDER BY P.JOB_NO", "Reload", false) { }
    }
}
