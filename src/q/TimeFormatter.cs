namespace q
{
    /// <summary>
    /// Turns a trackbar's value into the text of its label, jt. Kinds 1, 2 and 4 are minutes; kind 3
    /// is the count of breaks between two long breaks.
    /// </summary>
    class TimeFormatter
    {
        private readonly int kind;
        public string jt;

        public TimeFormatter(int kind)
        {
            this.kind = kind;
        }

        public void jw(int value)
        {
            jt = kind == 3 ? value.ToString() : string.Format(Resources.Texts.Minutes, value);
        }
    }
}
