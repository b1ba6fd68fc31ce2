/*
 * Holds one row of identify configuration, read from a binary stream by readFromBytes, plus two
 * lookups that choose between the consumption entry and the item list. Both lookups compare the
 * passed value with look_upConsume[0]. They therefore need look_upConsume to have at least one
 * element, and two elements when that value matches in getItemMatCount.
 */
using System.Collections.Generic;

namespace ILGame
{
	/// <summary>
	/// 鉴定
	/// </summary>
	public class ConfigIdentifyVO : ConfigVOBase {
		public int id;
	
		/// <summary>
		/// 树节点数据通过解析列表分别放置在不同main_id的channel里；第一层为玩法分类；第二层为装备涉及的资源分类,第三层为装备类型
		/// </summary>
		public List<int> treeIndex;
	
		/// <summary>
		/// 所需装备类型组索引
		/// </summary>
		public int type1;
	
		/// <summary>
		/// 所需装备类型组算法
		/// </summary>
		public int type2;
	
		/// <summary>
		/// 鉴定消耗
		/// </summary>
		public List<int> look_upConsume;
	
		/// <summary>
		/// 性质
		/// </summary>
		public int nature;
	
		public int isUse;
	
		/// <summary>
		/// 用于道具鉴定
		/// </summary>
		public List<int> item;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.id= br.ReadInt32();
			this.treeIndex= new System.Collections.Generic.List<int>();
			for (int i = br.ReadInt16(); i > 0; i--) {
				int item;
				item= br.ReadInt32();
				this.treeIndex.Add(item);
			}
			this.type1= br.ReadInt32();
			this.type2= br.ReadInt32();
			this.look_upConsume= new System.Collections.Generic.List<int>();
			for (int i = br.ReadInt16(); i > 0; i--) {
				int item;
				item= br.ReadInt32();
				this.look_upConsume.Add(item);
			}
			this.nature= br.ReadInt32();
			this.isUse= br.ReadInt32();
			this.item= new System.Collections.Generic.List<int>();
			for (int i = br.ReadInt16(); i > 0; i--) {
				int item;
				item= br.ReadInt32();
				this.item.Add(item);
			}
		}
		
		public void parse() {
			parseExt();
		}

		private void parseExt() {
		}
		
		// 获取材料
		public List<int> getItemMatList(int index) {
			// index is compared as a value, not used as a position: with look_upConsume [1001, 5],
			// passing 1001 returns a new list [1001].
			if (index == look_upConsume[0]) {
				var tempImMatList = new List<int>();
				tempImMatList.Add(look_upConsume[0]);
				return tempImMatList;
			}
			
			// Any other value returns the item list field itself, not a copy, so changes made by a
			// caller alter this config row.
			return item;
		}
		
		public int getItemMatCount(int index) {
			// With look_upConsume [1001, 5], passing 1001 returns 5; any other value returns 1.
			if (index == look_upConsume[0]) {
				return look_upConsume[1];
			}

			return 1;
		}
	}
}
