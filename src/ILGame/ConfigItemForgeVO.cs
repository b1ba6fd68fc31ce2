/*
 * Holds one row of forge configuration, read by readFromBytes, plus two lookups that choose
 * between the smithing entry and the item list. Both lookups compare the passed value with
 * smithingConsume[0], so smithingConsume needs at least one element. It needs two when that value
 * matches in getItemMatCount.
 */
using System.Collections.Generic;

namespace ILGame
{
	/// <summary>
	/// 锻造
	/// </summary>
	public class ConfigItemForgeVO : ConfigVOBase {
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
	
		public int isUse;
	
		/// <summary>
		/// 锻造消耗
		/// </summary>
		public List<int> smithingConsume;
	
		/// <summary>
		/// 用于道具锻造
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
			this.isUse= br.ReadInt32();
			this.smithingConsume= new System.Collections.Generic.List<int>();
			for (int i = br.ReadInt16(); i > 0; i--) {
				int item;
				item= br.ReadInt32();
				this.smithingConsume.Add(item);
			}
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
			// index is matched as a value: with smithingConsume [2001, 3], passing 2001 returns a
			// new list [2001].
			if (index == smithingConsume[0]) {
				var tempImMatList = new List<int>();
				tempImMatList.Add(smithingConsume[0]);
				return tempImMatList;
			}
			
			// Otherwise the item field itself is returned, not a copy, so callers share and can
			// change it.
			return item;
		}
		
		public int getItemMatCount(int index) {
			// With smithingConsume [2001, 3], passing 2001 returns 3, and any other value returns
			// 1.
			if (index == smithingConsume[0]) {
				return smithingConsume[1];
			}

			return 1;
		}
	}
}
