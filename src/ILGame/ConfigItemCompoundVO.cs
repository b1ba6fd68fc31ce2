/*
 * Holds one row of synthesis-tree configuration, read by readFromBytes and then finished by parse,
 * which builds a per-row material dictionary from compound. Each compound row is a flat run of
 * pairs [id, count, id, count, ...], and every helper reads it that way. getItemMatCount,
 * getItemMatList and getNeedMatList select a row by position, while getItemMatCountById searches
 * all rows. getCompoundName splits a looked-up name string on '&' and caches the parts for later
 * calls.
 */
using System.Collections.Generic;

namespace ILGame
{
	/// <summary>
	/// 合成树节点配置表
	/// </summary>
	public class ConfigItemCompoundVO : ConfigVOBase {
		public int id;
	
		/// <summary>
		/// 合成分类
		/// </summary>
		public int type1;
	
		/// <summary>
		/// 合成枚分类
		/// </summary>
		public int type2;
	
		/// <summary>
		/// 需要材料
		/// </summary>
		public List<List<int>> compound;
	
		/// <summary>
		/// 合成名称
		/// </summary>
		public int compoundName;
	
		public int getItemName;
	
		/// <summary>
		/// 可获取途径
		/// </summary>
		public List<int> getLib;
	
		public int index;
	
		public bool isShow;
	
		/// <summary>
		/// 合成消耗
		/// </summary>
		public List<List<int>> money;
	
		public int synthesisSuccess;
	
		public string tips;
	
		public List<int> treeIndex;
	
		public int redDot;
	
		/// <summary>
		/// Filled only by parse; before parse runs it is null. Entry i maps material id to count
		/// for compound row i.
		/// </summary>
		public List<Dictionary<int,int>> getNeedMatList;
		
		/// <summary>
		/// Cache for getCompoundName; it is set on the first call and never rebuilt, so a later
		/// change to compoundName is not seen.
		/// </summary>
		private string[] compoundNameList;
		
		public void readFromBytes(System.IO.BinaryReader br) {
			this.id= br.ReadInt32();
			this.type1= br.ReadInt32();
			this.type2= br.ReadInt32();
			this.compound= new System.Collections.Generic.List<System.Collections.Generic.List<int>>();
			for (int i = br.ReadInt16(); i > 0; i--) {
				var list = new System.Collections.Generic.List<int>();
				this.compound.Add(list);
				for (int j = br.ReadInt16(); j > 0; j--) {
					int item;
					item= br.ReadInt32();
					list.Add(item);
				}
			}
			this.compoundName= br.ReadInt32();
			this.getItemName= br.ReadInt32();
			this.getLib= new System.Collections.Generic.List<int>();
			for (int i = br.ReadInt16(); i > 0; i--) {
				int item;
				item= br.ReadInt32();
				this.getLib.Add(item);
			}
			this.index= br.ReadInt32();
			// ReadBoolean consumes one byte here, unlike the four-byte Int32 reads around it.
			this.isShow= br.ReadBoolean();
			this.money= new System.Collections.Generic.List<System.Collections.Generic.List<int>>();
			for (int i = br.ReadInt16(); i > 0; i--) {
				var list = new System.Collections.Generic.List<int>();
				this.money.Add(list);
				for (int j = br.ReadInt16(); j > 0; j--) {
					int item;
					item= br.ReadInt32();
					list.Add(item);
				}
			}
			this.synthesisSuccess= br.ReadInt32();
			int lentips = br.ReadInt16();
			byte[] btips = br.ReadBytes(lentips);
			this.tips = System.Text.Encoding.UTF8.GetString(btips);
			this.treeIndex= new System.Collections.Generic.List<int>();
			for (int i = br.ReadInt16(); i > 0; i--) {
				int item;
				item= br.ReadInt32();
				this.treeIndex.Add(item);
			}
			this.redDot= br.ReadInt32();
		}
		
		/// <summary>
		/// Returns the count of the first pair in row index, for example row [3001, 4, 3002, 1]
		/// gives 4. An index at or past Count returns 0; index must not be negative.
		/// </summary>
		public int getItemMatCount(int index) {
			if (compound.Count > index) {
				return compound[index][1];
			}

			return 0;
		}

		public int getItemMatCountById(int configId)
		{
			// Rows are scanned in order and pairs left to right, and the first matching id returns
			// its count. Rows must have even length, because the count is read at j + 1.
			for (int i = 0; i < compound.Count; i++)
			{
				var itemMatList = compound[i];
				for (int j = 0; j < itemMatList.Count; j += 2)
				{
					int id = itemMatList[j];
					int count = itemMatList[j + 1];
					if (configId == id)
					{
						return count;
					} 
				}  
			}
			
			return 0;
		}
		
		/// <summary>
		/// Collects the ids at even positions of row index, so [3001, 4, 3002, 1] gives [3001,
		/// 3002]. An index past the end gives an empty list.
		/// </summary>
		public List<int> getItemMatList(int index) {
			var tempImMatList = new List<int>();
			if (compound.Count > index) {
				for (int i = 0; i < compound[index].Count; i +=2) {
					var id = compound[index][i];
					tempImMatList.Add(id);
				}
			}
			return tempImMatList;
		}
		
		public string getCompoundName(int index) {
			// The name for compoundName is fetched and split once; for a value "A&B", index 1
			// returns "B".
			if (compoundNameList == null) {
				var name = FGUIUtils.GetStringByLangID(this.compoundName, true);
				compoundNameList = name.Split('&');
			}

			// An index beyond the split parts logs an error with this row's id and returns an
			// empty string.
			if (compoundNameList.Length > index) {
				return compoundNameList[index];
			}
			
			Zero.Log.ZeroError("ConfigItemCompound配置错误+++" + id);
			return "";
		}
			
		
		public void parse() {
			parseExt();
		}

		private void parseExt() {
			// Rebuilt from scratch on each parse call, so calling parse again replaces the
			// dictionaries.
			getNeedMatList = new List<Dictionary<int, int>>();
			for (int i = 0; i < compound.Count; i++) {
				var matDic = new Dictionary<int, int>();
				var itemMatList = compound[i];
				// Pairs are walked backwards from the last count: for [a, 2, b, 3], j = 3 stores
				// b→3, then j = 1 stores a→2. Because later writes overwrite earlier ones, a
				// repeated id keeps the count of its first pair, as getItemMatCountById does.
				for (int j = itemMatList.Count - 1; j >= 1; j -= 2) {
					int matId = itemMatList[j - 1];
					int count = itemMatList[j];
					matDic[matId] = count;
				}
				getNeedMatList.Add(matDic);
			}
		}
	}
}
