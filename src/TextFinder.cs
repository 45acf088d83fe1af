/*
 * Finds phrases that two texts share. StartSearch splits SourceText into lowercased words keyed by
 * position from 1 in sourceArray. For each TargetText word it then adds every source position
 * holding that word to targetArray and sorts the result. trimShortDuplicatePhraseFromTargetArray
 * scans those sorted positions for runs of consecutive numbers, which are source phrases made only
 * of target words, and returns the long ones as text. StartSearch or StartReverseScan must run
 * first: both collections stay null until then, and each start replaces them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrilaTix
{
    class TextFinder
    {
        public string SourceText;
        public string TargetText;

        /// <summary>
        /// Keys are word positions in SourceText counted from 1; values are the lowercased words
        /// with any punctuation still attached.
        /// </summary>
        public Dictionary<int, string> sourceArray;
        /// <summary>
        /// Source positions whose word also occurs in TargetText, each recorded at most once.
        /// </summary>
        public List<int> targetArray;

        public TextFinder(string _sourceText, string _targetText)
        {
            this.SourceText = _sourceText;
            this.TargetText = _targetText;
        }
        
        /// <summary>
        /// Both collections are rebuilt on each call, so an earlier search's results are dropped.
        /// targetArray is sorted into ascending order, as StartReverseScan does.
        /// </summary>
        public void StartSearch()
        {
            sourceArray = new Dictionary<int, string>();
            targetArray = new List<int>();
            
            this.addElementsToSourceArray(this.SourceText);
            this.addElementsToTargetArray(this.TargetText);
            targetArray.Sort();
        }

        /// <summary>
        /// Builds the same two collections as StartSearch, with the source split done by
        /// addElementsToSourceArray_ReverseScan.
        /// </summary>
        public void StartReverseScan(ref Dictionary<int, string> _sourceArray_LastScan)
        {
            sourceArray = new Dictionary<int, string>();
            targetArray = new List<int>();

            this.addElementsToSourceArray_ReverseScan(this.SourceText, ref _sourceArray_LastScan);

            this.addElementsToTargetArray(this.TargetText);


            targetArray.Sort();
        }


        /// <summary>
        /// Splits only on space, '\n', '\t' and '\r', so "cat." and "cat" count as different words.
        /// For example, "The  cat\nsat" gives {1: "the", 2: "cat", 3: "sat"}; the doubled space is
        /// skipped because aWord is still empty.
        /// </summary>
        private void addElementsToSourceArray(string _newText)
        {
            int _textLength = _newText.Length;
            int count = 1;
            string aWord = "";
            string charAtPos = "";

            _newText = _newText.ToLower();

            for (int i = 0; i < _textLength; i++)
            {
                charAtPos = _newText.Substring(i, 1);

                if (charAtPos == " " | charAtPos == "\n" | charAtPos == "\t" | charAtPos == "\r" | charAtPos == Environment.NewLine)
                {
                    if (aWord.Length == 0)
                    {
                        continue;
                    }
                    else
                    {
                        sourceArray.Add(count, aWord);
                        count++;
                        aWord = "";
                    }
                }
                else
                {
                    aWord += charAtPos;
                }

                // Adds the last word when the text ends without a separator. If the text ended
                // with one, aWord is already empty and nothing is added.
                if (i == _textLength - 1)
                {
                    if (aWord.Trim().Length > 0)
                    {
                        sourceArray.Add(count++, aWord);
                    }
                }
            }
        }

        private void addElementsToSourceArray_ReverseScan(string _newText, ref Dictionary<int, string> _sourceArray_LastScan)
        {
            int _textLength = _newText.Length;
            int count = 1;
            string aWord = "";
            string charAtPos = "";

            _newText = _newText.ToLower();

            for (int i = 0; i < _textLength; i++)
            {
                charAtPos = _newText.Substring(i, 1);

                if (charAtPos == " " | charAtPos == "\n" | charAtPos == "\t" | charAtPos == "\r" | charAtPos == Environment.NewLine)
                {
                    if (aWord.Length == 0)
                    {
                        continue;
                    }
                    else
                    {
                        sourceArray.Add(count, aWord);
                        count++;
                        aWord = "";
                    }
                }
                else
                {
                    aWord += charAtPos;
                }

                if (i == _textLength - 1)
                {
                    if (aWord.Trim().Length > 0)
                    {
                        sourceArray.Add(count++, aWord);
                    }
                }
            }
        }

        /// <summary>
        /// Splits TargetText the same way and scans all of sourceArray for each word, so the work
        /// grows with target words times source words. For example, source "the cat sat on the mat"
        /// and target "the mat" give [1, 5, 6], since "the" matches 1 and 5.
        /// </summary>
        private void addElementsToTargetArray(string _newText)
        {
            int _textLength = _newText.Length;
            string aWord = "";
            string charAtPos = "";

            _newText = _newText.ToLower();

            for (int i = 0; i < _textLength; i++)
            {
                charAtPos = _newText.Substring(i, 1);

                // As in the source split, '\r' also ends a word here.
                if (charAtPos == " " | charAtPos == "\n" | charAtPos == "\t" | charAtPos == "\r" | charAtPos == Environment.NewLine)
                {
                    if (aWord.Length == 0)
                    {
                        continue;
                    }
                    else
                    {
                        foreach (KeyValuePair<int, string> item in this.sourceArray)
                        {
                            if (item.Value == aWord)
                            {
                                // A repeated target word finds the same keys again; this check
                                // keeps each key once.
                                if (!targetArray.Contains(item.Key))
                                {
                                    targetArray.Add(item.Key);
                                }
                            }
                        }

                        aWord = "";
                    }
                }
                else
                {
                    aWord += charAtPos;
                }

                // Same final-word step as in the source split, so a target that ends without a
                // separator still matches its last word.
                if (i == _textLength - 1)
                {
                    if (aWord.Trim().Length > 0)
                    {
                        foreach (KeyValuePair<int, string> item in this.sourceArray)
                        {
                            if (item.Value == aWord)
                            {
                                if (!targetArray.Contains(item.Key))
                                {
                                    targetArray.Add(item.Key);
                                }
                            }
                        }
                    }
                }

                
            }

        }


        /// <summary>
        /// _duplicatePhrasedensity is the minimum phrase length in words: a run of n consecutive
        /// positions reaches duplicateCount n - 1, which must be at least _duplicatePhrasedensity -
        /// 1. Tracing [1, 5, 6] with the default of 2: 1 and 5 aren't adjacent, while 5 and 6 are,
        /// so duplicateCount becomes 1. At 6, the last item, the run closes and yields "the mat ".
        /// </summary>
        public List<string> trimShortDuplicatePhraseFromTargetArray(int _duplicatePhrasedensity = 2)
        {
            List<string> returnList = new List<string>();

            int duplicateCount = 0;
            int itemCount = 0;
            int nextItem = 0;
            bool wasPrevDuplicate = false;
            string aLine = "";
            string aWord = "";

            int wordKey;

            // With one position no pair can form, and with none the loop never runs, so the result
            // is empty either way.
            if (this.targetArray.Count == 1)
            {
                return returnList;
            }



            itemCount = -1;
            foreach (int item in this.targetArray)
            {
                itemCount++;
                nextItem = 0;

                if (itemCount == 0)
                {
                    nextItem = this.targetArray[itemCount + 1];
                    if (item == nextItem - 1)
                    {
                        duplicateCount++;
                        wasPrevDuplicate = true;


                        // With exactly two adjacent positions this returns the joined pair at
                        // once, and unlike the general branch it adds no trailing space.
                        if (this.targetArray.Count == 2)
                        {
                            if (wasPrevDuplicate)
                            {
                                if (_duplicatePhrasedensity <= 2)
                                {
                                    this.sourceArray.TryGetValue(item, out aWord);
                                    aLine = aWord;

                                    this.sourceArray.TryGetValue(nextItem, out aWord);
                                    aLine = aLine + " " + aWord;
                                    returnList.Add(aLine);
                                }

                            }
                            return returnList;
                        }



                    }
                    continue;
                }

                // For the last item nextItem stays 0, which never equals item + 1 because
                // positions start at 1, so any open run is closed here.
                if (itemCount < this.targetArray.Count - 1)
                {
                    nextItem = this.targetArray[itemCount + 1];
                }

                if (nextItem == item + 1)
                {
                    duplicateCount++;
                    wasPrevDuplicate = true;
                }
                else
                {
                    if (nextItem != item + 1)
                    {
                        if (wasPrevDuplicate)
                        {
                            if (duplicateCount >= (_duplicatePhrasedensity - 1))
                            {
                                aLine = "";
                                // Walks back duplicateCount positions from the run's end. Every
                                // key in the run is in sourceArray, and each word is followed by a
                                // space.
                                for (wordKey = item - duplicateCount; wordKey <= item; wordKey++)
                                {
                                    aWord = "";
                                    this.sourceArray.TryGetValue(wordKey, out aWord);
                                    aLine = aLine + aWord + " ";
                                }

                                returnList.Add(aLine);
                            }
                        }
                    }
                    // Resets the run state, so the next run counts from zero.
                    wasPrevDuplicate = false;
                    duplicateCount = 0;
                }
            }





            return returnList;
        }

    }
}
