/*
 * Loads the former-life record table from a binary config, then indexes it for several lookups: by
 * id, lazily by formerId, and grouped by SegmentQuality with a per-group cache of entries whose
 * pet type is shown. load resets every derived index, so the caches always describe the latest
 * table. GetListBySegmentQuality also reads ConfigPetTypeMgr, which must be loaded before the
 * first call for each quality.
 */
using System.Collections.Generic;
using System.IO;
using Zero;
using BrinoVex;


namespace ILGame
{
    /*
	 * 描述：前世记录（宠物图鉴外加一层显示涵层，决定是否解锁）
	 */
	public class ConfigEnemyBaseMgr  : HotSingleton<ConfigEnemyBaseMgr>
    {

		private Dictionary<int, ConfigEnemyBaseVO> dic;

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
			// Staged in a new dictionary and assigned only after all records parse; a duplicate id
			// makes Add throw and leaves the old table and indexes untouched.
			Dictionary<int, ConfigEnemyBaseVO> newDic = new Dictionary<int, ConfigEnemyBaseVO>();
			byte[] buffer = HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigEnemyBase.bin", true);
			using (BinaryReader stream = new BinaryReader(new MemoryStream(buffer)))
			{
				// Layout: a uint32 count, then per record a uint32 length and that many bytes,
				// each parsed through its own reader.
				int len = (int)stream.ReadUInt32();
				for (int i = 0; i < len; i++)
				{
					uint num = stream.ReadUInt32();
					using (BinaryReader br = new BinaryReader(new MemoryStream(stream.ReadBytes((int)num))))
					{
                        ConfigEnemyBaseVO _ConfigEnemyBaseVO = new ConfigEnemyBaseVO();
						_ConfigEnemyBaseVO.readFromBytes(br);
						_ConfigEnemyBaseVO.parse();
						newDic.Add(_ConfigEnemyBaseVO.id, _ConfigEnemyBaseVO);
					}
				}
			}
			this.dic = newDic;
            this.analyse();
        }

		/**
		 * @return  获得当前表,若Id不存在返回null
		 */
		public ConfigEnemyBaseVO getVO(int key)
		{
			if(this.dic.ContainsKey(key))
			{
				return this.dic[key];
			}
			return null;
		}

        /// <summary>
        /// Built lazily on first use from the table present at that time, and reset by analyse on
        /// each load.
        /// </summary>
        Dictionary<int, ConfigEnemyBaseVO> dicByFormerId;

        public ConfigEnemyBaseVO getVOByFormerId(int key)
        {
            // The index is built on the first call after a load. Each formerId must be unique,
            // because Dictionary.Add throws on a repeat.
            if (dicByFormerId == null)
            {
                dicByFormerId = new Dictionary<int, ConfigEnemyBaseVO>();
                foreach (var item in dic)
                {
                    dicByFormerId.Add(item.Value.formerId, item.Value);
                }
            }
            if (dicByFormerId.ContainsKey(key))
            {
                return dicByFormerId[key];
            }
            return null;
        }

        /// <summary>
        /// 获取角色的名字
        /// </summary>
        public string getEnemyBaseName(int id)
		{
			// An unknown id yields an empty string rather than null. A found record's name goes
			// through FGUIUtils.FormatStringByLangID.
			ConfigEnemyBaseVO baseVO = getVO(id);
			if (baseVO != null)
            {
				return FGUIUtils.FormatStringByLangID(baseVO.name);
            }
            return "";
        }

        /// <summary>
        /// 获得模型ID
        /// </summary>
        public int getEnemyBaseModelId(int id)
        {
            // 0 is returned for an unknown id, so callers cannot tell it apart from a record whose
            // petSkin is 0.
            ConfigEnemyBaseVO baseVO = getVO(id);
            if (baseVO != null)
            {
                return baseVO.petSkin;
            }
            return 0;
        }

        /// <summary>
        /// 获得前世ID
        /// </summary>
        public int getEnemyBaseFormerId(int id)
        {
            ConfigEnemyBaseVO baseVO = getVO(id);
            if (baseVO != null)
            {
                return baseVO.formerId;
            }
            return 0;
        }

