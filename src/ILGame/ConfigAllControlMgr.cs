/*
 * Exposes global control settings, most of them read from static fields of ConfigAllControlVO
 * rather than from dic. Several accessors build their result on the first call and cache it in a
 * field: birth positions, default points and player models. analyse, run at the end of load,
 * prepares the sorted cultivation list. Other methods convert static two-dimensional arrays into
 * nested lists, or look values up in them, on each call.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
    public class ConfigAllControlMgr : HotSingleton<ConfigAllControlMgr>
    {
        /// <summary>
        /// Cached map from map id to birth position, filled by the first GetBirthPosDic call.
        /// </summary>
        private Dictionary<int, BirthPos> BirthPosDic = new Dictionary<int, BirthPos>();
        private Dictionary<string, int> mDefaultPoint = new Dictionary<string, int>();
        private Dictionary<string, UIModelParam> playerModels = new Dictionary<string, UIModelParam>();

        /// <summary>
        /// Holds [key, value] pairs from ConfigAllControlVO.Cultivationexe, sorted by key.
        /// </summary>
        private List<List<int>> CultivationexeList = new List<List<int>>();

        Dictionary<string, ConfigAllControlVO> dic;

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
            Dictionary<string, ConfigAllControlVO> m_newDic = new Dictionary<string, ConfigAllControlVO>();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigAllControl.bin", true))))
            {
                var dicLength = reader.ReadInt32();
                for (int i = 0; i < dicLength; i++)
                {
                    var len = reader.ReadInt32();
                    using (BinaryReader byte_reader = new BinaryReader(new MemoryStream(reader.ReadBytes(len))))
                    {
                        ConfigAllControlVO vo = new ConfigAllControlVO();
                    }
                }
            }
            dic = m_newDic;
			this.analyse();
        }

        /// <summary>
        /// Keyed by string, unlike the int-keyed managers.
        /// </summary>
        public ConfigAllControlVO getVO(string key)
        {
            if (dic.ContainsKey(key))
                return dic[key];
            return null;
        }

        public Dictionary<int, BirthPos> GetBirthPosDic()
        {
            // Once the map holds anything it is returned as it is, so the JSON is parsed only
            // while the map is still empty.
            if (BirthPosDic.Count > 0)
                return BirthPosDic;
            // birth_pos is read as a JSON array. Each element is re-serialized and mapped to
            // BirthPos, and a repeated mapid makes Add throw.
            LitJson.JsonData data = LitJson.JsonMapper.ToObject(ConfigAllControlVO.birth_pos);
            for (int i = 0; i < data.Count; i++)
            {
                BirthPos posVo = LitJson.JsonMapper.ToObject<BirthPos>(data[i].ToJson());
                BirthPosDic.Add(posVo.mapid, posVo);
            }
            return BirthPosDic;
        }


        public Dictionary<string, int> DefaultPoint()
        {
            // Cached after the first call, so changes a caller makes to the returned dictionary
            // persist.
            if (mDefaultPoint.Count > 0)
                return mDefaultPoint;
            // The point values are fixed here, not read from config.
            mDefaultPoint.Add("vit", 0);
            mDefaultPoint.Add("str", 15);
            mDefaultPoint.Add("tgh", 0);
            mDefaultPoint.Add("dex", 5);
            mDefaultPoint.Add("earth", 0);
            mDefaultPoint.Add("water", 10);
            mDefaultPoint.Add("fire", 0);
            mDefaultPoint.Add("wind", 0);
            return mDefaultPoint;
        }

        public Dictionary<string, UIModelParam> PlayerModelsDic()
        {
            if (playerModels.Count > 0)
                return playerModels;

            // player_models is read as a JSON object whose keys become the keys of the result.
            System.Collections.IDictionary playerModelList = LitJson.JsonMapper.ToObject(ConfigAllControlVO.player_models);
            foreach (string key in playerModelList.Keys)
            {
                // Each entry supplies "params", mapped to ModelParam; "career", parsed as int
                // (left at 0 when unparsable, since int.TryParse sets the out value to 0 on
                // failure); and "color", an array of ints.
                System.Collections.IDictionary obj = playerModelList[key] as LitJson.JsonData;
                UIModelParam param = new UIModelParam();
                param.colorList = new List<int>();
                // Every model starts shown as selected, with the first color chosen.
                param.isShowSelected = true;
                param.colorIndex = 0;
                param.model = LitJson.JsonMapper.ToObject<ModelParam>((obj["params"] as LitJson.JsonData).ToJson());
                int.TryParse(obj["career"].ToString(), out param.career);
                LitJson.JsonData arr = obj["color"] as LitJson.JsonData;
                for (int i = 0; i < arr.Count; i++)
                {
                    param.colorList.Add((int)arr[i]);
                }
                playerModels.Add(key, param);
            }

            return playerModels;
        }
        private void analyse()
        {
            this.setCultivationexeList();
        }

        public void complete()
        {
        }

        public void getPetDiamondComplement(int petId)
        {
        }

        public AttriTypeEnum getAttriType(int AttriKey)
        {
            // Base attributes are checked first, so a key found in both arrays reports BaseAttr; a
            // key found in neither gives Default.
            for (int i = 0; i < ConfigAllControlVO.EquipmentBaseAttr.Length; i++)
            {
                if (AttriKey == ConfigAllControlVO.EquipmentBaseAttr[i])
                {
                    return AttriTypeEnum.BaseAttr;
                }
            }

            for (int i = 0; i < ConfigAllControlVO.EquipmentResistAttr.Length; i++)
            {
                if (AttriKey == ConfigAllControlVO.EquipmentResistAttr[i])
                {
                    return AttriTypeEnum.ResistAttr;
                }
            }
            return AttriTypeEnum.Default;
        }

        public Dictionary<int, List<List<int>>> GetLotteryPirzeData()
        {
            Dictionary<int, List<List<int>>> dic = new Dictionary<int, List<List<int>>>();
            // Keys 1, 2 and 3 map to lotteryOne, lotteryTwo and lotteryThree. A new dictionary is
            // built on every call.
            for (int i = 1; i < 4; i++)
            {
                List<List<int>> priseList = new List<List<int>>();
                int[,] oneAry = new int[1, 0]; ;
                if (i == 1) {
                    oneAry = ConfigAllControlVO.lotteryOne;
                    priseList = ArrayTwoToList(oneAry);
                }
                else if (i == 2) {
                    oneAry = ConfigAllControlVO.lotteryTwo;
                    priseList = ArrayTwoToList(oneAry);
                }
                else if (i == 3) {
                    oneAry = ConfigAllControlVO.lotteryThree;
                    priseList = ArrayTwoToList(oneAry);
                }
                dic.Add(i, priseList);
            }
            return dic;
        }
        public Dictionary<int, List<List<int>>> GetLotteryPirzePigData()
        {
            Dictionary<int, List<List<int>>> dic = new Dictionary<int, List<List<int>>>();
            // Keys 1, 2 and 3 map to lottery2One, lottery2Two and lottery2Three, rebuilt on every
            // call.
            for (int i = 1; i < 4; i++)
            {
                List<List<int>> priseList = new List<List<int>>();
                int[,] oneAry = new int[1, 0]; ;
                if (i == 1) {
                    oneAry = ConfigAllControlVO.lottery2One;
                    priseList = ArrayTwoToList(oneAry);
                }
                else if (i == 2) {
                    oneAry = ConfigAllControlVO.lottery2Two;
                    priseList = ArrayTwoToList(oneAry);
                }
                else if (i == 3) {
                    oneAry = ConfigAllControlVO.lottery2Three;
                    priseList = ArrayTwoToList(oneAry);
                }
                dic.Add(i, priseList);
            }
            return dic;
        }

        private List<List<int>> ArrayTwoToList(int[,] ary)
        {
            List<List<int>> priseList = new List<List<int>>();
            // Each row becomes one list; for example, a 2x3 array gives two lists of three values.
            for (int i = 0; i < ary.GetLength(0); i++)
            {
                List<int> oneList = new List<int>();
                for (int j = 0; j < ary.GetLength(1); j++)
                {
                    oneList.Add(ary[i, j]);
                }
                priseList.Add(oneList);
            }
            return priseList;
        }

        private void setCultivationexeList()
        {
            CultivationexeList.Clear();
            foreach (var item in ConfigAllControlVO.Cultivationexe)
            {
                List<int> cultivationexeList = new List<int>();
                cultivationexeList.Add(item.Key);
                cultivationexeList.Add(item.Value);
                CultivationexeList.Add(cultivationexeList);
            }
            // Orders ascending by key; for example, {5:10, 2:30} gives [[2,30],[5,10]].
            CultivationexeList.Sort((List<int> a, List<int> b) =>
            {
                return a[0] - b[0];
            });
        }

        // 获取修炼概率
        public List<List<int>> getCultivationexeList()
        {
            // Returns the shared list built in analyse, which stays empty until load has run.
            return CultivationexeList;
        }
        /// <summary>
        /// 获取回充皮肤消耗的宠物随机灵力数量
        /// </summary>
        /// <param name="meltQuality">专武皮肤品级</param>
        /// <returns></returns>
        public int getMeltQualityNum(int meltQuality)
        {
            // Length / 2 counts rows when each row has two columns. meltQuality 3 reads row 2,
            // column 0, and a quality beyond the row count returns 0.
            if ((meltQuality - 1) < (ConfigAllControlVO.petUpgradeRatio.Length / 2))
            {
                return ConfigAllControlVO.petUpgradeRatio[meltQuality - 1, 0];
            }
            return 0;
        }
        // 获取当前可加资质值
        public int getNowAttriGiftedPearlAdd(int attriId)
        {
            // Takes column 0 of the last row, again treating each row as two columns. The maxHp
            // attribute gets four times that value, so 5 becomes 20.
            int GiftedPearlAdd = ConfigAllControlVO.GiftedPearlAdd[ConfigAllControlVO.GiftedPearlAdd.Length / 2 - 1, 0];
            if (attriId == ConfigDefinitionVO.maxHp)
            {
                return GiftedPearlAdd * 4;
            }
            return GiftedPearlAdd;
        }
    }
}
