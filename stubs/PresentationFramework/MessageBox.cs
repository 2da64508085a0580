// Stand-in for WPF's PresentationFramework, which Mono doesn't have: only the MessageBox call the
// add-in makes, writing its text to standard error. Copied into the outputs of tests/ and example/.
using System;

namespace System.Windows
{
    public enum MessageBoxResult
    {
        OK = 1,
    }

    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText)
        {
            Console.Error.WriteLine(messageBoxText);
            return MessageBoxResult.OK;
        }
    }
}
