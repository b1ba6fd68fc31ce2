/*
 * Holds one skill-type record: readFromBytes reads an Int32 id, an Int16-counted list of Int32
 * values, then an Int16 byte length and that many UTF-8 bytes for desc; parse only forwards to
 * parseExt.
 */
using System.Collections.Generic;
using System.IO;
using Sirenix.OdinInspector;

namespace ILGame
{
    public class ConfigEntrySkillTypeVO : ConfigVOBase
    {
        public int id;
        public List<int> magic;
        public string desc;
        
        public void readFromBytes(BinaryReader br)
        {
			id = br.ReadInt32();
			magic = new List<int>();
			var magicLen = br.ReadInt16();
			for (var i = 0;i<magicLen;i++) {
				var item = br.ReadInt32();
				magic.Add(item);
			}
			var descLen = br.ReadInt16();
			var descBts = br.ReadBytes(descLen);
			desc = System.Text.Encoding.UTF8.GetString(descBts);
			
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
