/*
 * Holds one ConfigTargetVO row. readFromBytes reads id and explain as Int32, isDie and isSelf as
 * one byte each, then scene, target and targetNum, 22 bytes per record.
 */
using System.Xml.Serialization;
using System.IO;

namespace ILGame
{
    public class ConfigTargetVO : ConfigVOBase
    {
        public int id;
        public int explain;
        public bool isDie;
        public bool isSelf;
        public int scene;
        public int target;
        public int targetNum;

        public void readFromBytes(BinaryReader br)
        {
            id = br.ReadInt32();
            explain = br.ReadInt32();
            // ReadBoolean treats any nonzero byte as true.
            isDie = br.ReadBoolean();
            isSelf = br.ReadBoolean();
            scene = br.ReadInt32();
            target = br.ReadInt32();
            targetNum = br.ReadInt32();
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
