/*
 * Loads the treasure-hunt crafting guarantee table from a binary config into a dictionary keyed by
 * ID, read through getVO and getList after load.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    /*
	 * 描述：觅宝炼制次数保底表
	 */
	public class ConfigEquipGuaranteeMgr  : HotSingleton<ConfigEquipGuaranteeMgr>
    {

		private Dictionary<int, ConfigEquipGuaranteeVO> dic;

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
			// The parsed table is swapped in only once every record succeeds, so a failure or a
			// repeated ID leaves the earlier table in place.
			Dictionary<int, ConfigEquipGuaranteeVO> newDic = new Dictionary<int, ConfigEquipGuaranteeVO>();
			byte[] buffer = HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigEquipGuarantee.bin", true);
			using (BinaryReader stream = new BinaryReader(new MemoryStream(buffer)))
			{
				// The first uint32 is the record count; each record is a uint32 length followed by
				// its bytes.
				int len = (int)stream.ReadUInt32();
				for (int i = 0; i < len; i++)
				{
					uint num = stream.ReadUInt32();
					using (BinaryReader br = new BinaryReader(new MemoryStream(stream.ReadBytes((int)num))))
					{
                        ConfigEquipGuaranteeVO _ConfigEquipGuaranteeVO = new ConfigEquipGuaranteeVO();
						_ConfigEquipGuaranteeVO.readFromBytes(br);
						_ConfigEquipGuaranteeVO.parse();
						newDic.Add(_ConfigEquipGuaranteeVO.ID, _ConfigEquipGuaranteeVO);
					}
				}
			}
			this.dic = newDic;
            this.analyse();
        }

		/**
		 * @return  获得当前表,若Id不存在返回null
		 */
		public ConfigEquipGuaranteeVO getVO(int key)
		{
			if(this.dic.ContainsKey(key))
			{
				return this.dic[key];
			}
			return null;
		}

        public List<ConfigEquipGuaranteeVO> getList()
        {
            // Each call copies the values into a new list, so callers can sort it freely while the
            // VO objects stay shared.
            return new List<ConfigEquipGuaranteeVO>(dic.Values);
        }

        private void analyse()
        {
        } 

		public void complete()
		{
		} 

	} 
}
