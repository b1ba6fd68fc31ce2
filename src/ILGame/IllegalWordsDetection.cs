/*
 * Reports whether text contains any listed word as a plain, case-sensitive substring. The list
 * loads once, on the first call with non-empty text: the asset is split on newlines and each line
 * trimmed, so carriage returns and blank lines drop out. A missing asset leaves an empty list that
 * is never reloaded, so every check then returns false.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
    /// <summary>
    /// Checks text against the illegal word list (text asset "IllegalWords", one word a line).
    /// </summary>
    public static class IllegalWordsDetection
    {
        private static List<string> s_words;

        public static bool IsExistIllegalWords(string text)
        {
            if (string.IsNullOrEmpty(text)) return false;
            if (s_words == null)
            {
                s_words = new List<string>();
                TextAsset asset = Resources.Load<TextAsset>("IllegalWords");
                if (asset != null)
                {
                    foreach (string line in asset.text.Split('\n'))
                    {
                        string word = line.Trim();
                        if (word.Length > 0) s_words.Add(word);
                    }
                }
            }
            foreach (string word in s_words)
            {
                if (text.Contains(word)) return true;
            }
            return false;
        }
    }
}
