/*
 * Loads the monster contingent table from its binary config and answers lookups by record id. Each
 * record is a length-prefixed byte block read by its own value object, then finished with parse
 * before being stored. The built dictionary is swapped in at the end of load, so getVO needs load
 * to have run once, since dic is null until then.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;
using FairyGUI;

namespace ILGame
{
	public class ConfigMonsterContingentMgr : HotSingleton<ConfigMonsterContingentMgr>
    {
		private Dictionary<int, ConfigMonsterContingentVO> dic;
		
        public override void Destroy()
        {
			if(dic != null)		dic.Clear();
		}
		
        protected override void Init()
        {
		}

        public void load()
        {
            Dictionary<int, ConfigMonsterContingentVO> tem_dic = new Dictionary<int, ConfigMonsterContingentVO>();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigMonsterContingent.bin", true))))
            {
            	int length = reader.ReadInt32();
            	ConfigMonsterContingentVO vo;
            	int bufferLength;
            	for (int i = 0; i < length; ++ i)
            	{
            		bufferLength = reader.ReadInt32();
					using (BinaryReader tem_reader = new BinaryReader(new MemoryStream(reader.ReadBytes(bufferLength) )))
					{
						vo = new ConfigMonsterContingentVO();
						vo.readFromBytes(tem_reader);
						vo.parse();
						tem_dic.Add(vo.id, vo);
					}
            	}
            }
			dic = tem_dic;
			analyse();
        }

        public ConfigMonsterContingentVO getVO(int key)
        {
        	// Returns null rather than throwing when the key is absent, so callers must check the
        	// result.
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
		
	}

}
