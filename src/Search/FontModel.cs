namespace RegexInWord.Search
{
    /// <summary>
    /// A null value leaves Word's formatting as it is.
    /// </summary>
    public class FontModel
    {
        public bool? Bold { get; set; }
        public bool? Italic { get; set; }
        public bool? Underline { get; set; }
        public bool? SuperScript { get; set; }
        public bool? SubScript { get; set; }
        public float? Size { get; set; }
        public int? DecimalColor { get; set; }
        public string Name { get; set; }
    }
}
