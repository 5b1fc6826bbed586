namespace ScintillaNET
{
    /// <summary>
    /// A span of the document's text; StyleNeededEventArgs hands it to the lexer.
    /// </summary>
    public class Range
    {
    }
}
