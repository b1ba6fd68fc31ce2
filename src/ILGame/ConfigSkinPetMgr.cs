/*
 * Loads the ConfigSkinPet table keyed by id and builds a lazily made index from each topik value
 * to the ids of entries with canOpen equal to 1. The index is built on the first
 * getConfigSkinPetDic call after load and is kept from then on, so later reloads leave it
 * unchanged. getVO and the index both need load to have run first.
 */
using System.Collections.Generic;
using BrinoVex;
using System.IO;

namespace ILGame
{
  	public class ConfigSkinPetMgr : HotSingleton<ConfigSkinPetMgr>
    { 
		
		private Dictionary<int, ConfigSkinPetVO> dic;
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
            Dictionary<int, ConfigSkinPetVO> temp = new Dictionary<int, ConfigSkinPetVO>();
			// The format is an Int32 count, then length-prefixed records. A duplicate id makes Add
			// throw.
			using (BinaryReader br = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigSkinPet.bin", true)))) {
				int count =  br.ReadInt32();
				for (int i = 0; i < count; i++) {
					int byteLen =  br.ReadInt32();
					using (BinaryReader unit = new BinaryReader (new MemoryStream (br.ReadBytes(byteLen)))) {
						ConfigSkinPetVO vo = new ConfigSkinPetVO ();
						vo.readFromBytes (unit);
						vo.parse ();
						temp.Add(vo.id, vo);
					}
				}
			}
			dic = temp;
			analyse();
        }

		public ConfigSkinPetVO getVO(int key)
		{
			if (dic.ContainsKey (key))
			{
				return dic[key];
			}
			return null;
		}

        private void analyse()
        {
        }
        public void complete()
        {
        }
		
		/// <summary>
		/// This stays null until first requested. After that it is never rebuilt, even by load.
		/// </summary>
		private Dictionary<int, List<int>> configSkinPetDic;
		
		/// <summary>
		///  获取skinIdList
		/// </summary>
		public Dictionary<int, List<int>> getConfigSkinPetDic()
		{
			// For example, three open entries with ids 5, 7 and 9 and topik values 2, 2 and 4 give
			// {2: [5, 7], 4: [9]}. The order within each list follows the enumeration order of
			// dic.
			if (configSkinPetDic == null)
			{
				configSkinPetDic = new Dictionary<int, List<int>>();
				foreach (KeyValuePair<int, ConfigSkinPetVO> kvPair in dic)
				{
					if (kvPair.Value.canOpen == 1)
					{
						if (configSkinPetDic.ContainsKey(kvPair.Value.topik))
						{
							configSkinPetDic[kvPair.Value.topik].Add(kvPair.Value.id);
						}
						else
						{
							configSkinPetDic[kvPair.Value.topik] = new List<int>();
							configSkinPetDic[kvPair.Value.topik].Add(kvPair.Value.id);
						}
					}
				}
			}
			return configSkinPetDic;
		}
    }
}
