/*
 * Holds one ConfigSocialVO row decoded from a binary stream. It reads three Int32 values, the
 * iconUrl string, the rewards table and the url string, strictly in that order. parse only
 * forwards to parseExt, which has an empty body.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Text;
using System.IO;

namespace ILGame
{
    public class ConfigSocialVO : ConfigVOBase
    {
        public int id;
        public int type;
        public int name;
        public string iconUrl;
        public List<List<int>> rewards;
        public string url;

        public void readFromBytes(BinaryReader br)
        {
            id = br.ReadInt32();
            type = br.ReadInt32();
            name = br.ReadInt32();
            // Strings are stored as an Int16 byte count followed by UTF-8 bytes. The count
            // measures bytes, not characters, so "éé" takes 4. A count of 0 gives an empty string,
            // while a negative count makes ReadBytes throw.
            var iconUrl_Length = br.ReadInt16();
            var iconUrl_Bytes = br.ReadBytes(iconUrl_Length);
            iconUrl = UTF8Encoding.UTF8.GetString(iconUrl_Bytes);
            this.rewards = new List<List<int>>();
            var rewards_Length = br.ReadInt16();
            for (var rewards_i = 0; rewards_i < rewards_Length; rewards_i ++)
            {
                List<int> rewards_item = new List<int>();
                this.rewards.Add(rewards_item);
                var rewards_item_Length = br.ReadInt16();
                for (var rewards_item_i = 0; rewards_item_i < rewards_item_Length; rewards_item_i ++)
                {
                    int item_item;
                    item_item = br.ReadInt32();
                    rewards_item.Add(item_item);
                }
            }
            var url_Length = br.ReadInt16();
            var url_Bytes = br.ReadBytes(url_Length);
            url = UTF8Encoding.UTF8.GetString(url_Bytes);
        }

        public void parse()
        {
            this.parseExt();
        }
        private void parseExt()
        {
        }
    }
}
