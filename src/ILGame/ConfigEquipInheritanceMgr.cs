/*
 * Loads the treasure-hunt inheritance table from a binary config into an id-keyed dictionary for
 * getVO lookups after load.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    /*
	 * 描述：觅宝继承表
	 */
	public class ConfigEquipInheritanceMgr  : HotSingleton<ConfigEquipInheritanceMgr>
    {

		private Dictionary<int, ConfigEquipInheritanceVO> dic;

		public override void Destroy()
		{
			if (this.dic != null)
			{
				this.dic.Clear();
			}
		}

		protected override void Init()
		{
		}

        public void load()
		{
			// Records build up in a separate dictionary that is assigned only after the whole file
			// parses. A parse error or duplicate id throws and keeps the previous table.
			Dictionary<int, ConfigEquipInheritanceVO> newDic = new Dictionary<int, ConfigEquipInheritanceVO>();
			byte[] buffer = HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigEquipInheritance.bin", true);
			using (BinaryReader stream = new BinaryReader(new MemoryStream(buffer)))
			{
				// Reads a uint32 count, then for each record a uint32 byte length and that many
				// bytes, decoded in isolation.
				int len = (int)stream.ReadUInt32();
				for (int i = 0; i < len; i++)
				{
					uint num = stream.ReadUInt32();
					using (BinaryReader br = new BinaryReader(new MemoryStream(stream.ReadBytes((int)num))))
					{
                        ConfigEquipInheritanceVO _ConfigEquipInheritanceVO = new ConfigEquipInheritanceVO();
						_ConfigEquipInheritanceVO.readFromBytes(br);
						_ConfigEquipInheritanceVO.parse();
						newDic.Add(_ConfigEquipInheritanceVO.id, _ConfigEquipInheritanceVO);
					}
				}
			}
			this.dic = newDic;
            this.analyse();
        }

		/**
		 * @return  获得当前表,若Id不存在返回null
		 */
		public ConfigEquipInheritanceVO getVO(int key)
		{
			// An id that is not present gives null.
			if(this.dic.ContainsKey(key))
			{
				return this.dic[key];
			}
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
