namespace SolvoRio.Library_Resources
{
    /// <summary>
    /// Process-wide values the main window sets when it loads.
    /// </summary>
    public class GlobalParameter
    {
        public static string ApplID = "";
        public static bool EDISytstem = false;
        public static bool MultiBranch = false;
        public static string BranchID = "";
    }
}
