/*
 * Loads magic rows by ID, then analyse groups them by elves into lists kept in ascending level
 * order. GetCfgByGroupAndLevel reads those lists by position. getMagicName and getMagicIcon each
 * read a single field and give an empty string for unknown ids. magicDic is cleared before
 * rebuilding, so a repeated load does not duplicate entries.
 */
using System;
using System.IO;
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class ConfigMagicMgr : HotSingleton<ConfigMagicMgr>
    {
        Dictionary<int, ConfigMagicVO> dic;

        Dictionary<int, List<ConfigMagicVO>> magicDic = new Dictionary<int, List<ConfigMagicVO>>();

        public override void Destroy()
        {
            if (dic != null)
                dic.Clear();
        }

        protected override void Init()
        {

        }

        public void load()
        {
            var _dic = new Dictionary<int, ConfigMagicVO> ();
		byte[] _bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigMagic.bin");
			using (BinaryReader _reader = new BinaryReader (new MemoryStream (_bytes))) {
				int _rowCount = _reader.ReadInt32 ();
				for (int _row = 0; _row < _rowCount; _row++) {
					int _rowLen = _reader.ReadInt32 ();
					using (BinaryReader _rowReader = new BinaryReader (new MemoryStream (_reader.ReadBytes (_rowLen)))) {
						var _vo = new ConfigMagicVO ();
						_vo.readFromBytes (_rowReader);
						_vo.parse ();
						_dic.Add(_vo.ID, _vo);
					}
				}
			}
            dic = _dic;
            analyse();
        }

        public ConfigMagicVO getVO(int key)
        {
            if (dic.ContainsKey(key) == true)
                return dic[key];
			return null;
        }

		private void analyse() 
        {
            magicDic.Clear();
            //等级升级链
            foreach (ConfigMagicVO csv in dic.Values)
            {
                if (!magicDic.ContainsKey(csv.elves)) magicDic.Add(csv.elves, new List<ConfigMagicVO>());
                List<ConfigMagicVO> magicList = magicDic[csv.elves];
                // This is an insertion sort: the row goes before the first entry with a higher
                // level. With levels 1 and 3 stored, a level 2 row lands at index 1. A row equal
                // to an existing level goes after it.
                int index = magicList.FindIndex((x) => x.level > csv.level);
                if (index >= 0) magicList.Insert(index, csv);
                else magicList.Add(csv);
            }
		}

        public void complete()
        {
        }

        public string getMagicName(int configId)
        {
            // The stored name is passed through FGUIUtils.FormatStringByLangID. An unknown id
            // gives an empty string rather than null.
            if (dic.ContainsKey(configId)) return FGUIUtils.FormatStringByLangID(dic[configId].name);
            return "";
        }
        public string getMagicIcon(int configId)
        {
            if (dic.ContainsKey(configId)) return dic[configId].icon;
            return "";
        }

        /// <summary>
        /// 根据门派代号和等级获取精灵的配置表
        /// </summary>
        public ConfigMagicVO GetCfgByGroupAndLevel(int group, int level)
        {
            List<ConfigMagicVO> configs;
            // Level is a 1-based position in the sorted list, not a match on the level field: with
            // levels 1, 2 and 3, level 2 returns configs[1]. If a group skips a level, positions
            // and levels no longer line up. Level 0, a negative level or a level past the list
            // count gives null.
            if (level > 0 && magicDic.TryGetValue(group, out configs) && level <= configs.Count) return configs[level-1];
            return null;
        }
    }
}
