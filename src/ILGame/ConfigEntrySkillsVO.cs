/*
 * Holds one record of four Int32 fields, which readFromBytes reads in declaration order, 16 bytes
 * in all; changing either order misaligns every later field.
 */
using System.IO;
using Sirenix.OdinInspector;

namespace ILGame
{
    public class ConfigEntrySkillsVO : ConfigVOBase
    {
        public int id;
        public int effectValue2;
        public int description;
        public int BriefDescription;
        
        public void readFromBytes(BinaryReader br)
        {
			id = br.ReadInt32();
			effectValue2 = br.ReadInt32();
			description = br.ReadInt32();
			BriefDescription = br.ReadInt32();
			
        }
        
		public void parse() {
			parseExt();
		}
		/** 扩展解析 (请将代码写到这里) */
		private void parseExt()
		{
		}
	}
	
	
}
