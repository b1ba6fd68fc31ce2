/*
 * Loads the carnival guarantee table keyed by each record's ID and returns rows by id or all rows
 * as a list. Both lookups need load to have run first.
 */
namespace ILGame
{
    using System.Collections.Generic;

    public class ConfigCarnivalGuaranteeMgr : BrinoVex.HotSingleton<ConfigCarnivalGuaranteeMgr>
    {
        private Dictionary<int, ConfigCarnivalGuaranteeVO> dic;

        public override void Destroy()
        {
            if (dic != null) { dic.Clear(); }
        }
   
        protected override void Init() { }
    
        public void load()
        {
            Dictionary<int, ConfigCarnivalGuaranteeVO> tmpDic = new Dictionary<int, ConfigCarnivalGuaranteeVO>();

            using (System.IO.BinaryReader br = new System.IO.BinaryReader(new System.IO.MemoryStream(BrinoVex.HotSingleton<BrinoVex.ConfigMgr>.Ins.LoadBytesConfig("data/ConfigCarnivalGuarantee.bin", true))))
            {
                int length = br.ReadInt32();
                for (int i = 0; i < length; i++)
                {
                    // Reads each record's size prefix so that the record's block is cut out
                    // exactly.
                    int byteValueLength = br.ReadInt32();
                    using (System.IO.BinaryReader br2 = new System.IO.BinaryReader(new System.IO.MemoryStream(br.ReadBytes(byteValueLength))))
                    {
                        ConfigCarnivalGuaranteeVO vo = new ConfigCarnivalGuaranteeVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        // This table's key is the VO's ID field; a repeated ID makes Add throw.
                        tmpDic.Add(vo.ID, vo);
                    }
                }
            }

            dic = tmpDic;

            analyse();
        }

        public ConfigCarnivalGuaranteeVO getVO(int key)
        {
            // Returns null for an ID that is not loaded.
            if (dic.ContainsKey(key)) { return dic[key]; }
            return null;
        }
        
        public List<ConfigCarnivalGuaranteeVO> getList()
        {
            // Copies the current values into a new list in dictionary enumeration order; the list
            // is the caller's own, but the VOs are shared with the table.
            return new List<ConfigCarnivalGuaranteeVO>(dic.Values);
        }

        private void analyse()
        {
        }

        public void complete() { }
    }
}
