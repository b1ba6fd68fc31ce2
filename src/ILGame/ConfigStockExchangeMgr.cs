/*
 * Loads the ConfigStockExchange table keyed by id, then derives three views in analyse.
 * ExchangeVos is a list of all records. categaryDic groups records by the first element of
 * largeTABID. goodsByIds indexes records by their contentOnShelves value. load must run first. The
 * category and goods lookups fall back to null, or to 0 for goodsType, when a key is absent.
 */
using System.Collections.Generic;
using BrinoVex;
using System.IO;
using System.Linq;

namespace ILGame
{
  	public class ConfigStockExchangeMgr : HotSingleton<ConfigStockExchangeMgr>
    { 
		 
		/// <summary>
		/// The key is largeTABID[0]. This is cleared and refilled on every analyse call.
		/// </summary>
		private Dictionary<int,List<ConfigStockExchangeVO>> categaryDic = new Dictionary<int, List<ConfigStockExchangeVO>>();
		/// <summary>
		/// This is public and shares its instance with callers. Its key is contentOnShelves, not
		/// id.
		/// </summary>
		public Dictionary<int, ConfigStockExchangeVO> goodsByIds = new Dictionary<int, ConfigStockExchangeVO>();
		private Dictionary<int, ConfigStockExchangeVO> dic;
		public Dictionary<int, ConfigStockExchangeVO > Dic { get => dic;  }
		public List<ConfigStockExchangeVO> ExchangeVos;
    	public override void Destroy() {
			if (dic != null) {
				dic.Clear();
			}
		}
        protected override void Init()
        {
        }
        public void load()
        {
            Dictionary<int, ConfigStockExchangeVO> temp = new Dictionary<int, ConfigStockExchangeVO>();
			// The format is an Int32 count, then length-prefixed records. A duplicate id throws
			// before any view is rebuilt.
			using (BinaryReader br = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigStockExchange.bin", true)))) {
				int count =  br.ReadInt32();
				for (int i = 0; i < count; i++) {
					int byteLen =  br.ReadInt32();
					using (BinaryReader unit = new BinaryReader (new MemoryStream (br.ReadBytes(byteLen)))) {
						ConfigStockExchangeVO vo = new ConfigStockExchangeVO ();
						vo.readFromBytes (unit);
						vo.parse ();
						temp.Add(vo.id, vo);
					}
				}
			}
			dic = temp;
			analyse();
        }

		public ConfigStockExchangeVO getVO(int key)
		{
			if (dic.ContainsKey (key))
			{
				return dic[key];
			}
			return null;
		}
		public Dictionary<int, List<ConfigStockExchangeVO>> GetCategaryDic()
		{
			return categaryDic;
		}
		public List<ConfigStockExchangeVO> GetCategaryList(int mainKey)
		{
			if (categaryDic.ContainsKey(mainKey))
			{
				return categaryDic[mainKey];
			}

			return null;
		}

		/// <summary>
		/// This filters the main-category list by largeTABID[1] and returns a new list, which is
		/// empty when nothing matches. For example, a record with largeTABID {2, 5} is returned by
		/// GetCategaryList(2, 5) but not by GetCategaryList(2, 6). Each record in the category must
		/// have at least two largeTABID elements.
		/// </summary>
		public List<ConfigStockExchangeVO> GetCategaryList(int mainKey,int subKey)
		{
			if (categaryDic.ContainsKey(mainKey))
			{
				List<ConfigStockExchangeVO> list = new List<ConfigStockExchangeVO>();
				for (int i = 0; i < categaryDic[mainKey].Count; i++)
				{
					if (subKey==categaryDic[mainKey][i].largeTABID[1])
					{
						list.Add(categaryDic[mainKey][i]);
					}
				}
				return list;
			}
			return null;
		}
		public ConfigStockExchangeVO GetGoodsById(int goods_id)
		{
			if (goodsByIds.ContainsKey(goods_id))
			{
				return goodsByIds[goods_id];
			}
			return null;
		}

		/// <summary>
		/// Returns the main category, largeTABID[0], of the record whose contentOnShelves equals
		/// goods_id, or 0 when no such record exists.
		/// </summary>
		public int goodsType(int goods_id)
		{
			ConfigStockExchangeVO configStockExchangeVO = GetGoodsById(goods_id);
			if (configStockExchangeVO != null)
			{
				return configStockExchangeVO.largeTABID[0];
			}
			return 0;
		}

        private void analyse()
        {
			categaryDic.Clear();
			
			// ExchangeVos receives this new list, so it reflects dic as of the latest load.
			List<ConfigStockExchangeVO> list = dic.Values.ToList();
			ExchangeVos = list;
			for (int i = 0; i < list.Count; i++)
			{
				ConfigStockExchangeVO config_stock_exchange = list[i];
				// Every record needs at least one largeTABID element.
				int cate = config_stock_exchange.largeTABID[0];
				if (!categaryDic.ContainsKey(config_stock_exchange.largeTABID[0]))
				{
					categaryDic.Add(config_stock_exchange.largeTABID[0], new List<ConfigStockExchangeVO>());
				}
				
				categaryDic[cate].Add(config_stock_exchange);
			}

			goodsByIds.Clear();
			for(int i =0; i < list.Count; i++)
			{
				int id =list[i].contentOnShelves;
				// The indexer overwrites on a key that already exists. If two records share a
				// contentOnShelves value, the one later in dic's enumeration order wins.
				goodsByIds[id] = list[i];
			}
        }
        public void complete()
        {
        }
    }
}
