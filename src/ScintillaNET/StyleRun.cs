namespace ScintillaNET
{
    /// <summary>
    /// A run of Length characters drawn in one Style.
    /// </summary>
    public struct StyleRun
    {
        public StyleRun(int length, int style) : this()
        {
            Length = length;
            Style = style;
        }

        public int Length { get; private set; }
        public int Style { get; private set; }
    }
}
