/*
 * Reads seven integers, a flat assignment list, a nested reward table, a flat gotips list and a
 * trailing sort value, in that order, from a binary stream. parse forwards to the empty parseExt.
 */
using ILGame;
using System.Collections.Generic;
using System.IO;

namespace ILGame
{
    public class ConfigNoviceMissionVO : ConfigVOBase
    {
        public int id;
        public int taskType;
        public int btnid;
        public int btndescibe;
        public int taskid;
        public int describe;
        public int initiation;
        public List<int> assignment;
        public List<List<int>> reward;
        public List<int> gotips;
        public int sort;
        /// <summary>
        /// The first seven fields are fixed size and take 28 bytes before the first variable-length
        /// list.
        /// </summary>
        public void readFromBytes(BinaryReader br)
        {
            id = br.ReadInt32();
            taskType = br.ReadInt32();
            btnid = br.ReadInt32();
            btndescibe = br.ReadInt32();
            taskid = br.ReadInt32();
            describe = br.ReadInt32();
            initiation = br.ReadInt32();
            this.assignment = new List<int>();
            // A flat list is one Int16 count followed by Int32 items. A count of 0 or less leaves
            // the list empty.
            for (var i = br.ReadInt16(); i > 0; i--)
            {

                var intTmpassignment = br.ReadInt32();
                this.assignment.Add(intTmpassignment);

            }
            this.reward = new List<List<int>>();
            // The nested reward table adds an Int16 length before each row. For example, 1, 2, 5,
            // 6 gives [[5, 6]].
            for (var i = br.ReadInt16(); i > 0; i--)
            {
                var rewardList = new List<int>();
                reward.Add(rewardList);

                for (var j = br.ReadInt16(); j > 0; j--)
                {
                    var intTmpreward = br.ReadInt32();
                    rewardList.Add(intTmpreward);

                }

            }

            this.gotips = new List<int>();
            for (var i = br.ReadInt16(); i > 0; i--)
            {

                var intTmpgotips = br.ReadInt32();
                this.gotips.Add(intTmpgotips);

            }

            sort = br.ReadInt32();
        }
        public void parse()
        {
            parseExt();
        }
        void parseExt()
        {

        }
    }
}
