/*
 * Pairs text with font settings; Font starts allocated, ready to set.
 */
namespace RegexInWord.Search
{
    public class FindModel
    {
        public string Text { get; set; }
        public FontModel Font { get; set; } = new FontModel();
    }
}
