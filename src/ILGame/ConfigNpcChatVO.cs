/*
 * Reads three Int32 values, a nested chooseEvent integer table and a trailing npcName integer from
 * a binary stream. parse forwards to the empty parseExt.
 */
using ILGame;
using System.Collections.Generic;
using System.IO;

namespace ILGame
{
    public class ConfigNpcChatVO : ConfigVOBase
    {
        public int id;
        public int npcId;
        public int chat;
        public List<List<int>> chooseEvent;
        public int npcName;
        public void readFromBytes(BinaryReader br)
        {
            id = br.ReadInt32();
            npcId = br.ReadInt32();
            chat = br.ReadInt32();
            this.chooseEvent = new List<List<int>>();
            // The row count and each row's length are Int16 values. npcName is read only after all
            // rows, so a wrong count here misplaces it.
            for (var i = br.ReadInt16(); i > 0; i--)
            {
                var chooseEventList = new List<int>();
                chooseEvent.Add(chooseEventList);

                for (var j = br.ReadInt16(); j > 0; j--)
                {
                    var intTmpchooseEvent = br.ReadInt32();
                    chooseEventList.Add(intTmpchooseEvent);

                }

            }

            npcName = br.ReadInt32();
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
