/*
 * Replaces regex matches in the current Word selection, then sets the replacement's font settings
 * and optional style on that range. ExecuteReplace opens an undo record, tests the selection
 * against the pattern in Text and passes the range to ReplaceAction, which needs the inherited
 * IsMatch check to pass too. Any exception, such as one from an invalid pattern, is shown in a
 * message box.
 */
using ExtensionWord;
using Microsoft.Office.Interop.Word;
using RegexInWord.Helpers;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;

namespace RegexInWord.Search
{
    public class Replace : Find
    {
        /// <summary>
        /// Word style set on the range after replacement; null or empty means no style is applied.
        /// </summary>
        public string ReplacementStyleName
        {
            get => _replacementStyleName;
            set => SetProperty(ref _replacementStyleName, value);
        }
        public FindModel Replacement { get; set; } = new FindModel();
        private string _replacementStyleName;

        public void ExecuteReplace()
        {
            try

            {
                // The using block disposes the undo record even when the code inside throws.
                using (new RecordUndo("חיפוש והחלפה", true))
                {
                    var range = Selection.Range;
                    // When nothing in the selection matches, the document is left untouched; a
                    // null text or a bad pattern throws here and reaches the catch.
                    if (Regex.IsMatch(range.Text, Text)) ReplaceAction(range);


                }

            }
            catch (Exception ex)
            {

                System.Windows.MessageBox.Show(ex.Message);
            }
        }


        private void ReplaceAction(Range range)
        {

            if (!IsMatch(range)) return;

            // Every match is replaced in one pass, so pattern \d+ with replacement # turns "a1b22"
            // into "a#b#"; the formatting below is set on the whole range.
            range.Text = Regex.Replace(range.Text, Text, Replacement.Text);

            // Word takes -1 as on and 0 as off; each Bi property repeats the setting for
            // right-to-left and complex-script text.
            switch (Replacement.Font.Bold)
            {
                case true:
                    range.Bold = -1;
                    range.BoldBi = -1;
                    break;
                case false:
                    range.Bold = 0;
                    range.BoldBi = 0;
                    break;
            }
            switch (Replacement.Font.Italic)
            {
                case true:
                    range.Italic = -1;
                    range.ItalicBi = -1;
                    break;
                case false:
                    range.Italic = 0;
                    range.ItalicBi = 0;
                    break;
            }
            switch (Replacement.Font.Underline)
            {
                case true:
                    range.Underline = WdUnderline.wdUnderlineSingle;
                    break;
                case false:
                    range.Underline = WdUnderline.wdUnderlineNone;
                    break;
            }
            switch (Replacement.Font.SuperScript)
            {
                case true:
                    range.Font.Superscript = -1;
                    break;
                case false:
                    range.Font.Superscript = 0;
                    break;
            }
            switch (Replacement.Font.SubScript)
            {
                case true:
                    range.Font.Subscript = -1;
                    break;
                case false:
                    range.Font.Subscript = 0;
                    break;
            }


            // A null size or color, or an empty font name, keeps what the range already had.
            if (Replacement.Font.Size != null)
            {
                range.Font.Size = (float)Replacement.Font.Size;
                range.Font.SizeBi = (float)Replacement.Font.Size;
            }

            if (Replacement.Font.DecimalColor != null)
                range.Font.TextColor.RGB = (int)Replacement.Font.DecimalColor;

            if (!string.IsNullOrEmpty(Replacement.Font.Name))
            {
                range.Font.Name = Replacement.Font.Name;
                range.Font.NameBi = Replacement.Font.Name;
            }

            if (!string.IsNullOrEmpty(ReplacementStyleName))
                range.Style = ReplacementStyleName;
        }
    }
}
