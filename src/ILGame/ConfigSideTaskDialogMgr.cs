/*
 * Loads the side task dialog table from data/ConfigSideTaskDialog.bin into a dictionary keyed by
 * Id. It exposes single lookups through getVO and the whole dictionary through Datas.
 */
using System.Collections.Generic;
using System.IO;

namespace ILGame
{
    public class ConfigSideTaskDialogMgr : BrinoVex.HotSingleton<ILGame.ConfigSideTaskDialogMgr>
    {
        private Dictionary<int, ConfigSideTaskDialogVO> dic;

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
            Dictionary<int, ConfigSideTaskDialogVO> tempDic = new Dictionary<int, ConfigSideTaskDialogVO>();
            byte[] bytes = BrinoVex.HotSingleton<BrinoVex.ConfigMgr>.Ins.LoadBytesConfig("data/ConfigSideTaskDialog.bin", true);

            using (BinaryReader br = new BinaryReader(new MemoryStream(bytes)))
            {
                int totalCount = br.ReadInt32();
                for (int i = 0; i < totalCount; i++)
                {
                    int byteLen = br.ReadInt32();
                    // Each record's bytes are read into a separate stream, so the outer reader
                    // advances by the stated length however much the record parser reads.
                    using (BinaryReader br2 = new BinaryReader(new MemoryStream(br.ReadBytes(byteLen))))
                    {
                        ConfigSideTaskDialogVO vo = new ConfigSideTaskDialogVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        tempDic.Add(vo.Id, vo);
                    }
                }
            }
            dic = tempDic;
            analyse();
        }

        public ConfigSideTaskDialogVO getVO(int key)
        {
            if (dic.ContainsKey(key))
                return dic[key];

            return null;
        }

        public Dictionary<int, ConfigSideTaskDialogVO> Datas()
        {
            // Returns the live dictionary, which is null before load. Each load replaces it with a
            // new one, so a reference held across a reload keeps the old data.
            return dic;
        }

        void analyse()
        {
        }

        public void complete()
        { }
    }

}
