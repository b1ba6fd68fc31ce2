/*
 * Loads the sharp attribute group table from data/ConfigSharpAttributeGroup.bin into a dictionary
 * keyed by id. getVO returns records by id, gives null for an unknown id, and needs load to have
 * run first.
 */
using System.Collections.Generic;
using System.IO;

namespace ILGame
{
    public class ConfigSharpAttributeGroupMgr : BrinoVex.HotSingleton<ILGame.ConfigSharpAttributeGroupMgr>
    {
        private Dictionary<int, ConfigSharpAttributeGroupVO> dic;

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
            Dictionary<int, ConfigSharpAttributeGroupVO> tempDic = new Dictionary<int, ConfigSharpAttributeGroupVO>();
            byte[] bytes = BrinoVex.HotSingleton<BrinoVex.ConfigMgr>.Ins.LoadBytesConfig("data/ConfigSharpAttributeGroup.bin", true);

            using (BinaryReader br = new BinaryReader(new MemoryStream(bytes)))
            {
                int totalCount = br.ReadInt32();
                for (int i = 0; i < totalCount; i++)
                {
                    int byteLen = br.ReadInt32();
                    // Each record is prefixed by its byte length and read from its own sub-stream.
                    // This keeps the outer reader on the next record's prefix, whatever
                    // readFromBytes consumes.
                    using (BinaryReader br2 = new BinaryReader(new MemoryStream(br.ReadBytes(byteLen))))
                    {
                        ConfigSharpAttributeGroupVO vo = new ConfigSharpAttributeGroupVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        // A duplicate id throws here before dic is replaced, so the earlier table
                        // stays in place.
                        tempDic.Add(vo.id, vo);
                    }
                }
            }
            dic = tempDic;
            analyse();
        }

        public ConfigSharpAttributeGroupVO getVO(int key)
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
    }

}
