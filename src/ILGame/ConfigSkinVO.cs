/*
 * Holds one ConfigSkinVO row read from a binary stream and offers a bounds-checked lookup into its
 * AddAtt table. readFromBytes must run first: it reads seven Int32 values, the AddAtt table and
 * level, in that fixed order. GetAddAtt then reads from the table that readFromBytes built.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace ILGame
{
    public class ConfigSkinVO : ConfigVOBase
    {
        public int id;
        public int name;
        public int orderIndex;
        public int skinGet;
        public int text;
        public int type;
        public int canPreview;
        public List<List<int>> AddAtt;
        public int level;

        public void readFromBytes(BinaryReader br)
        {
            id = br.ReadInt32();
            name = br.ReadInt32();
            orderIndex = br.ReadInt32();
            skinGet = br.ReadInt32();
            text = br.ReadInt32();
            type = br.ReadInt32();
            canPreview = br.ReadInt32();
            this.AddAtt = new List<List<int>>();
            var AddAtt_Length = br.ReadInt16();
            for (var AddAtt_i = 0; AddAtt_i < AddAtt_Length; AddAtt_i ++)
            {
                List<int> AddAtt_item = new List<int>();
                this.AddAtt.Add(AddAtt_item);
                var AddAtt_item_Length = br.ReadInt16();
                for (var AddAtt_item_i = 0; AddAtt_item_i < AddAtt_item_Length; AddAtt_item_i ++)
                {
                    int item_item;
                    item_item = br.ReadInt32();
                    AddAtt_item.Add(item_item);
                }
            }
            level = br.ReadInt32();
        }

        public void parse()
        {
            this.parseExt();
        }
        private void parseExt()
        {
        }

        /// <summary>
        /// Returns AddAtt[index1][index2], or 0 when either index is past the end. With two rows of
        /// lengths 2 and 1, (1,0) gives the stored value, while (1,1) and (2,0) give 0. A stored 0
        /// cannot be told apart from a miss. Indices must be non-negative, because a negative one
        /// passes the Count test and the indexer then throws ArgumentOutOfRangeException.
        /// </summary>
        public int GetAddAtt(int index1, int index2)
        {
            if (AddAtt.Count > index1 && AddAtt[index1].Count > index2)
            {
                return AddAtt[index1][index2];
            }
            return 0;
        }
    }
}
