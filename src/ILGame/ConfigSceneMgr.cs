/*
 * Loads the scene table from data/ConfigScene.bin, keyed by id, and answers per-map questions from
 * it: whether a map allows stalls, what its localized name is, and whether the player's current
 * scene is a cross map. Every query reads dic, so load must have run first.
 */
using System.Collections.Generic;
using System.IO;

namespace ILGame
{
    public class ConfigSceneMgr : BrinoVex.HotSingleton<ILGame.ConfigSceneMgr>
    {
        private Dictionary<int, ConfigSceneVO> dic;

        public override void Destroy()
        {
            if (dic != null)
            {
                dic.Clear();
            }
        }

        protected override void Init()
        {
        }

        public void load()
        {
            Dictionary<int, ConfigSceneVO> tempDic = new Dictionary<int, ConfigSceneVO>();
            byte[] bytes = BrinoVex.HotSingleton<BrinoVex.ConfigMgr>.Ins.LoadBytesConfig("data/ConfigScene.bin", true);

            using (BinaryReader br = new BinaryReader(new MemoryStream(bytes)))
            {
                int totalCount = br.ReadInt32();
                for (int i = 0; i < totalCount; i++)
                {
                    int byteLen = br.ReadInt32();
                    using (BinaryReader br2 = new BinaryReader(new MemoryStream(br.ReadBytes(byteLen))))
                    {
                        ConfigSceneVO vo = new ConfigSceneVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        tempDic.Add(vo.id, vo);
                    }
                }
            }
            dic = tempDic;
            analyse();
        }

        public ConfigSceneVO getVO(int key)
        {
            if (dic.ContainsKey(key))
                return dic[key];

            return null;
        }

        void analyse()
        {
        }

        public void complete()
        { }

        public bool isStall(int mapID)
        {
            ConfigSceneVO vo = getVO(mapID);
            // Only a stall value of exactly 1 counts. An unknown map id returns false, the same as
            // any other value.
            if (vo != null && vo.stall == 1)
            {
                return true;
            }
            return false;
        }

        public string getMapName(int mapId)
        {
            if (dic.ContainsKey(mapId))
            {
                // name holds a language id, which FormatStringByLangID turns into display text. An
                // unknown map yields an empty string.
                return FGUIUtils.FormatStringByLangID(dic[mapId].name);
            }
            return "";
        }

        /// <summary>
        /// 是否跨图区，跨图区住房与好友玩法等不显示
        /// </summary>
        public bool getCrossMap()
        {
            // Takes the scene id from the player's data rather than from a parameter, so the
            // answer follows whichever scene the player is in.
            int mapId = PlayerModel.Ins.PlayerData.SceneId;
            if (dic.ContainsKey(mapId))
            {
                return dic[mapId].CrossMap;
            }
            return false;
        }
    }

}
