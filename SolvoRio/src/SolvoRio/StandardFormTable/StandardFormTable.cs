using SolvoRio.ERMS.ShareTable;
using SolvoRio.Library_Resources;
using SolvoRio.Library_Resources.StandardForm;

namespace SolvoRio.StandardFormTable
{
    /// <summary>The forwarding agent's company (COMPANY).</summary>
    public class CompanyProfile : TableForm
    {
        public CompanyProfile(ref bool lTrue) : base(ref lTrue, "TableDB", TableName.Company) { }
    }

    /// <summary>EFT Serial No: records this application's serial number (PRODUCT); it checks and unlocks nothing.</summary>
    public class ProductActivation : TableForm
    {
        public ProductActivation(ref bool lTrue) : base(ref lTrue, "TableDB", TableName.Product, GlobalParameter.ApplID) { }
    }

    /// <summary>The gateway folders of this application (BIZLINK): OUT_DIR for messages sent, IN_DIR for answers.</summary>
    public class Bizlink : TableForm
    {
        public Bizlink(ref bool lTrue) : base(ref lTrue, "TableDB", TableName.Bizlink, GlobalParameter.ApplID) { }
    }

    /// <summary>The cargo declaration database of an application (CDSPARA).</summary>
    public class CargoDeclareSetting : TableForm
    {
        public CargoDeclareSetting(ref bool lTrue, string sApplID) : base(ref lTrue, "TableDB", TableName.CDSPara, sApplID) { }
    }
}
