/*
 * Reads a merchant's commodity rows as a nested Int32 list and lets callers find which row holds
 * an item by comparing the first value of each row.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigMerchantListVO : ConfigVOBase
	{
		public	int		id;		//id
		public	List<List<int>>	commodity;		//商品
		public void readFromBytes(BinaryReader br)
		{

			id	=	br.ReadInt32();
			commodity	=	new List<List<int>>();
			for(int _idx0 = 0,_idx0_max = br.ReadInt16(); _idx0 < _idx0_max; _idx0++)
			{
				var	_c_commodity	=	new List<int>();
				commodity.Add(_c_commodity);
				for(int _idx1 = 0,_idx1_max = br.ReadInt16(); _idx1 < _idx1_max; _idx1++)
				{
					var	_e_commodity = br.ReadInt32();
					_c_commodity.Add(_e_commodity);;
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
		/// Requires readFromBytes to have filled commodity and every row to hold at least one
		/// value, since commodity[i][0] is read for each row. With duplicates the lowest index
		/// wins, e.g. rows [[5,1],[8,2],[5,3]] and itemID 5 give 0.
		/// </summary>
		public int GetItemIndex(int itemID)
		{
			for(int i =0; i< commodity.Count;++i)
			{
				if(commodity[i][0] == itemID)
					return i;
			}
			// Not-found returns -1, so a miss is told apart from a match in the first
			// row.
			return -1;
		}
	}
}
