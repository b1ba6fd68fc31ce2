/*
 * Loads the ConfigSpecialEncounters table keyed by id. analyse then groups the records by scene_id
 * so that getVOList can return all encounters for a scene in one lookup. load fills dic first and
 * then calls analyse, which clears and rebuilds the grouping, so both stay in step after each
 * reload.
 */
using System.Collections.Generic;
using BrinoVex;
using System.IO;

namespace ILGame
{
  	public class ConfigSpecialEncountersMgr : HotSingleton<ConfigSpecialEncountersMgr>
    { 
		
		private Dictionary<int, ConfigSpecialEncountersVO> dic;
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
            Dictionary<int, ConfigSpecialEncountersVO> temp = new Dictionary<int, ConfigSpecialEncountersVO>();
			// The format is an Int32 count, then length-prefixed records. A duplicate id throws
			// before dic or the grouping is touched.
			using (BinaryReader br = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigSpecialEncounters.bin", true)))) {
				int count =  br.ReadInt32();
				for (int i = 0; i < count; i++) {
					int byteLen =  br.ReadInt32();
					using (BinaryReader unit = new BinaryReader (new MemoryStream (br.ReadBytes(byteLen)))) {
						ConfigSpecialEncountersVO vo = new ConfigSpecialEncountersVO ();
						vo.readFromBytes (unit);
						vo.parse ();
						temp.Add(vo.id, vo);
					}
				}
			}
			dic = temp;
			analyse();
        }

		public ConfigSpecialEncountersVO getVO(int key)
		{
			if (dic.ContainsKey (key))
			{
				return dic[key];
			}
			return null;
		}
		/// <summary>
		/// This maps scene_id to that scene's records. It is created once and only refilled by
		/// analyse.
		/// </summary>
		private Dictionary<int , List<ConfigSpecialEncountersVO>> dic1 = new Dictionary<int, List<ConfigSpecialEncountersVO>>();
		/// <summary>
		/// Returns null, not an empty list, for a scene with no records. The list returned is the
		/// shared internal list, so changing it changes the grouping.
		/// </summary>
		public List<ConfigSpecialEncountersVO> getVOList(int scene_id)
		{
			if (dic1.ContainsKey(scene_id))
			{
				return dic1[scene_id];
			}
			return null;
		}

        private void analyse()
        {
			dic1.Clear();
			foreach(var vo in dic.Values)
			{
				// For example, records with scene_id 4, 4 and 9 give two lists: two entries under
				// 4 and one under 9.
				if (!dic1.ContainsKey(vo.scene_id))
				{
					dic1.Add(vo.scene_id, new List<ConfigSpecialEncountersVO>());
				}
				dic1[vo.scene_id].Add(vo);
			}
        }
        public void complete()
        {
        }
    }
}
