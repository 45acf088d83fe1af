using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PrilaTix
{
    /// <summary>
    /// Finds phrases of a new text that also stand, word for word, in an original text. Both
    /// texts are split into words normalised as Form1 does for its exact match (letters only,
    /// lower case) and numbered from 1.
    /// </summary>
    class WordMatch
    {
        /// <summary>
        /// One word of a text and the original-text positions that hold the same word.
        /// </summary>
        public class Word
        {
            public int Position;
            public string NormalizedText;
            public bool DuplicateImpression;
            public List<int> MatchingWorkIDs = new List<int>();
        }

        public Dictionary<int, Word> wm_OriginalWork_WordList;
        public Dictionary<int, Word> wm_NewWork_WordList;
        public List<string> wm_DuplicatePhraseList = new List<string>();

        public WordMatch(string _originalWork, string _newWork, int _duplicationSearchDensity)
        {
            wm_OriginalWork_WordList = SplitIntoWords(_originalWork);
            wm_NewWork_WordList = SplitIntoWords(_newWork);

            foreach (Word _newWord in wm_NewWork_WordList.Values)
            {
                _newWord.MatchingWorkIDs = wm_OriginalWork_WordList.Values.Where(w => w.NormalizedText == _newWord.NormalizedText).Select(w => w.Position).ToList();
            }

            FindDuplicatePhrases(_duplicationSearchDensity);
        }

        /// <summary>
        /// Returns the words at the given positions of the list, separated by spaces; positions
        /// not in the list are skipped.
        /// </summary>
        public string LookupMatchingIDs(List<int> _ids, ref Dictionary<int, Word> _wordList)
        {
            List<string> _words = new List<string>();
            foreach (int _id in _ids)
            {
                Word _word;
                if (_wordList.TryGetValue(_id, out _word))
                {
                    _words.Add(_word.NormalizedText);
                }
            }
            return String.Join(" ", _words);
        }

        /// <summary>
        /// Letters A-Z and a-z are kept in lower case and every other character separates words.
        /// </summary>
        static Dictionary<int, Word> SplitIntoWords(string _text)
        {
            StringBuilder _normalized = new StringBuilder();
            foreach (char _char in Util.N2S(_text))
            {
                _normalized.Append((_char >= 'A' && _char <= 'Z') || (_char >= 'a' && _char <= 'z') ? Char.ToLowerInvariant(_char) : ' ');
            }

            Dictionary<int, Word> _words = new Dictionary<int, Word>();
            foreach (string _part in _normalized.ToString().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                _words.Add(_words.Count + 1, new Word() { Position = _words.Count + 1, NormalizedText = _part });
            }
            return _words;
        }

        /// <summary>
        /// A run starts where a new word matches an original word and the words before them do
        /// not; it is kept when it holds at least _density words. The longest run from each new
        /// position is listed once, and the original words of every kept run are marked.
        /// </summary>
        void FindDuplicatePhrases(int _density)
        {
            foreach (Word _newWord in wm_NewWork_WordList.Values)
            {
                int _i = _newWord.Position, _longestRun = 0;
                foreach (int _j in _newWord.MatchingWorkIDs)
                {
                    if (_i > 1 && _j > 1 && wm_NewWork_WordList[_i - 1].NormalizedText == wm_OriginalWork_WordList[_j - 1].NormalizedText)
                    {
                        continue;
                    }

                    int _run = 0;
                    while (wm_NewWork_WordList.ContainsKey(_i + _run) && wm_OriginalWork_WordList.ContainsKey(_j + _run)
                           && wm_NewWork_WordList[_i + _run].NormalizedText == wm_OriginalWork_WordList[_j + _run].NormalizedText)
                    {
                        _run++;
                    }

                    if (_run >= _density)
                    {
                        for (int _k = _j; _k < _j + _run; _k++)
                        {
                            wm_OriginalWork_WordList[_k].DuplicateImpression = true;
                        }
                        _longestRun = Math.Max(_longestRun, _run);
                    }
                }

                if (_longestRun > 0)
                {
                    wm_DuplicatePhraseList.Add(LookupMatchingIDs(Enumerable.Range(_i, _longestRun).ToList(), ref wm_NewWork_WordList));
                }
            }
        }
    }
}
