/*
 * Holds one record made of an id and two tables of integer rows, read by readFromBytes from a
 * binary stream in the order id, type, effect; parse only forwards to parseExt.
 */
using System.Collections.Generic;
using System.IO;
using Sirenix.OdinInspector;

namespace ILGame
{
    public class ConfigEntryVO : ConfigVOBase
    {
        public int id;
        public List<List<int>> type;
        public List<List<int>> effect;
        
        public void readFromBytes(BinaryReader br)
        {
			id = br.ReadInt32();
			type = new List<List<int>>();
			// Each table is an Int16 row count, then per row an Int16 value count and that many
			// Int32 values.
			var typeLen = br.ReadInt16();
			for (var i = 0;i<typeLen;i++) {
				var item = new List<int>();
				type.Add(item);
				var itemLen = br.ReadInt16();
				for (var j = 0;j<itemLen;j++) {
					var item2 = br.ReadInt32();
					item.Add(item2);
				}
			}
			effect = new List<List<int>>();
			var effectLen = br.ReadInt16();
			for (var i = 0;i<effectLen;i++) {
				var item = new List<int>();
				effect.Add(item);
				var itemLen = br.ReadInt16();
				for (var j = 0;j<itemLen;j++) {
					var item2 = br.ReadInt32();
					item.Add(item2);
				}
			}
			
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
