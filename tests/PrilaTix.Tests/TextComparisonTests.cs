using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PrilaTix.Tests
{
    /// <summary>
    /// Form1's text comparison run on the sample texts the form loads, as a user clicks it.
    /// </summary>
    public class TextComparisonTests
    {
        /// <summary>
        /// The lines after the given heading of the results box, up to the next blank line.
        /// </summary>
        static string[] Section(RichTextBox _results, string _heading)
        {
            return _results.Lines.SkipWhile(l => !l.StartsWith(_heading)).Skip(1).TakeWhile(l => l.Length > 0).Select(l => l.Trim()).ToArray();
        }

        [Fact]
        public void StartMatchAndPatternMatch_ListSharedPhrasesOfSampleTexts_NoneAboveLongestRun()
        {
            using (var form = new Form1())
            {
                form.Show();
                var results = Ui.Find<RichTextBox>(form, "txtResults");
                var density = Ui.Find<NumericUpDown>(form, "txtDuplicationSearchDensity");

                // Sample texts share "the operations and" and the 8-word run
                // "and the their information and information systems and".
                Ui.Find<Button>(form, "cmdPatternMatch").PerformClick();
                Assert.Equal(new[] { "the operations and", "and the their information and information systems and" },
                             Section(results, "=====Duplicate Phrase Found"));

                // Start Match: every word of the original occurs in the new text, so the initial
                // scan is the whole original; the reverse scan splits the new text at "assets".
                const string original = "and the information the operations and the their information and information systems and";
                density.Value = 2;
                Ui.Find<Button>(form, "cmdStartMatch").PerformClick();
                Assert.Equal(new[] { original }, Section(results, "Match found in initial scan"));
                Assert.Equal(new[] { "the operations and", "and the their information and information systems and" },
                             Section(results, "Match found in reverse scan"));

                density.Value = 9;
                Ui.Find<Button>(form, "cmdPatternMatch").PerformClick();
                Assert.Empty(Section(results, "=====Duplicate Phrase Found"));
                Ui.Find<Button>(form, "cmdStartMatch").PerformClick();
                Assert.Equal(new[] { original }, Section(results, "Match found in initial scan"));
                Assert.Empty(Section(results, "Match found in reverse scan"));
            }
        }
    }
}
