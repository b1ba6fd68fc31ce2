/*
 * Holds one row of group configuration, filled by readFromBytes from a binary stream in a fixed
 * field order and then finished by parse, whose extension step is empty here. The stream carries
 * no field tags, so reads must follow this exact order.
 */
namespace ILGame
{
	/// <summary>
	/// 组配置
	/// </summary>
	public class ConfigGroupVO : ConfigVOBase {
		public int id;
	
		public int name;
	
		public System.Collections.Generic.List<System.Collections.Generic.List<int>> enemyID;
	
		public bool isUse;
	
		public int buff;
	
		public int haveEncounter;
	
		public int haveNoEncounter;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.id= br.ReadInt32();
			this.name= br.ReadInt32();
			this.enemyID= new System.Collections.Generic.List<System.Collections.Generic.List<int>>();
			// enemyID is read as an Int16 row count; each row then gives an Int16 item count
			// followed by that many Int32 values. A zero or negative count yields an empty list or
			// row.
			for (int i = br.ReadInt16(); i > 0; i--) {
				var list = new System.Collections.Generic.List<int>();
				this.enemyID.Add(list);
				for (int j = br.ReadInt16(); j > 0; j--) {
					int item;
					item= br.ReadInt32();
					list.Add(item);
				}
			}
			this.isUse= br.ReadBoolean();
			this.buff= br.ReadInt32();
			this.haveEncounter= br.ReadInt32();
			this.haveNoEncounter= br.ReadInt32();
		}
		
		public void parse() {
			parseExt();
		}

		private void parseExt() {
		}
	}
}
