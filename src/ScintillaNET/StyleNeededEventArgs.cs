/*
 * Event data holding a single Range, set once by the constructor and exposed only through a
 * read-only property.
 */
using System;

namespace ScintillaNET
{
    public class StyleNeededEventArgs : System.EventArgs
    {
        private Range _range;

        public Range Range
        {
            get { return _range; }
        }

        public StyleNeededEventArgs(Range range)
        {
            _range = range;
        }
    }
}
