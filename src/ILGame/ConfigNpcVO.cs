/*
 * Reads one NPC record positionally, in field declaration order: Int32 scalars, two Int16-prefixed
 * UTF-8 strings, three flat integer lists and one nested integer table. The stream carries no
 * field markers, so misreading any variable-length part shifts every later field. parse forwards
 * to the empty parseExt, so values are kept exactly as read.
 */
using ILGame;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ILGame
{
    public class ConfigNpcVO : ConfigVOBase
    {
        public int id;
        public int npcID;
        public int name;
        public int NomalMainMsg;
        public string npcType;
        public List<int> mpression;
        public int floorid;
        public List<int> borncenter;
        public int dir;
        public int graphicname;
        public int createnum;
        public string enemy;
        public int hiding;
        public List<int> LevelShow;
        public int ignoreinvincible;
        public int isWaylay;
        public List<List<int>> npcFightJudge;
        public int shopNpcId;
        public int time;
        public int npcTitleID;
        public int mapDisplay;
        public int mapName;
        public void readFromBytes(BinaryReader br)
        {
            id = br.ReadInt32();
            npcID = br.ReadInt32();
            name = br.ReadInt32();
            NomalMainMsg = br.ReadInt32();
            // npcType and enemy are the only strings. Each is an Int16 byte count followed by
            // UTF-8 bytes, and a count of 0 gives an empty string.
            var npcTypeLen = br.ReadInt16();
            var npcTypeTemp = br.ReadBytes(npcTypeLen);
            this.npcType = System.Text.Encoding.UTF8.GetString(npcTypeTemp);
            this.mpression = new List<int>();
            for (var i = br.ReadInt16(); i > 0; i--)
            {

                var intTmpmpression = br.ReadInt32();
                this.mpression.Add(intTmpmpression);

            }

            floorid = br.ReadInt32();
            this.borncenter = new List<int>();
            // borncenter is a flat list with its own Int16 count, so it can hold any number of
            // integers, not a fixed pair.
            for (var i = br.ReadInt16(); i > 0; i--)
            {

                var intTmpborncenter = br.ReadInt32();
                this.borncenter.Add(intTmpborncenter);

            }

            dir = br.ReadInt32();
            graphicname = br.ReadInt32();
            createnum = br.ReadInt32();
            var enemyLen = br.ReadInt16();
            var enemyTemp = br.ReadBytes(enemyLen);
            this.enemy = System.Text.Encoding.UTF8.GetString(enemyTemp);
            hiding = br.ReadInt32();
            this.LevelShow = new List<int>();
            for (var i = br.ReadInt16(); i > 0; i--)
            {

                var intTmpLevelShow = br.ReadInt32();
                this.LevelShow.Add(intTmpLevelShow);

            }

            ignoreinvincible = br.ReadInt32();
            isWaylay = br.ReadInt32();
            // npcFightJudge is the only two-level table: an Int16 row count, then per row an Int16
            // length and Int32 items.
            this.npcFightJudge = new List<List<int>>();
            for (var i = br.ReadInt16(); i > 0; i--)
            {
                var npcFightJudgeList = new List<int>();
                npcFightJudge.Add(npcFightJudgeList);

                for (var j = br.ReadInt16(); j > 0; j--)
                {
                    var intTmpnpcFightJudge = br.ReadInt32();
                    npcFightJudgeList.Add(intTmpnpcFightJudge);

                }

            }

            // Five Int32 scalars, 20 bytes, close the record after the table.
            shopNpcId = br.ReadInt32();
            time = br.ReadInt32();
            npcTitleID = br.ReadInt32();
            mapDisplay = br.ReadInt32();
            mapName = br.ReadInt32();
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
