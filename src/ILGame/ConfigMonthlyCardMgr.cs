/*
 * Loads monthly card records keyed by id and derives two views from them. One is a list of all
 * cards sorted by ascending id, rebuilt on each load through analyse. The other maps each
 * privilege id to the card ids that grant it and is built on the first query. load must run before
 * either query, because both read the id dictionary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BrinoVex;
using FairyGUI;

namespace ILGame
{
	public class ConfigMonthlyCardMgr : HotSingleton<ConfigMonthlyCardMgr>
    {
		private Dictionary<int, ConfigMonthlyCardVO> dic;
		
        public override void Destroy()
        {
			if(dic != null)		dic.Clear();
		}
		
        protected override void Init()
        {
		}

        public void load()
        {
            Dictionary<int, ConfigMonthlyCardVO> tem_dic = new Dictionary<int, ConfigMonthlyCardVO>();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigMonthlyCard.bin", true))))
            {
            	int length = reader.ReadInt32();
            	ConfigMonthlyCardVO vo;
            	int bufferLength;
            	for (int i = 0; i < length; ++ i)
            	{
            		bufferLength = reader.ReadInt32();
					using (BinaryReader tem_reader = new BinaryReader(new MemoryStream(reader.ReadBytes(bufferLength) )))
					{
						vo = new ConfigMonthlyCardVO();
						vo.readFromBytes(tem_reader);
						vo.parse();
						tem_dic.Add(vo.id, vo);
					}
            	}
            }
			dic = tem_dic;
			analyse();
        }

        public ConfigMonthlyCardVO getVO(int key)
        {
        	if(dic.ContainsKey(key))
            	return dic[key];
            return null;
        }
        

        private void analyse()
        {
        	setMonthlyCardVoList();
        }

		public void complete()
		{
		}

		private List<ConfigMonthlyCardVO> configMonthlyCardVoList = new List<ConfigMonthlyCardVO>();
		private void setMonthlyCardVoList()
		{
			configMonthlyCardVoList.Clear();
			foreach(KeyValuePair<int, ConfigMonthlyCardVO> kvp in dic)
				configMonthlyCardVoList.Add(kvp.Value);
			// Subtraction gives ascending id order; for ids 3 and 1 it yields 2, which puts 1
			// first.
			configMonthlyCardVoList.Sort(delegate(ConfigMonthlyCardVO a, ConfigMonthlyCardVO b){
				return a.id - b.id;
			});
		}
		public List<ConfigMonthlyCardVO> getMonthlyCardVoList()
		{
			// Returns the shared list itself, so a later load clears and refills the list the
			// caller holds.
			return configMonthlyCardVoList;
		}

        private Dictionary<int, List<int>> configPrivilegeDic;
		public List<int> getConfigPrivilegeList(int privilegeId)
		{
			// Built on the first call only; load does not reset it, so it reflects the table as it
			// stood at that first call.
			if(configPrivilegeDic == null){
				configPrivilegeDic = new Dictionary<int, List<int>>();
				foreach(KeyValuePair<int, ConfigMonthlyCardVO> kvpQte in dic){
					ConfigMonthlyCardVO vo = kvpQte.Value;
					for (int i = 0; i < vo.privilege.Count; i++)
					{
						int id = vo.privilege[i];
						
						// A card id is added once per privilege even if the card lists that
						// privilege twice; card 5 with privileges [2, 2] maps privilege 2 to [5].
						if(configPrivilegeDic.ContainsKey(id)){
							if(!configPrivilegeDic[id].Contains(vo.id))
								configPrivilegeDic[id].Add(vo.id);
						}else{
							configPrivilegeDic[id] = new List<int>();
							configPrivilegeDic[id].Add(vo.id);
						}
					}
				}
			}
			if(configPrivilegeDic != null && configPrivilegeDic.ContainsKey(privilegeId))
				return configPrivilegeDic[privilegeId];
			// Null, not an empty list, when no card grants the privilege.
			return null;
		}
		
	}
	
}
