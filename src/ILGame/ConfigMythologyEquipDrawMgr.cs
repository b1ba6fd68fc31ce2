/*
 * Loads mythology equipment draw records keyed by ID and exposes the whole dictionary, plus a list
 * built from each record's first randomReward entry. The list and the count taken from numMax are
 * filled together on the first call to getEquipDrawList, so getCurrentCount returns 0 until that
 * call has been made.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;
using FairyGUI;

namespace ILGame
{
	public class ConfigMythologyEquipDrawMgr : HotSingleton<ConfigMythologyEquipDrawMgr>
    {
		private Dictionary<int, ConfigMythologyEquipDrawVO> dic;
		
        public override void Destroy()
        {
			if(dic != null)		dic.Clear();
		}
		
        protected override void Init()
        {
		}

        public void load()
        {
            Dictionary<int, ConfigMythologyEquipDrawVO> tem_dic = new Dictionary<int, ConfigMythologyEquipDrawVO>();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigMythologyEquipDraw.bin", true))))
            {
            	int length = reader.ReadInt32();
            	ConfigMythologyEquipDrawVO vo;
            	int bufferLength;
            	for (int i = 0; i < length; ++ i)
            	{
            		bufferLength = reader.ReadInt32();
					using (BinaryReader tem_reader = new BinaryReader(new MemoryStream(reader.ReadBytes(bufferLength) )))
					{
						vo = new ConfigMythologyEquipDrawVO();
						vo.readFromBytes(tem_reader);
						vo.parse();
						tem_dic.Add(vo.ID, vo);
					}
            	}
            }
			dic = tem_dic;
			analyse();
        }

        public ConfigMythologyEquipDrawVO getVO(int key)
        {
        	if(dic.ContainsKey(key))
            	return dic[key];
            return null;
        }

        private List<List<int>> equipDrawList;
        /// <summary>
        /// Returns the live dictionary, so any change a caller makes affects every later lookup.
        /// </summary>
        public Dictionary<int, ConfigMythologyEquipDrawVO> getDic() {
            return dic;
        }

        public List<List<int>> getEquipDrawList() {
            if (equipDrawList == null) {
                equipDrawList = new List<List<int>>();
                foreach (var drawVO in dic.Values)
                {
                    // List order follows the dictionary's value enumeration.
                    equipDrawList.Add(drawVO.randomReward[0]);
                    //获取高级奖励数目
                    if (drawVO.numMax != 0) {
                        // Records with numMax 0 leave the count alone; with several nonzero values
                        // the last one enumerated wins, so 0, 5 and 8 give 8.
                        currentCount = drawVO.numMax;
                    }
                }
            }
            return equipDrawList;
        }

        private int currentCount;
        public int getCurrentCount() {
            return currentCount;
        }

        private void analyse()
        {
        }

		public void complete()
		{
		}
		
	}

}
