/*
 * Loads the ConfigFamilyMagic table, keyed by each record's ID field, and keeps a flat list of all
 * records. load fills dic and then calls analyse, which refills configFamilyMagicVOList. Destroy
 * clears only dic.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;
namespace ILGame { 
	/// <summary>
	/// 家族魔改+1
	/// </summary>
	public class ConfigFamilyMagicMgr : HotSingleton<ConfigFamilyMagicMgr>
	{
		private Dictionary<int, ConfigFamilyMagicVO> dic;

        /// <summary>
        /// Exists from construction, so the getter never returns null, only an empty list before
        /// load.
        /// </summary>
        private List<ConfigFamilyMagicVO> configFamilyMagicVOList = new List<ConfigFamilyMagicVO>();

		public override void Destroy()
		{
			if (dic != null) {
				dic.Clear();
			}
		} 

		protected override void Init()
		{
		}

        public void load()
        {
            Dictionary<int, ConfigFamilyMagicVO> _dic = new Dictionary<int, ConfigFamilyMagicVO>();
            using (var binary = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigFamilyMagic.bin", true))))
            {
                var lenth = binary.ReadInt32();
                for (int i = 0; i < lenth; ++i)
                {
                    var everyLenth = binary.ReadInt32();
                    using (var everyBinary = new BinaryReader(new MemoryStream(binary.ReadBytes(everyLenth))))
                    {
                        var vo = new ConfigFamilyMagicVO();
                        vo.readFromBytes(everyBinary);
                        vo.parse();
                        // The key is vo.ID, not a lowercase id field. Two records with the same ID
                        // make Add throw and abort the load before dic changes.
                        _dic.Add(vo.ID, vo);
                    }
                }
            }
            dic = _dic;
            this.analyse();
        }

		public ConfigFamilyMagicVO getVO(int key)
		{
			if(dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}


		/// <summary>
		/// Runs after dic is reassigned, so the list reflects the newly loaded table.
		/// </summary>
		private void analyse()
		{
            setConfigFamilyMagicVOList();
        }

		public void complete(){
		}

        private void setConfigFamilyMagicVOList()
        {
            // Cleared before refilling so repeated loads do not duplicate entries.
            configFamilyMagicVOList.Clear();
            foreach (KeyValuePair<int, ConfigFamilyMagicVO> vv in dic)
            {
                configFamilyMagicVOList.Add(vv.Value);
            }
        }

        /// <summary>
        /// The same list instance on every call. Its order follows dic's enumeration.
        /// </summary>
        public List<ConfigFamilyMagicVO> getConfigFamilyMagicVOList()
        {
            return configFamilyMagicVOList;
        }
	}
}
