using Microsoft.Office.Interop.Word;
using RegexInWord;
using RegexInWord.Search;
using System;

namespace Example
{
    /// <summary>
    /// Plays Word's part: loads the add-in on the Word stand-in, then replaces in the selection as
    /// the add-in's search window does. Usage: Example.exe text pattern replacement
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var application = new Application();
            application.Selection.Range.Text = args[0];
            ThisAddIn.Startup(application);

            var replace = new Replace { Text = args[1] };
            replace.Replacement.Text = args[2];
            replace.Replacement.Font.Bold = true;
            replace.ExecuteReplace();

            Console.WriteLine(application.Selection.Range.Text);
            Console.WriteLine($"Bold: {application.Selection.Range.Bold}");
        }
    }
}
