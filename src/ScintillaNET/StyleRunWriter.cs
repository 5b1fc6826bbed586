using System.Text;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace ScintillaNET
{
    /// <summary>
    /// Collects one length-and-style run per written value, plus the text itself when a builder is
    /// given, so run lengths add up to the captured text length.
    /// </summary>
    public class StyleRunWriter
    {
        private List<StyleRun> _styleRuns;
        private StringBuilder _stringBuilder;

        #region Methods

        /// <summary>
        /// Returns the underlying StringBuilder, or null.
        /// </summary>
        public StringBuilder GetStringBuilder()
        {
            return _stringBuilder;
        }

        /// <summary>
        /// Returns the collected StyleRuns.
        /// </summary>
        public IEnumerable<StyleRun> GetStyles()
        {
            // Returns a copy, so later writes don't change what a caller already holds.
            return _styleRuns.ToArray();
        }

        /// <summary>
        /// Writes the specified value and style.
        /// </summary>
        public void Write(string value, int style)
        {
            // Null or empty values add no zero-length run.
            if (string.IsNullOrEmpty(value))
                return;

            _styleRuns.Add(new StyleRun(value.Length, style));

            if (_stringBuilder != null)
                _stringBuilder.Append(value);
        }

        #endregion

        #region Construtors

        /// <summary>
        /// Initializes a new instance of StyleRunWriter optionally capturing the written text.
        /// </summary>
        public StyleRunWriter(StringBuilder stringBuilder = null)
        {
            _styleRuns = new List<StyleRun>();
            _stringBuilder = stringBuilder;
        }

        #endregion
    }
}
