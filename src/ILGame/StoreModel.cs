/*
 * Keeps the client-side catalogue of shop items, keyed first by shop type and then by config id.
 * It also holds exchange entries grouped by their config Type and the limit shop's refresh cost,
 * count and time. Init creates the containers and seeds the config-driven shops from their config
 * managers. Server acks later pass through UpdateShopData(AckShopItemList) and UpdateExchangeData,
 * which create missing entries, apply server values and raise an update event. The item getters
 * hand out new lists built from the current dictionaries, except the limit-shop preview list,
 * which is the stored list itself.
 */
using System;
using System.Collections.Generic;
using ProtoVO;
using UnityEngine;
using Zero;
using BrinoVex;

namespace ILGame
{
	//没有http的商店数据,存这里
	internal class StoreModel:HotSingleton<StoreModel>
	{
		/// <summary>
		/// Exchange entries keyed by config Type, then by config id.
		/// </summary>
		private Dictionary<int, Dictionary<int, ShopExchangeItem>> m_exchangeShopList;
		/// <summary>
		/// Shop items keyed by shop type value, then by config id; almost every public method
		/// indexes this first.
		/// </summary>
		private Dictionary<int, Dictionary<int, ShopItem>> m_shopDic;
		private List<ShopItem> m_limitShopPreviewLists;
		private Dictionary<int, Dictionary<int, ShopItem>> _petSkinHistoricalProductPurchaseData;
		private int m_refreshCost;
		private int m_limitRefreshCount;
		private int m_refreshTime;

		protected override void Init()
		{
			// The containers must exist before LoadShopConfigs, which writes into them.
			m_shopDic = new Dictionary<int, Dictionary<int, ShopItem>>();
			m_limitShopPreviewLists = new List<ShopItem>();
			m_exchangeShopList = new Dictionary<int,Dictionary<int, ShopExchangeItem>>();
			LoadShopConfigs();
		}

		private void LoadShopConfigs()
		{
			//钻石商店
			List<int> cdsl = ConfigDiamondShopMgr.Ins.getShopIdList();
			UpdateShopData(ShopType.DiamondShop.GetHashCode(), cdsl);
			//绑定钻石商店
			cdsl = ConfigBindingDiamondShopMgr.Ins.getShopIdList();
			UpdateShopData(ShopType.BindingDiamondShop.GetHashCode(), cdsl);
			//圣石商店
			cdsl = ConfigStoneShopMgr.Ins.getShopIdList();
			UpdateShopData(ShopType.StoneShop.GetHashCode(), cdsl);
			//声望商店
			cdsl = ConfigReputationShopMgr.Ins.getShopIdList();
			UpdateShopData(ShopType.ReputationShop.GetHashCode(), cdsl);
			//贝壳商店
			cdsl = ConfigSeashellShopMgr.Ins.getShopIdList();
			UpdateShopData(ShopType.SeashellShopNew.GetHashCode(), cdsl);
			//积分商店
			cdsl = ConfigIntegralShopMgr.Ins.getShopIdList();
			UpdateShopData(ShopType.IntegralShop.GetHashCode(), cdsl);

			//限购商店
			List<ConfigLimitShopVO> cdss = ConfigLimitShopMgr.Ins.getList();
			// Tracks commodities already previewed so each shows once; for example, rank-1 rows
			// with id 10 and id 11 for the same commodity yield only id 10, and rows of other
			// ranks are never previewed.
			Dictionary<int, bool> check = new Dictionary<int, bool>();
			for (int i = 0; i < cdss.Count; i++)
			{
				//每个商品都需要，需要区分阶级，以及相同铜行的商品值显示第一相
				ConfigLimitShopVO temp = cdss[i];
				if (temp.rank==1&&!check.ContainsKey(temp.commodity))
				{
					m_limitShopPreviewLists.Add(new ShopItem(ShopType.LimitShop.GetHashCode(), temp.id));
					check[temp.commodity] = true;
				}
			}
			
			// The limit shop, like the traveling-merchant shop set up below, starts as an empty
			// dictionary and gets its items only from server acks.
			m_shopDic[ShopType.LimitShop.GetHashCode()] = new Dictionary<int, ShopItem>();
			cdsl = ConfigCollectionStoreMgr.Ins.getShopIdList(1);
			UpdateShopData(ShopType.CollectionShop.GetHashCode(), cdsl);
			cdsl = ConfigCollectionStoreMgr.Ins.getShopIdList(2);
			UpdateShopData(ShopType.CollectionShopNew.GetHashCode(), cdsl);
			//远行商人 从远行商人来
			m_shopDic[ShopType.TraveOderShop.GetHashCode()] = new Dictionary<int, ShopItem>();
			//全部
			cdsl = ConfigShoppingMallMgr.Ins.getShopIdList();
			UpdateShopData(ShopType.Chat.GetHashCode(), cdsl);
			//战利品商店
			cdsl = ConfigSpoilsWarMgr.Ins.getShopIdList();
			UpdateShopData(ShopType.SpoilsWar.GetHashCode(), cdsl);
			//特权礼包商店
			cdsl = ConfigVIPStoreMgr.Ins.getShopIdList();
			UpdateShopData(ShopType.VIPShop.GetHashCode(), cdsl);
		}

