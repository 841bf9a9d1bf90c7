/*
 * Holds the values of one payment header and one payment item as static fields, so every piece of
 * code that uses them shares a single copy of each record. Payment_DBRoutine reads them:
 * SavePayItem copies PayItemFields into a PAYITEM data row, and UpdatePayItem_EFTNo takes
 * PaymentFields.EFT_No as the value it stamps onto matching items.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

using SolvoRio.Library.DBComponents;

using SolvoRio.EFTFPX.TableCenter;
using SolvoRio.EFTFPX.ApplInfo;

namespace SolvoRio.EFTFPX.EFTEntry
{
    /// <summary>
    /// Every member is static, so values stay from one record to the next until they are
    /// overwritten; a caller must set each field it relies on before a save.
    /// </summary>
    public class PaymentFields
    {
        public static String EFT_No = "";
        public static DateTime Open_Date;
        public static DateTime Value_Date;
        public static Decimal Amount = 0.00M;
        public static string Bank = "";
        public static string Act_Time = "";
        public static string Receiver = "";
        public static Boolean From_To = false;
        public static String Ctrl_Code = "";
        public static Boolean Send_Ctrl = false;
        public static string Status = "";
        public static DateTime Send_Date;
        public static String Send_Time = "";
        public static String S_Username = "";
        public static Boolean Ctrl_Type = false;
        public static string Rec_Type = "";
        public static Boolean Sign_Ctrl = false;
        public static string F_Agent = "";
        public static Boolean Sending = false;
        public static string BankAccount = "";
    }
    public class PayItemFields
    {
        public static string TableName = "PAYITEM";
        public static string Job_No = "";
        public static string Decl_Type = "";
        public static string Consignee = "";
        public static string Cons_Name = "";
        /// <summary>
        /// Amount is a double here, while PaymentFields.Amount is a decimal; SavePayItem writes
        /// this double into the AMOUNT column.
        /// </summary>
        public static double Amount = 0.00;
        public static string Reg_No = "";
        public static DateTime Reg_Date;
        public static string EFT_No = "";
       
        public static string UserName = "";
        public static string Card_KeyID = "";
        public static string Send_Code = "";
        public static Boolean Send_Ctrl = false;
        public static DateTime Send_Date;
        public static String Send_Time = "";
        public static string Mstr_DocNo = "";
        public static string Hse_DocNo = "";
        public static string F_Agent = "";
        public static String Pay_Type = "";

        public static String Branch = "";
    }
}
