/*
 * Declares an internal class with no fields and an empty constructor.
 */
namespace ScintillaNET
{
    internal class StyleRunReader
    {
        public StyleRunReader()
        {

        }
    }
}
