/*
 * Loads reputation shop rows keyed by id and builds the ordered list of shop ids to display.
 * getShopIdList keeps rows whose isShow is 1. It drops ride-learning items unless the pet ride
 * check for the player's current Ani passes, and sorts what remains by each row's index field. It
 * calls into ConfigItemMgr, ConfigPetRideMgr, PetModel and PlayerModel along the way.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
    public class ConfigReputationShopMgr : HotSingleton<ConfigReputationShopMgr>
	{
		private Dictionary<int,ConfigReputationShopVO> dic = null;

		public override void Destroy()
		{
			if (dic != null)
				dic.Clear();
		}

		protected override void Init()
		{

		}

		public void load()
		{
			Dictionary<int,ConfigReputationShopVO> temp_dic = new Dictionary<int,ConfigReputationShopVO>();

			using (BinaryReader buffer = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigReputationShop.bin", true))))
			{
				int count = buffer.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					int length = buffer.ReadInt32();
					using (BinaryReader reader = new BinaryReader(new MemoryStream(buffer.ReadBytes(length))))
					{	
						ConfigReputationShopVO vo = new ConfigReputationShopVO();
						vo.readFromBytes(reader);
						vo.parse();
						temp_dic.Add(vo.id,vo);
					}
				}
			}	
			
			dic = temp_dic;
			analyse();
		}
		
		public ConfigReputationShopVO getVO(int key)
		{
			if (dic.ContainsKey(key))
				return dic[key];
			return null;
		}

		/// <summary>
		/// Shared result buffer. Every getShopIdList call clears and refills this same list, so a
		/// list a caller kept changes on the next call.
		/// </summary>
		List<int> ids = new List<int>();

		public List<int> getShopIdList()
		{
			ids.Clear();
			foreach (int id in dic.Keys)
            {
                ConfigReputationShopVO cfg = getVO(id);
                if (cfg.isShow == 1)
                {
                    ConfigItemVO item = ConfigItemMgr.Ins.getVO(cfg.itemId);
                    // An item with no config falls to the else branch and is shown.
                    if (item != null && item.factionName == "ITEM_useLearnRideCode")
                    {
                        if (!string.IsNullOrEmpty(item.argument))
                        {
                            // Split always returns at least one element. int.Parse throws if the
                            // first segment is not an integer; for example, "1203|5" gives pet id
                            // 1203.
                            string[] arguments = item.argument.Split('|');
                            if (arguments.Length > 0)
                            {
                                int PetId = int.Parse(arguments[0]);
                                int modelId = ConfigPetRideMgr.Ins.getPetmodelId(PetId);
                                // The row is kept only when the check for the resolved model id
                                // and the player's Ani value returns true.
                                if (PetModel.Ins.getPetRideConfigMessage(modelId, PlayerModel.Ins.PlayerData.Ani)) { ids.Add(id); }
                            }                               
                        }
                    }
                    else
                    {
                        ids.Add(id);
                    }                                     
                }
            }

			// Sorts by ascending index. Rows that share an index have no fixed order, since
			// List.Sort is not stable.
			ids.Sort((int a, int b) => {
				ConfigReputationShopVO A = getVO(a);
				ConfigReputationShopVO B = getVO(b);
				return A.index.CompareTo(B.index);
			});

			return ids;
		}
		
		void analyse()
		{

		}
		
		public void complete()
		{

		}
	}
}
