/*
 * Decodes one equipment-strengthen record from a binary stream and answers material lookups on it.
 * readFromBytes fills every field in a fixed order. It must run before getItemMatList or
 * getItemMatCount, which read mainCompoundId, compoundId and subItemid. Flat lists are stored as
 * an Int16 count followed by that many Int32 values, and nested lists repeat that shape for each
 * inner list. parse only calls parseExt, whose body is empty.
 */
namespace ILGame
{
    using System.Collections.Generic;
    using System.IO;

    public class ConfigEquipmentStrengthenVO : ConfigVOBase
    {
        public int id;
        public List<int> treeIndex;
        public int getLib;
        public int faiLib;
        public int index;
        public List<List<int>> mainCompoundId;
        public List<List<int>> compoundId;
        public int type1;
        public int type2;
        public int getItemName;
        public int mainCompoundName;
        public int tips;
        public int synthesisSuccess;
        public List<int> money;
        public List<List<int>> subItemid;
        public int show;

        /// <summary>
        /// The order of reads must match the byte layout exactly, because each read advances the
        /// stream and swapping two reads shifts every later field. Counts are signed Int16, so a
        /// negative count reads nothing and no count can exceed 32767.
        /// </summary>
        public void readFromBytes(BinaryReader br)
        {
            this.id = br.ReadInt32();
            this.treeIndex = new List<int>();
            {
                int num = br.ReadInt16();
                for (int i = 0; i < num; i++)
                {
                    int item = br.ReadInt32();
                    this.treeIndex.Add(item);
                }
            }
            this.getLib = br.ReadInt32();
            this.faiLib = br.ReadInt32();
            this.index = br.ReadInt32();
            this.mainCompoundId = new List<List<int>>();
            {
                // The outer count comes first, then each inner list has its own Int16 count and
                // values; for example, counts 2, then 2 with values a and b, then 1 with value c,
                // yield [[a, b], [c]].
                int num3 = br.ReadInt16();
                for (int j = 0; j < num3; j++)
                {
                    List<int> list = new List<int>();
                    this.mainCompoundId.Add(list);
                    int num5 = br.ReadInt16();
                    for (int k = 0; k < num5; k++)
                    {
                        int num7 = br.ReadInt32();
                        list.Add(num7);
                    }
                }
            }
            this.compoundId = new List<List<int>>();
            {
                int num9 = br.ReadInt16();
                for (int m = 0; m < num9; m++)
                {
                    List<int> list2 = new List<int>();
                    this.compoundId.Add(list2);
                    int num11 = br.ReadInt16();
                    for (int n = 0; n < num11; n++)
                    {
                        int num13 = br.ReadInt32();
                        list2.Add(num13);
                    }
                }
            }
            this.type1 = br.ReadInt32();
            this.type2 = br.ReadInt32();
            this.getItemName = br.ReadInt32();
            this.mainCompoundName = br.ReadInt32();
            this.tips = br.ReadInt32();
            this.synthesisSuccess = br.ReadInt32();
            this.money = new List<int>();
            {
                int num14 = br.ReadInt16();
                for (int num15 = 0; num15 < num14; num15++)
                {
                    int num16 = br.ReadInt32();
                    this.money.Add(num16);
                }
            }
            this.subItemid = new List<List<int>>();
            {
                int num17 = br.ReadInt16();
                for (int num18 = 0; num18 < num17; num18++)
                {
                    List<int> list3 = new List<int>();
                    this.subItemid.Add(list3);
                    int num19 = br.ReadInt16();
                    for (int num20 = 0; num20 < num19; num20++)
                    {
                        int num21 = br.ReadInt32();
                        list3.Add(num21);
                    }
                }
            }
            this.show = br.ReadInt32();
        }

        public void parse()
        {
            this.parseExt();
        }

        private void parseExt()
        {
        }

        /// <summary>
        /// The index parameter, not the field of that name, picks the source. Case 1 copies the
        /// first mainCompoundId row, or gives an empty list when there is none. Case 2 returns the
        /// first compoundId row whose element 0 equals id, or null when no row matches; that row is
        /// the stored list itself, so changing it changes this record. Any other value yields a new
        /// one-element list holding id.
        /// </summary>
        public List<int> getItemMatList(int index, int id = 0)
        {
            if (index == 1)
            {
                List<int> list = new List<int>();
                if (this.mainCompoundId != null && this.mainCompoundId.Count > 0)
                {
                    for (int num = 0; num < this.mainCompoundId[0].Count; num++)
                    {
                        list.Add(this.mainCompoundId[0][num]);
                    }
                }
                return list;
            }
            if (index == 2)
            {
                for (int i = 0; i < this.compoundId.Count; i++)
                {
                    // Each compoundId row needs at least one element, or indexing [0] throws
                    // ArgumentOutOfRangeException.
                    if (this.compoundId[i][0] == id)
                    {
                        return this.compoundId[i];
                    }
                }
                return null;
            }
            List<int> list2 = new List<int>();
            list2.Add(id);
            return list2;
        }

        /// <summary>
        /// Returns the count paired with a material and falls back to 1. Case 1 always returns 1,
        /// case 2 reads element 1 of the first compoundId row starting with id, and other values
        /// search subItemid the same way. With compoundId = [[5001, 3], [5002, 7]],
        /// getItemMatCount(2, 5002) returns 7 and getItemMatCount(2, 9999) returns 1.
        /// </summary>
        public int getItemMatCount(int index, int id = 0)
        {
            if (index == 1)
            {
                return 1;
            }
            if (index == 2)
            {
                for (int i = 0; i < this.compoundId.Count; i++)
                {
                    if (this.compoundId[i][0] == id)
                    {
                        return this.compoundId[i][1];
                    }
                }
                return 1;
            }
            for (int j = 0; j < this.subItemid.Count; j++)
            {
                if (this.subItemid[j][0] == id)
                {
                    return this.subItemid[j][1];
                }
            }
            return 1;
        }
    }
}
