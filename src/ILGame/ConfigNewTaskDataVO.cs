/*
 * Reads one task record from a purely positional binary layout: Int32 scalars, Int16-prefixed
 * UTF-8 strings, and nested lists whose row and item counts come from Int16 prefixes.
 * readFromBytes must consume every field in declaration order. One misread count shifts all later
 * reads and usually ends in garbage values or an EndOfStreamException. parse then runs parseExt,
 * which does no work here, so the record keeps only the raw values.
 */
using ILGame;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ILGame
{
    public class ConfigNewTaskDataVO : ConfigVOBase
    {
        public int Id;
        public int nextTask;
        public int npcId;
        public List<List<int>> ItemShow;
        public int status;
        public List<List<string>> accept;
        public string finish;
        public List<List<int>> item;
        public List<List<int>> DelItem;
        public int teamId;
        public int group;
        public int rank;
        public int type;
        public int particularDescription;
        public int automatic;
        public int canDelete;
        public int isReset;
        public List<int> helpPoint;
        public List<List<int>> prize;
        public List<List<int>> BonusDisplay;
        public int NpcNames;
        public int taskDescription;
        public int taskLibDesc;
        public int taskName;
        public List<List<int>> taskfirstfinding;
        /// <summary>
        /// Most containers here are nested integer tables. accept is the only nested table of
        /// strings, and finish is the only standalone string.
        /// </summary>
        public void readFromBytes(BinaryReader br)
        {
            Id = br.ReadInt32();
            nextTask = br.ReadInt32();
            npcId = br.ReadInt32();
            this.ItemShow = new List<List<int>>();
            // Each nested table is an Int16 row count, then for each row an Int16 item count and
            // that many Int32 values. A row with 0 items is kept as an empty list, so row
            // positions are preserved.
            for (var i = br.ReadInt16(); i > 0; i--)
            {
                var ItemShowList = new List<int>();
                ItemShow.Add(ItemShowList);

                for (var j = br.ReadInt16(); j > 0; j--)
                {
                    var intTmpItemShow = br.ReadInt32();
                    ItemShowList.Add(intTmpItemShow);

                }

            }

            status = br.ReadInt32();
            this.accept = new List<List<string>>();
            // accept has the same two-level shape, but each item is an Int16 byte length plus
            // UTF-8 bytes. For example, row count 1, item count 2, then lengths 1 and 2 with their
            // bytes give one row of two strings.
            for (var i = br.ReadInt16(); i > 0; i--)
            {
                var acceptList = new List<string>();
                accept.Add(acceptList);

                for (var j = br.ReadInt16(); j > 0; j--)
                {
                    var intLenaccept = br.ReadInt16();
                    var arraccept = br.ReadBytes(intLenaccept);
                    var stringTmpaccept = System.Text.Encoding.UTF8.GetString(arraccept);
                    acceptList.Add(stringTmpaccept);

                }

            }

            // finish is a single string, not a list. A zero length gives an empty string.
            var finishLen = br.ReadInt16();
            var finishTemp = br.ReadBytes(finishLen);
            this.finish = System.Text.Encoding.UTF8.GetString(finishTemp);
            this.item = new List<List<int>>();
            for (var i = br.ReadInt16(); i > 0; i--)
            {
                var itemList = new List<int>();
                item.Add(itemList);

                for (var j = br.ReadInt16(); j > 0; j--)
                {
                    var intTmpitem = br.ReadInt32();
                    itemList.Add(intTmpitem);

                }

            }

            this.DelItem = new List<List<int>>();
            for (var i = br.ReadInt16(); i > 0; i--)
            {
                var DelItemList = new List<int>();
                DelItem.Add(DelItemList);

                for (var j = br.ReadInt16(); j > 0; j--)
                {
                    var intTmpDelItem = br.ReadInt32();
                    DelItemList.Add(intTmpDelItem);

                }

            }

            // Eight plain Int32 scalars follow the DelItem table back to back, 32 bytes in total.
            teamId = br.ReadInt32();
            group = br.ReadInt32();
            rank = br.ReadInt32();
            type = br.ReadInt32();
            particularDescription = br.ReadInt32();
            automatic = br.ReadInt32();
            canDelete = br.ReadInt32();
            isReset = br.ReadInt32();
            this.helpPoint = new List<int>();
            // helpPoint is flat: one Int16 count, then that many Int32 values, with no per-row
            // prefix.
            for (var i = br.ReadInt16(); i > 0; i--)
            {

                var intTmphelpPoint = br.ReadInt32();
                this.helpPoint.Add(intTmphelpPoint);

            }
            this.prize = new List<List<int>>();
            for (var i = br.ReadInt16(); i > 0; i--)
            {
                var prizeList = new List<int>();
                prize.Add(prizeList);

                for (var j = br.ReadInt16(); j > 0; j--)
                {
                    var intTmpprize = br.ReadInt32();
                    prizeList.Add(intTmpprize);

                }

            }

            this.BonusDisplay = new List<List<int>>();
            for (var i = br.ReadInt16(); i > 0; i--)
            {
                var BonusDisplayList = new List<int>();
                BonusDisplay.Add(BonusDisplayList);

                for (var j = br.ReadInt16(); j > 0; j--)
                {
                    var intTmpBonusDisplay = br.ReadInt32();
                    BonusDisplayList.Add(intTmpBonusDisplay);

                }

            }

            NpcNames = br.ReadInt32();
            taskDescription = br.ReadInt32();
            taskLibDesc = br.ReadInt32();
            taskName = br.ReadInt32();
            // taskfirstfinding is read last, so the reader ends up just after this table.
            this.taskfirstfinding = new List<List<int>>();
            for (var i = br.ReadInt16(); i > 0; i--)
            {
                var taskfirstfindingList = new List<int>();
                taskfirstfinding.Add(taskfirstfindingList);

                for (var j = br.ReadInt16(); j > 0; j--)
                {
                    var intTmptaskfirstfinding = br.ReadInt32();
                    taskfirstfindingList.Add(intTmptaskfirstfinding);

                }

            }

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