		//重新更新声望商店
		public void UpdateReputationShop()
		{
			// Entries are cleared first so ids no longer in the config do not linger; the null
			// check only matters if this runs before Init.
			if (m_shopDic !=null && m_shopDic.ContainsKey(ShopType.ReputationShop.GetHashCode()))
			{
				m_shopDic[ShopType.ReputationShop.GetHashCode()].Clear();
			}
			List<int> cdsl = ConfigReputationShopMgr.Ins.getShopIdList();
			UpdateShopData(ShopType.ReputationShop.GetHashCode(), cdsl);

		}

		//更新商店列表
		private void UpdateShopData(int type, List<int> items)
		{
			// An id already present keeps its ShopItem instance, which is refreshed from config;
			// only new ids get a fresh item.
			if (!m_shopDic.ContainsKey(type))
			{
				m_shopDic[type] = new Dictionary<int, ShopItem>();
			}
			for (int i = 0; i < items.Count; i++)
			{
				int id = items[i];
				if (!m_shopDic[type].ContainsKey(id))
				{
					m_shopDic[type].Add(id, new ShopItem());
				}
				m_shopDic[type][id].UpdateData(type, items[i]);
			}
		}

		public void AddClientShopData(int type,int id)
		{
			// The type must already exist in m_shopDic. The dictionary is rebuilt with the new id
			// added first, then every existing key is re-added with a fresh ShopItem filled from
			// config, so state applied earlier to those items is not carried over.
			if (!m_shopDic[type].ContainsKey(id))
			{
				Dictionary<int, ShopItem> dict = new Dictionary<int, ShopItem>();
				dict.Add(id,new ShopItem());
				dict[id].UpdateData(type, id);
				foreach (int key in m_shopDic[type].Keys)
				{
					dict.Add(key,new ShopItem());
					dict[key].UpdateData(type,key);
				}
				m_shopDic[type] = dict;
			}
		}

		public void RemoveClientShopData(int type,int id)
		{
			if (m_shopDic[type].ContainsKey(id))
			{
				m_shopDic[type].Remove(id);
			}
		}

		//兑换蛋蛋20 列表
		private void SetExChangeShopList(List<int> items)
		{
			for (int i = 0; i < items.Count; i++)
			{
				int id = items[i];
				updateExchangeList(id);
			}
		}

		private void updateExchangeList(int id, PBCollectionPropChangeInfo data = null)
		{
			// The grouping key is the config's Type; an entry is created with only its id the
			// first time it is seen and gets server values only when data is passed.
			var _config = ConfigLibrariesRecyleMgr.Ins.getVO(id);
			int type = _config.Type;
			if (!m_exchangeShopList.ContainsKey(type))
			{
				m_exchangeShopList[type] = new Dictionary<int, ShopExchangeItem>();
			}
			if (!m_exchangeShopList[type].ContainsKey(id))
			{
				//还未存储在商店缓存中，设置数据结构 type id maxtime
				m_exchangeShopList[type].Add(id, new ShopExchangeItem(id));
			}

			if (data != null)
			{
				//更新剩余可兑换次数
				m_exchangeShopList[type][id].UpdateData(data);
			}
		}

