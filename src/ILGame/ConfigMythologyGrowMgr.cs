/*
 * Loads mythology growth records into a dictionary keyed by their rank field and returns the
 * record for a rank, or null when none exists. The table is built in full before it replaces the
 * previous one.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;
using FairyGUI;

namespace ILGame
{
	public class ConfigMythologyGrowMgr : HotSingleton<ConfigMythologyGrowMgr>
    {
		private Dictionary<int, ConfigMythologyGrowVO> dic;
		
        public override void Destroy()
        {
			if(dic != null)		dic.Clear();
		}
		
        protected override void Init()
        {
		}

        public void load()
        {
            Dictionary<int, ConfigMythologyGrowVO> tem_dic = new Dictionary<int, ConfigMythologyGrowVO>();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigMythologyGrow.bin", true))))
            {
            	int length = reader.ReadInt32();
            	ConfigMythologyGrowVO vo;
            	int bufferLength;
            	for (int i = 0; i < length; ++ i)
            	{
            		bufferLength = reader.ReadInt32();
					using (BinaryReader tem_reader = new BinaryReader(new MemoryStream(reader.ReadBytes(bufferLength) )))
					{
						vo = new ConfigMythologyGrowVO();
						vo.readFromBytes(tem_reader);
						vo.parse();
						// Keying by rank means each rank may appear only once in the file; a
						// repeat makes Add throw and ends the load.
						tem_dic.Add(vo.rank, vo);
					}
            	}
            }
			dic = tem_dic;
			analyse();
        }

        /// <summary>
        /// Requires a prior load, because dic stays null until then.
        /// </summary>
        public ConfigMythologyGrowVO getVO(int key)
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
		
	}

}
