/*
 * Loads the entry effect table from a binary config into an id-keyed dictionary. It also offers
 * two text helpers that fill a record's localized string with a formatted numeric value.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    /*
	 * 描述：词条效果表
	 */
	public class ConfigEntrySkillsMgr  : HotSingleton<ConfigEntrySkillsMgr>
    {

		private Dictionary<int, ConfigEntrySkillsVO> dic;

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
			// The new table is assigned only after the full parse, so an exception keeps the
			// previous one. Ids must be unique for Add.
			Dictionary<int, ConfigEntrySkillsVO> newDic = new Dictionary<int, ConfigEntrySkillsVO>();
			byte[] buffer = HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigEntrySkills.bin", true);
			using (BinaryReader stream = new BinaryReader(new MemoryStream(buffer)))
			{
				// A uint32 record count, then per record a uint32 length and that many bytes.
				int len = (int)stream.ReadUInt32();
				for (int i = 0; i < len; i++)
				{
					uint num = stream.ReadUInt32();
					using (BinaryReader br = new BinaryReader(new MemoryStream(stream.ReadBytes((int)num))))
					{
                        ConfigEntrySkillsVO _ConfigEntrySkillsVO = new ConfigEntrySkillsVO();
						_ConfigEntrySkillsVO.readFromBytes(br);
						_ConfigEntrySkillsVO.parse();
						newDic.Add(_ConfigEntrySkillsVO.id, _ConfigEntrySkillsVO);
					}
				}
			}
			this.dic = newDic;
            this.analyse();
        }

		/**
		 * @return  获得当前表,若Id不存在返回null
		 */
		public ConfigEntrySkillsVO getVO(int key)
		{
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

        public string getDescriptionId(int id, int attirNum)
        {
            if (this.dic.ContainsKey(id))
            {

                // Uses BriefDescription as the language id. The integer goes through
                // Utils.ConvertIntToFloat and then Utils.FloatFormat before it is passed as the
                // format argument.
                return FGUIUtils.FormatStringByLangID(this.dic[id].BriefDescription, Utils.FloatFormat(Utils.ConvertIntToFloat(attirNum)));
            }
            return "";
        }

        public string getDescriptionId1(int id, int attirNum)
        {
            if (this.dic.ContainsKey(id))
            {

                // Same as getDescriptionId, but formats the full description field instead of
                // BriefDescription. An unknown id also gives an empty string.
                return FGUIUtils.FormatStringByLangID(this.dic[id].description, Utils.FloatFormat(Utils.ConvertIntToFloat(attirNum)));
            }
            return "";
        }
    }
}
