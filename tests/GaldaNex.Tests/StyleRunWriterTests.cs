/*
 * Checks that StyleRunWriter appends every write's text to one builder and keeps one style run for
 * each non-empty write.
 */
using System.Linq;
using System.Text;
using ScintillaNET;
using Xunit;

namespace GaldaNex.Tests
{
    public class StyleRunWriterTests
    {
        [Fact]
        public void CollectsTextAndOneRunPerWrite()
        {
            StringBuilder text = new StringBuilder();
            StyleRunWriter writer = new StyleRunWriter(text);
            writer.Write("kick ", 1);
            // An empty write adds no run, so the runs come out as lengths 5 and 3 with styles 1
            // and 3.
            writer.Write("", 2);
            writer.Write("Bob", 3);

            Assert.Equal("kick Bob", text.ToString());
            Assert.Equal(new[] { 5, 3 }, writer.GetStyles().Select(run => run.Length));
            Assert.Equal(new[] { 1, 3 }, writer.GetStyles().Select(run => run.Style));
        }
    }
}
