/*
 * Holds one enemy record: an id, a UTF-8 name, a base id, two length-prefixed integer lists, two
 * integers and three booleans, read in that order by readFromBytes.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using Zero;

namespace ILGame {
	public class ConfigEnemyVO : ConfigVOBase
	{
		public int id;
		public string name;
		public int baseFormerId;
		public List<int> level;
		public List<int> Count;
		public int exp;
		public int weaponType;
		public bool isCatch;
		public bool isBoss;
		public bool isUse;

		public void readFromBytes(BinaryReader br) 
		{
			this.id = br.ReadInt32();
			// name is a 16-bit byte count followed by that many UTF-8 bytes, and a count of 0
			// gives an empty name.
			int nameByteLength = br.ReadInt16();
			byte[] nameTemp =br.ReadBytes(nameByteLength);
			this.name = Encoding.UTF8.GetString(nameTemp);
			this.baseFormerId = br.ReadInt32();
			this.level = new List<int>();
			// level and Count each have their own 16-bit count. Counts 2 and 1 use 2 + 8 + 2 + 4
			// bytes.
			int levelLength = br.ReadInt16();
			for(int levelIndex = 0; levelIndex < levelLength; levelIndex++)
			{
				int levelItem = br.ReadInt32();
				this.level.Add(levelItem);
			}
			this.Count = new List<int>();
			int CountLength = br.ReadInt16();
			for(int jj = 0; jj < CountLength; jj++)
			{
				int CountItem = br.ReadInt32();
				this.Count.Add(CountItem);
			}
			this.exp = br.ReadInt32();
			this.weaponType = br.ReadInt32();
			// ReadBoolean takes one byte each, where 0 is false and any other value is true, so
			// the three flags end the record with 3 bytes.
			this.isCatch = br.ReadBoolean();
			this.isBoss = br.ReadBoolean();
			this.isUse = br.ReadBoolean();
		}

		public void parse()
		{
			this.parseExt ();
		}

		private void parseExt()
		{
		}

		public ConfigEnemyVO()
		{
		}

	}
}
