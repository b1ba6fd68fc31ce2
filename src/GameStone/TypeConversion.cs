using System.Collections.Generic;
using FairyGUI;

namespace GameStone
{
    /// <summary>
    /// Collects emoji by code point into one dictionary for the rich text fields.
    /// </summary>
    public class TypeConversion
    {
        private readonly Dictionary<uint, Emoji> m_emojis = new Dictionary<uint, Emoji>();

        public Dictionary<uint, Emoji> GetDicByID(uint id, Emoji emoji)
        {
            m_emojis[id] = emoji;
            return m_emojis;
        }
    }
}
