/*
 * Reads the ConfigStealTreasure binary table into records keyed by ID. getConfigStealTreasure
 * performs the same lookup as getVO under a name that takes the period number. load must run
 * first, because both go through dic.
 */
using System.Collections.Generic;
using BrinoVex;
using System.IO;

namespace ILGame
{
  	public class ConfigStealTreasureMgr : HotSingleton<ConfigStealTreasureMgr>
    { 
		
		private Dictionary<int, ConfigStealTreasureVO> dic;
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
            Dictionary<int, ConfigStealTreasureVO> temp = new Dictionary<int, ConfigStealTreasureVO>();
			// The format is an Int32 count, then length-prefixed records, each parsed from its own
			// stream.
			using (BinaryReader br = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigStealTreasure.bin", true)))) {
				int count =  br.ReadInt32();
				for (int i = 0; i < count; i++) {
					int byteLen =  br.ReadInt32();
					using (BinaryReader unit = new BinaryReader (new MemoryStream (br.ReadBytes(byteLen)))) {
						ConfigStealTreasureVO vo = new ConfigStealTreasureVO ();
						vo.readFromBytes (unit);
						vo.parse ();
						// The key is the ID field. A repeated ID throws and stops the load before
						// dic is assigned.
						temp.Add(vo.ID, vo);
					}
				}
			}
			dic = temp;
			analyse();
        }

		public ConfigStealTreasureVO getVO(int key)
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
		/// 根据期数获取信息
		/// </summary>
		/// <param name="periods">期数</param>
		public ConfigStealTreasureVO getConfigStealTreasure(int periods)
		{
			// The period number is used directly as the ID key, so this returns null for a period
			// with no record.
			return getVO(periods);
        }
    }
}