        /// <summary>
        /// 根据前世ID获取ConfigEnemyBase内相关数据
        /// </summary>
        /// <param name="formerid">前世ID</param>
        /// <returns></returns>
        public ConfigEnemyBaseVO getCfgByFormerId(int formerid)
        {
            // Linear scan over the table, independent of the lazy dicByFormerId index. It returns
            // the first match in enumeration order and logs an error before returning null when
            // none matches.
            foreach (var item in dic.Values)
            {
                if (item.formerId == formerid)
                {
                    return item;
                }
            }
            Log.ZeroError("ConfigEnemyBase 找不到有关formerid={0}的数据！", formerid);
            return null;
        }

        /// <summary>
        /// 返回此前世的寿命返还[][2]
        /// </summary>
        public List<List<int>> getBackConsume(int id)
        {
            // Returns the record's backConsume only when the first value of its first pair is
            // non-zero; otherwise, and for an unknown id, it returns null.
            ConfigEnemyBaseVO baseVO = getVO(id);
            if (baseVO != null)
            {
                if (baseVO.backConsume[0][0] != 0)
                {
                    return baseVO.backConsume;
                }
            }
            else
                return null;

            return null;
        }

        #region 黑市相关（筛选原则）

        /// <summary>
        /// Lists of records grouped by SegmentQuality, rebuilt by analyse.
        /// </summary>
        private Dictionary<int, List<ConfigEnemyBaseVO>> segmentQualityDic = new Dictionary<int, List<ConfigEnemyBaseVO>>();
        /// <summary>
        /// Cache of the shown-only subset of each segmentQualityDic list, filled on demand by
        /// GetListBySegmentQuality and cleared by analyse.
        /// </summary>
        private Dictionary<int, List<ConfigEnemyBaseVO>> filterDic = new Dictionary<int, List<ConfigEnemyBaseVO>>();

        private void analyse()
        {
            // Both caches and the formerId index are reset here, so nothing built from the
            // previous table survives a reload.
            segmentQualityDic.Clear();
            filterDic.Clear();
            dicByFormerId = null;
            foreach (var item in dic.Values)
            {
                // Records with SegmentQuality 0 or below are left out of every group.
                if (item.SegmentQuality > 0)
                {
                    List<ConfigEnemyBaseVO> itemList;
                    if (!segmentQualityDic.TryGetValue(item.SegmentQuality, out itemList))
                    {
                        itemList = new List<ConfigEnemyBaseVO>();
                        segmentQualityDic.Add(item.SegmentQuality, itemList);
                    }
                    itemList.Add(item);
                }
            }
        }

        /// <summary>
        /// 根据时段品质获取可显示的前世列表
        /// </summary>
        public List<ConfigEnemyBaseVO> GetListBySegmentQuality(int seg)
        {
            List<ConfigEnemyBaseVO> enemyList;
            if (segmentQualityDic.TryGetValue(seg, out enemyList))
            {
                List<ConfigEnemyBaseVO> newEnemyList;
                // The filtered list is computed once per quality and cached. Later calls return
                // the same list instance, so a caller that modifies it changes what every later
                // caller sees. Pet-type visibility changes are picked up only after this table
                // reloads.
                if (!filterDic.TryGetValue(seg, out newEnemyList))
                {
                    newEnemyList = new List<ConfigEnemyBaseVO>();
                    filterDic[seg] = newEnemyList;
                    for (int i = 0; i < enemyList.Count; i++)
                    {
                        ConfigPetTypeVO typeVO = HotSingleton<ConfigPetTypeMgr>.Ins.getVO(enemyList[i].PetType);
                        // A record is kept only if its PetType has a row in ConfigPetTypeMgr and
                        // that row's isShow is 1. A missing row excludes it.
                        if ((typeVO != null && typeVO.isShow == 1))
                        {
                            newEnemyList.Add(enemyList[i]);
                        }
                    }
                }
                return newEnemyList;
            }
            // An unknown quality gets a fresh empty list that is not cached.
            return new List<ConfigEnemyBaseVO>();
        }
        #endregion

        public void complete()
		{
		} 

	} 
}
