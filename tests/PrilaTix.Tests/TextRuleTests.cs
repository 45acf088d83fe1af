/*
 * Tests, through direct calls, the phrase matching behind Form1's Start Match and UtilS's URL
 * trimming. A TextFinder takes a source text and a target text. StartSearch or StartReverseScan
 * runs first, then trimShortDuplicatePhraseFromTargetArray(n) returns the shared word runs of at
 * least n words.
 */
using System.Linq;
using Xunit;

namespace PrilaTix.Tests
{
    /// <summary>
    /// Rules behind Form1's "Start Match" (TextFinder) and the URL trimming of UtilS.
    /// </summary>
    public class TextRuleTests
    {
        [Fact]
        public void StartMatch_ListsPhrasesSharedByBothTexts_WhenLongEnough()
        {
            var finder = new TextFinder("the quick brown fox jumps over the lazy dog",
                                        "a quick brown fox sat near one lazy dog today");
            // At a minimum of 3 words only "quick brown fox" qualifies, while "lazy dog" appears
            // only at a minimum of 2.
            finder.StartSearch();

            var phrases = finder.trimShortDuplicatePhraseFromTargetArray(3);
            Assert.Equal(new[] { "quick brown fox " }, phrases.ToArray());

            var pairs = finder.trimShortDuplicatePhraseFromTargetArray(2);
            Assert.Contains("quick brown fox ", pairs);
            Assert.Contains("lazy dog ", pairs);
        }

        [Fact]
        public void StartMatch_TwoWordRunIsJoinedWithoutTrailingSpace()
        {
            var finder = new TextFinder("alpha beta gamma", "beta gamma");
            finder.StartSearch();

            // The run "beta gamma" ends both texts and comes back without a trailing space; a
            // minimum of 3 drops it.
            Assert.Equal(new[] { "beta gamma" }, finder.trimShortDuplicatePhraseFromTargetArray(2).ToArray());
            Assert.Empty(finder.trimShortDuplicatePhraseFromTargetArray(3));
        }

        [Fact]
        public void StartMatchAndReverseScan_WindowsLineBreakEndsASourceWord()
        {
            // The "\r\n" must split "beta" from "gamma" like a space, or the run "beta gamma"
            // would not match.
            var finder = new TextFinder("alpha beta\r\ngamma", "beta gamma");
            finder.StartSearch();
            Assert.Equal(new[] { "beta gamma" }, finder.trimShortDuplicatePhraseFromTargetArray(2).ToArray());

            var reverse = new TextFinder("alpha beta\r\ngamma", "beta gamma\r\n");
            // The reverse scan borrows the first finder's sourceArray, so that finder's
            // StartSearch must run first.
            reverse.StartReverseScan(ref finder.sourceArray);
            Assert.Equal(new[] { "beta gamma" }, reverse.trimShortDuplicatePhraseFromTargetArray(2).ToArray());
        }

        [Fact]
        public void ReverseScan_SortsPositionsSoRunsFormInSourceOrder()
        {
            var first = new TextFinder("one two three four", "four three two");
            first.StartSearch();
            var reverse = new TextFinder("one two three four", "three two four\r\n");
            reverse.StartReverseScan(ref first.sourceArray);

            // "three two four" hits source words 2, 3 and 4 out of order; sorting them gives one
            // run, "two three four ".
            Assert.Equal(new[] { 2, 3, 4 }, reverse.targetArray.ToArray());
            Assert.Equal(new[] { "two three four " }, reverse.trimShortDuplicatePhraseFromTargetArray(3).ToArray());
        }

        [Theory]
        [InlineData("https://www.example.com/a", "example.com/a")]
        [InlineData("HTTP://example.com", "example.com")]
        [InlineData("//www.cdn.net/x.js", "cdn.net/x.js")]
        [InlineData("ftp://example.com", "ftp://example.com")]
        [InlineData(null, "")]
        public void TrimProtocolText_DropsSchemeAndWww(string url, string expected)
        {
            // A null URL gives an empty string, and an ftp URL comes back unchanged.
            Assert.Equal(expected, UtilS.Trim_ProtocolText(url));
        }
    }
}
