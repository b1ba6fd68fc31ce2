/*
 * Fills one row from a binary stream and answers lookups from its nested list. readFromBytes reads
 * ID, Model and then Mount; getAniModelId builds tempDic from Mount on its first call and reuses
 * it afterwards, so changes to Mount after that call are not seen.
 */
using System.Collections.Generic;
using System.Numerics;
using System.IO;
using QL;
using ILGame;

// @ConfigEditor:ClientConfigGenerator
namespace ILGame 
{
	[HotFix(false, false)]
	public class ConfigMountVO : ConfigVOBase
	{
		
		public int ID;
		/// <summary>
		/// 成长模型id
		/// </summary>
		public int Model;
		/// <summary>
		/// 坐骑成长模型对应
		/// </summary>
		public List<List<int>> Mount;
				
		private Dictionary<int,  int> tempDic;
		
		public void readFromBytes(BinaryReader br)
		{
			this.ID = br.ReadInt32();
			this.Model = br.ReadInt32();
			this.Mount = new List<List<int>>();
			var count1 = br.ReadInt16();
			for(var i = 0; i < count1; i++)
			{
				var list2 = new List<int>();
				this.Mount.Add(list2);
				var count2 = br.ReadInt16();
				for(var j = 0; j < count2; j++)
				{
					var v3 = br.ReadInt32();
					list2.Add(v3);
				}
			}
		}
		
		public void parse()
		{
			parseExt();
		}
		
		private void parseExt()
		{
		}
		

		

		/// <summary>
		/// 根据时装id获取对应模型id
		/// </summary>
		public int getAniModelId(int aniID)
        {
			// Each Mount row maps its first value to its second; rows with a single value are
			// skipped, a repeated first value only logs an error so the earlier row wins, and
			// every row must hold at least one value for tmpList[0].
			if (this.tempDic == null)
            {
				this.tempDic = new Dictionary<int, int>();
				for (var i = 0; i < Mount.Count; i++)
                {
					List<int> tmpList = this.Mount[i];					
					if(this.tempDic.ContainsKey(tmpList[0]) == false)
                    {						
						if(tmpList.Count > 1)
                        {
							this.tempDic.Add(tmpList[0], tmpList[1]);
						}						
					}
					else
					{
						Zero.Log.ZeroError("重复模型id+++++++++++++++" + tmpList[0]);
					}
				}
			}
			
			// Unmapped ids give 0; rows [[5, 9], [5, 4]] return 9 for 5 and 0 for 6.
			if (!this.tempDic.ContainsKey(aniID))
				return 0;

			return this.tempDic[aniID];
		}

	}
}
