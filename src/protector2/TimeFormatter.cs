namespace protector2
{
    /// <summary>
    /// Turns a trackbar's value into the text of its label, kept in Text. Kinds 1, 2 and 4 are minutes;
    /// kind 3 is the count of breaks between two long breaks.
    /// </summary>
    class TimeFormatter
    {
        private readonly int kind;
        public string Text;

        public TimeFormatter(int kind)
        {
            this.kind = kind;
        }

        public void Format(int value)
        {
            Text = kind == 3 ? value.ToString() : string.Format(Resources.Texts.Minutes, value);
        }
    }
}
