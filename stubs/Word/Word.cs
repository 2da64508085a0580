// Stand-in for Word's object model (Microsoft.Office.Interop.Word): Word is a host program that
// can't run here. It holds only the members the add-in calls, each keeping the value set on it.
namespace Microsoft.Office.Interop.Word
{
    public enum WdUnderline
    {
        wdUnderlineNone = 0,
        wdUnderlineSingle = 1,
    }

    public class Application
    {
        public Selection Selection { get; } = new Selection();
        public UndoRecord UndoRecord { get; } = new UndoRecord();
        public bool ScreenUpdating { get; set; } = true;
    }

    public class Selection
    {
        public Range Range { get; } = new Range();
    }

    public class Range
    {
        public string Text { get; set; } = string.Empty;
        public int Bold { get; set; }
        public int BoldBi { get; set; }
        public int Italic { get; set; }
        public int ItalicBi { get; set; }
        public WdUnderline Underline { get; set; }
        public Font Font { get; } = new Font();
        public object Style { get; set; }
    }

    public class Font
    {
        public int Superscript { get; set; }
        public int Subscript { get; set; }
        public float Size { get; set; }
        public float SizeBi { get; set; }
        public ColorFormat TextColor { get; } = new ColorFormat();
        public string Name { get; set; }
        public string NameBi { get; set; }
    }

    public class ColorFormat
    {
        public int RGB { get; set; }
    }

    /// <summary>
    /// CustomRecordName keeps the name of the last record started, after it ends too.
    /// </summary>
    public class UndoRecord
    {
        public string CustomRecordName { get; private set; } = string.Empty;
        public bool IsRecordingCustomRecord { get; private set; }

        public void StartCustomRecord(string name)
        {
            CustomRecordName = name;
            IsRecordingCustomRecord = true;
        }

        public void EndCustomRecord()
        {
            IsRecordingCustomRecord = false;
        }
    }
}
