using Microsoft.Office.Interop.Word;
using RegexInWord.Helpers;

namespace RegexInWord
{
    /// <summary>
    /// Word calls Startup when it loads the add-in.
    /// </summary>
    public static class ThisAddIn
    {
        public static Application Application { get; private set; }

        public static void Startup(Application application)
        {
            Application = application;
            OldVersionsCLeaner.CleanOldVersions();
        }
    }
}
