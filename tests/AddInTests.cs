using Microsoft.Office.Interop.Word;
using RegexInWord.Search;
using System;
using System.IO;
using System.Threading;
using Xunit;

namespace RegexInWord.Tests
{
    /// <summary>
    /// One class, since every test starts the add-in and so shares ThisAddIn's application.
    /// </summary>
    public class AddInTests
    {
        /// <summary>
        /// Each call builds a fresh Application and hands it to ThisAddIn, replacing the static
        /// one, so the returned range is the selection Replace will act on.
        /// </summary>
        private static Range Start(string text)
        {
            var application = new Application();
            application.Selection.Range.Text = text;
            ThisAddIn.Startup(application);
            return application.Selection.Range;
        }

        [Fact]
        public void ReplaceAppliesTextFormattingAndStyleAsOneUndoStep()
        {
            var range = Start("Chapter 12 and 7");
            var replace = new Replace { Text = @"\d+", ReplacementStyleName = "Heading 1" };
            replace.Replacement.Text = "N";
            var font = replace.Replacement.Font;
            font.Bold = font.Italic = font.Underline = font.SuperScript = font.SubScript = true;
            font.Size = 14;
            // The colour value is expected to arrive unchanged in TextColor.RGB.
            font.DecimalColor = 255;
            font.Name = "David";

            replace.ExecuteReplace();

            Assert.Equal("Chapter N and N", range.Text);
            // Word reports true as -1; bold and italic must be set on both the plain and the Bi
            // properties.
            Assert.Equal(new[] { -1, -1, -1, -1 }, new[] { range.Bold, range.BoldBi, range.Italic, range.ItalicBi });
            Assert.Equal(WdUnderline.wdUnderlineSingle, range.Underline);
            Assert.Equal(-1, range.Font.Superscript);
            Assert.Equal(-1, range.Font.Subscript);
            // Size and Name are checked on their Bi twins as well.
            Assert.Equal(14f, range.Font.Size);
            Assert.Equal(14f, range.Font.SizeBi);
            Assert.Equal(255, range.Font.TextColor.RGB);
            Assert.Equal("David", range.Font.Name);
            Assert.Equal("David", range.Font.NameBi);
            Assert.Equal("Heading 1", range.Style);
            var application = ThisAddIn.Application;
            // The undo step carries the add-in's fixed name, is closed again, and screen updating
            // is back on.
            Assert.Equal("חיפוש והחלפה", application.UndoRecord.CustomRecordName);
            Assert.False(application.UndoRecord.IsRecordingCustomRecord);
            Assert.True(application.ScreenUpdating);
        }

        [Fact]
        public void FalseFlagsTurnFormattingOffAndNullFlagsLeaveItAsItIs()
        {
            var range = Start("a1");
            // Everything starts switched on so the test can tell which flags change.
            range.Bold = range.BoldBi = range.Italic = range.ItalicBi = -1;
            range.Underline = WdUnderline.wdUnderlineSingle;
            range.Font.Superscript = range.Font.Subscript = -1;
            range.Font.Size = 11;
            range.Font.Name = "Arial";
            var replace = new Replace { Text = @"\d" };
            replace.Replacement.Text = "2";
            // Italic, SuperScript, Size and Name stay null and so must be left alone.
            replace.Replacement.Font.Bold = replace.Replacement.Font.Underline = replace.Replacement.Font.SubScript = false;

            replace.ExecuteReplace();

            Assert.Equal("a2", range.Text);
            // The bold pair drops to 0 from false; the italic pair, null, keeps -1.
            Assert.Equal(new[] { 0, 0, -1, -1 }, new[] { range.Bold, range.BoldBi, range.Italic, range.ItalicBi });
            Assert.Equal(WdUnderline.wdUnderlineNone, range.Underline);
            Assert.Equal(-1, range.Font.Superscript);
            Assert.Equal(0, range.Font.Subscript);
            Assert.Equal(11f, range.Font.Size);
            Assert.Equal("Arial", range.Font.Name);
            // No style name was given, so Style is never assigned.
            Assert.Null(range.Style);
        }

        [Fact]
        public void PatternThatDoesNotMatchLeavesRangeAsItWas()
        {
            var range = Start("no digits");
            var replace = new Replace { Text = @"\d" };
            replace.Replacement.Text = "N";
            replace.Replacement.Font.Bold = true;

            replace.ExecuteReplace();

            Assert.Equal("no digits", range.Text);
            // With no match, the bold flag is not applied either.
            Assert.Equal(0, range.Bold);
        }

        [Fact]
        public void InvalidPatternThrowsNothingAndLeavesNoUndoRecordOpen()
        {
            var range = Start("Chapter (12)");
            // An unclosed group is an invalid pattern; ExecuteReplace must absorb the error and
            // still close the undo record.
            var replace = new Replace { Text = "(" };
            replace.Replacement.Text = "N";
            replace.Replacement.Font.Bold = true;

            replace.ExecuteReplace();

            Assert.Equal("Chapter (12)", range.Text);
            Assert.Equal(0, range.Bold);
            Assert.False(ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord);
            Assert.True(ThisAddIn.Application.ScreenUpdating);
        }

        [Fact]
        public void StartDeletesOlderVersionsOfAnIdAndKeepsTheNewest()
        {
            // The versions' folder is two cuts above BaseDirectory. In Word BaseDirectory ends with a
            // separator; xunit's app domain leaves it off, so here it is the test output's grandparent.
            var versions = Path.GetDirectoryName(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory));
            var appId = "t" + Guid.NewGuid().ToString("N").Substring(0, 20);
            var older = Directory.CreateDirectory(Path.Combine(versions, "RegexInWord_" + appId + "_1"));
            // Pauses so the second folder is plainly newer than the first.
            Thread.Sleep(50);
            var newest = Directory.CreateDirectory(Path.Combine(versions, "RegexInWord_" + appId + "_2"));
            // A folder without the RegexInWord_ id form must survive the cleanup.
            var noId = Directory.CreateDirectory(Path.Combine(versions, "NoId" + Guid.NewGuid().ToString("N")));
            try
            {
                // Starting the add-in runs OldVersionsCLeaner.CleanOldVersions.
                Start("");

                Assert.False(Directory.Exists(older.FullName));
                Assert.True(Directory.Exists(newest.FullName));
                Assert.True(Directory.Exists(noId.FullName));
            }
            finally
            {
                // Removes what the test leaves behind; the older folder is expected gone already.
                newest.Delete(true);
                noId.Delete(true);
            }
        }
    }
}
