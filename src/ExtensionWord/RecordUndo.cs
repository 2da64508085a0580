using Microsoft.Office.Interop.Word;
using RegexInWord;
using System;

namespace ExtensionWord
{
    /// <summary>
    /// Records everything done until Dispose as one undo step in Word under the given name.
    /// </summary>
    public class RecordUndo : IDisposable
    {
        private readonly Application _application = ThisAddIn.Application;

        public RecordUndo(string name, bool stopScreenUpdating)
        {
            _application.UndoRecord.StartCustomRecord(name);
            if (stopScreenUpdating)
                _application.ScreenUpdating = false;
        }

        public void Dispose()
        {
            _application.UndoRecord.EndCustomRecord();
            _application.ScreenUpdating = true;
        }
    }
}
