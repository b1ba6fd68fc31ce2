/*
 * Loads the treasure-hunt crafting table from a binary config, then indexes the records with use
 * equal to 1 into a two-level menu: first-type value to second-type value to one record. A sorted
 * list of first-type values feeds the main menu. The sub-menu and composition lookups read that
 * index, so load must run before them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    /*
	 * 描述：觅宝炼制基础表
	 */
	public class ConfigEquipBuildMgr  : HotSingleton<ConfigEquipBuildMgr>
    {
        /// <summary>
        /// 根据玩家当前身上装备Type,查找可炼的装备
        ///examples: <type,<type,vo>>
        /// </summary>
        public Dictionary<int, Dictionary<int, ConfigEquipBuildVO>> equipBuildMenuDic;
		private Dictionary<int, ConfigEquipBuildVO> dic;
        private List<int> m_IdentifymainMenuList;//类型一 的标识列表
        private List<int> m_subMenuList;//类型二的标识列表
        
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
			Dictionary<int, ConfigEquipBuildVO> newDic = new Dictionary<int, ConfigEquipBuildVO>();
			// Staged in a new dictionary and assigned after every record parses; a duplicate id
			// makes Add throw and keeps the old table and menus.
			byte[] buffer = HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigEquipBuild.bin", true);
			using (BinaryReader stream = new BinaryReader(new MemoryStream(buffer)))
			{
				int len = (int)stream.ReadUInt32();
				// A uint32 count, then for each record a uint32 length and that many bytes.
				for (int i = 0; i < len; i++)
				{
					uint num = stream.ReadUInt32();
					using (BinaryReader br = new BinaryReader(new MemoryStream(stream.ReadBytes((int)num))))
					{
                        ConfigEquipBuildVO _ConfigEquipBuildVO = new ConfigEquipBuildVO();
						_ConfigEquipBuildVO.readFromBytes(br);
						_ConfigEquipBuildVO.parse();
						newDic.Add(_ConfigEquipBuildVO.id, _ConfigEquipBuildVO);
					}
				}
			}
			this.dic = newDic;
            this.analyse();
        }

		/**
		 * @return  获得当前表,若Id不存在返回null
		 */
		public ConfigEquipBuildVO getVO(int key)
		{
			if(this.dic.ContainsKey(key))
			{
				return this.dic[key];
			}
			return null;
		}

        private void analyse()
        {
            setDicData();
        } 

		public void complete()
		{
		}

        #region 二级菜单列表

        public List<int> getMainMenuList()
        {
            return this.m_IdentifymainMenuList;
        }
        /// <summary>二级菜单列表</summary>
        public List<int> getSubMenuList(int mainID)
        {
            if (this.m_subMenuList == null)
            {
                this.m_subMenuList = new List<int>(); ;
            }
            // The same list instance is cleared and refilled on each call, so a list returned
            // earlier changes when this is called again. For example, with subtypes 5 and 3 under
            // main 2, getSubMenuList(2) yields 3, 5.
            this.m_subMenuList.Clear();
            if (this.equipBuildMenuDic.ContainsKey(mainID))
            {
                this.m_subMenuList.AddRange(this.equipBuildMenuDic[mainID].Keys);
            }
            this.m_subMenuList.Sort((a, b) => { return (a - b); });
            return this.m_subMenuList;
        }
        #endregion 二级菜单列表

        /// <summary> 获取右边装备炼制列表 </summary>
        public ConfigEquipBuildVO getComposeList(int mainID,int subID)
        {
            // Returns null unless both the main and sub keys exist in the index.
            if (!this.equipBuildMenuDic.ContainsKey(mainID) || !this.equipBuildMenuDic[mainID].ContainsKey(subID))
                return null;

            return this.equipBuildMenuDic[mainID][subID];
        }

        /// <summary> 按类型一、类型二整理可用的炼制配置 </summary>
        private void setDicData()
        {
            // Rebuilt from scratch on every load, so entries from a previous table do not carry
            // over.
            this.equipBuildMenuDic = new Dictionary<int, Dictionary<int, ConfigEquipBuildVO>>();
            this.m_IdentifymainMenuList = new List<int>();
            foreach (int key in this.dic.Keys)
            {
                ConfigEquipBuildVO value = this.dic[key];
                if (value.use != 1)
                    continue;

                // type[0] selects the main menu and type[1] the sub menu; the record must have at
                // least two type values.
                int mainType = value.type[0];
                int subType = value.type[1];
                if (!this.equipBuildMenuDic.ContainsKey(mainType))
                {
                    this.equipBuildMenuDic[mainType] = new Dictionary<int, ConfigEquipBuildVO>();
                    this.m_IdentifymainMenuList.Add(mainType);
                }
                // When several records share a main and sub pair, the first one in enumeration
                // order is kept and later ones are ignored.
                if (!this.equipBuildMenuDic[mainType].ContainsKey(subType))
                {
                    this.equipBuildMenuDic[mainType][subType] = value;
                }
            }
            this.m_IdentifymainMenuList.Sort((a, b) => { return (a - b); });
        }

    } 
}
