/*
 * Keeps a regex pattern as a bindable property that notifies on change, and tests a Word range's
 * text against it.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Office.Interop.Word;
using System.Text.RegularExpressions;

namespace RegexInWord.Search
{
    public class Find : ObservableObject
    {
        /// <summary>
        /// The regex pattern.
        /// </summary>
        public string Text
        {
            get => _text;
            set => SetProperty(ref _text, value);
        }
        private string _text;

        protected Selection Selection => ThisAddIn.Application.Selection;

        /// <summary>
        /// Regex.IsMatch throws when Text is null or is not a valid pattern.
        /// </summary>
        protected bool IsMatch(Range range) => Regex.IsMatch(range.Text, Text);
    }
}