		//更新商店列表 更新单条数据
		public void UpdateShopData(AckShopItemList ackShop)
		{
			int type = ackShop.ShopType;
			Google.Protobuf.Collections.RepeatedField<PBShopItem> items = ackShop.ShopItemList;
			if (!m_shopDic.ContainsKey(type))
			{
				m_shopDic[type] = new Dictionary<int, ShopItem>();
			}
			//需要服务器控制和客户端控制的项
			switch ((ShopType) type)
			{
				// For these shop types the server list is the whole content, so old entries are
				// cleared before the ack is applied.
				case ShopType.DailyDiscount:
				case ShopType.NewDiscountShop:
				case ShopType.LimitActivityQuotaGift:
				case ShopType.QuotaNewGiftShop:
					if (m_shopDic.ContainsKey(type))
					{
						m_shopDic[type].Clear();
					}

					break;
			}
			//后端给的类型全找不到
			if (items.Count == 0)
			{
				foreach (KeyValuePair<int, ShopItem> pair in m_shopDic[type])
				{
					pair.Value.InitData();
				}
			}
			for (int i = 0; i < items.Count; i++)
			{
				if ((ShopType) type == ShopType.ReputationShop)
				{
					// Reputation items whose config has isShow 0 are skipped, while an id with no
					// config at all is still added.
					ConfigReputationShopVO vo = ConfigReputationShopMgr.Ins.getVO(items[i].ConfigId);
					if (vo != null && vo.isShow == 0)
					{
						continue;
					}
				}
				int id = items[i].ConfigId;
				if (!m_shopDic[type].ContainsKey(id))
				{
					m_shopDic[type].Add(id, new ShopItem());
				}
				m_shopDic[type][id].UpdateData(type, items[i]);
			}

	
			// Refresh fields are applied only when their flag is set, so an ack without them keeps
			// the earlier values; ResetTime is divided by 1000, so 90000 becomes 90.
			if (type == ShopType.LimitShop.GetHashCode())
			{
				//刷新时间
				if (ackShop.ResetTimeFlag_)
				{
					m_refreshTime = (int) ackShop.ResetTime / 1000;
				}
				//刷新次数
				if (ackShop.ResetTimesFlag_)
				{
					m_limitRefreshCount = ackShop.ResetTimes;
				}
				if (ackShop.ResetCostFlag_)
				{
					m_refreshCost = ackShop.ResetCost;
				}
			}

			//神秘商人
			if (type == ShopType.MysteryMerchant.GetHashCode())
			{
				MysteryMerchantModel.Ins.UpdateShopData(ackShop);
			}
			
			// The flag is true only when the ack held more than one item, and false for
			// single-item or empty updates.
			EventID.ShopItemUpdate.gameEventNotifyAll(items.Count>1);
		}


		//更新兑换
		public void UpdateExchangeData(Google.Protobuf.Collections.RepeatedField<PBCollectionPropChangeInfo> data)
		{
			for (int i = 0; i < data.Count; i++)
			{
				int id = data[i].ConfigId;
				updateExchangeList(id, data[i]);
			}
			EventID.ExchangeItemUpdate.gameEventNotifyAll(data.Count>1);
		}

		//更新兑换无附带提示
		public void UpdateOneExchangeData(PBCollectionPropChangeInfo info)
		{
			int id = info.ConfigId;  
			updateExchangeList(id, info);
			
			EventID.ExchangeItemUpdate.gameEventNotifyAll(false);
		}

		private List<ShopItem> shopItems = new List<ShopItem>(); 
		
		public List<ShopItem> GetShopItems(ShopType shopType, int pageIndex = 0)
		{
			shopItems.Clear();
			if (!m_shopDic.ContainsKey(shopType.GetHashCode()))
			{
				return new List<ShopItem>();
			}
			return new List<ShopItem>(m_shopDic[(int) shopType].Values);
		}

		public List<ShopItem> GetLimitShopPreviewList()
		{
			// The stored list itself is returned, so changes a caller makes to it change the
			// model.
			return m_limitShopPreviewLists;
		}

		public List<ShopExchangeItem> GetExChangeShopList(int shopItemType, int itemStatus = -1)
		{
			if (!m_exchangeShopList.ContainsKey(shopItemType))
			{
				return new List<ShopExchangeItem>();
			}
			List<ShopExchangeItem> list = new List<ShopExchangeItem>(m_exchangeShopList[shopItemType].Values);
			//以后的类型全是活动商店
			if (shopItemType > 3)
			{
				return list;
			}
			return list.FindAll((ShopExchangeItem a) =>
			{
				//可兑换
				if (itemStatus == 2)
				{
					return a.Config.ItemCondition == 2;
				}
				//不可兑换
				return a.Config.ItemCondition != 2;
			});
		}

		public bool hasLimitPointShop()
		{
			if (ActivityModel.Ins.GetActivityById((int) ActivityType.LimitPointShop) == null)
			{
				return false;
			}
			return true;
		}

		public bool hasLimitCollectShop()
		{
			if (ActivityModel.Ins.GetActivityById((int) ActivityType.LimitCollectShop)==null)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Only the shop dictionary is emptied; exchange entries, the preview list and the refresh
		/// values stay as they were.
		/// </summary>
		public override void Destroy()
		{
			m_shopDic.Clear();
		}

		/// <summary>
		/// 清理商店
		/// </summary>
		/// <param name="shopType"></param>
		public void ClearShop(ShopType shopType)
		{
			int type = (int)shopType;
			if (m_shopDic.ContainsKey(type))
			{
				m_shopDic[type].Clear();
			}
		}

		public int RefreshCost => m_refreshCost;
		public int LimitRefreshCount => m_limitRefreshCount;
		public int RefreshTime
		{
			get => m_refreshTime;
			set => m_refreshTime = value;
		}
	}
}
