/*
 * Loads the mission enemy table from a binary config into a dictionary keyed by record id and
 * serves lookups by that id. The file holds a record count, then for each record a length prefix
 * and that many bytes, read through a separate reader so each record's own parser sees only its
 * bytes. The new dictionary replaces the old one only after every record has been read.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;
using FairyGUI;

namespace ILGame
{
	public class ConfigMissionEnemyMgr : HotSingleton<ConfigMissionEnemyMgr>
    {
		private Dictionary<int, ConfigMissionEnemyVO> dic;
		
        public override void Destroy()
        {
			if(dic != null)		dic.Clear();
		}
		
        protected override void Init()
        {
		}

        public void load()
        {
            Dictionary<int, ConfigMissionEnemyVO> tem_dic = new Dictionary<int, ConfigMissionEnemyVO>();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigMissionEnemy.bin", true))))
            {
            	int length = reader.ReadInt32();
            	ConfigMissionEnemyVO vo;
            	int bufferLength;
            	for (int i = 0; i < length; ++ i)
            	{
            		bufferLength = reader.ReadInt32();
					using (BinaryReader tem_reader = new BinaryReader(new MemoryStream(reader.ReadBytes(bufferLength) )))
					{
						vo = new ConfigMissionEnemyVO();
						vo.readFromBytes(tem_reader);
						vo.parse();
						// Dictionary.Add throws on a repeated id, so two records sharing an id
						// abort the load and leave the previous table in place.
						tem_dic.Add(vo.id, vo);
					}
            	}
            }
			dic = tem_dic;
			analyse();
        }

        public ConfigMissionEnemyVO getVO(int key)
        {
        	if(dic.ContainsKey(key))
            	return dic[key];
            return null;
        }
        

        private void analyse()
        {
        }

		public void complete()
		{
		}

		/// <summary>
		/// 根据关卡取得怪物组
		/// </summary>
		public ConfigMissionEnemyVO getMissionEnemyVoList(int id){
			// Same lookup as getVO: returns null when the id is absent.
			if(dic.ContainsKey(id))
				return dic[id];
			return null;
		}
		
	}
}
