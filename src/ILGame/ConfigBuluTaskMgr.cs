/*
 * Loads the Bulu task table keyed by each record's Id and offers it in a second form, a dictionary
 * of TaskTransData built from the VOs. That second dictionary is filled lazily on the first read
 * of TaskTransDataDic, so it must not be read before load.
 */
namespace ILGame
{
    using System.Collections.Generic;

    public class ConfigBuluTaskMgr : BrinoVex.HotSingleton<ConfigBuluTaskMgr>
    {
        private System.Collections.Generic.Dictionary<int, ConfigBuluTaskVO> dic;
        /// <summary>
        /// Keyed like dic, one TaskTransData per task row; filled only by the TaskTransDataDic
        /// getter.
        /// </summary>
        private Dictionary<int, TaskTransData> taskTransDataDic = new Dictionary<int, TaskTransData>();
        public override void Destroy()
        {
            if (dic != null) { dic.Clear(); }
        }
   
        protected override void Init() { }
    
        public void load()
        {
            System.Collections.Generic.Dictionary<int, ConfigBuluTaskVO> tmpDic = new System.Collections.Generic.Dictionary<int, ConfigBuluTaskVO>();

            using (System.IO.BinaryReader br = new System.IO.BinaryReader(new System.IO.MemoryStream(BrinoVex.HotSingleton<BrinoVex.ConfigMgr>.Ins.LoadBytesConfig("data/ConfigBuluTask.bin", true))))
            {
                int length = br.ReadInt32();
                for (int i = 0; i < length; i++)
                {
                    int byteValueLength = br.ReadInt32();
                    using (System.IO.BinaryReader br2 = new System.IO.BinaryReader(new System.IO.MemoryStream(br.ReadBytes(byteValueLength))))
                    {
                        ConfigBuluTaskVO vo = new ConfigBuluTaskVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        // This table is keyed by the VO's Id field; a duplicate Id makes Add
                        // throw.
                        tmpDic.Add(vo.Id, vo);
                    }
                }
            }

            dic = tmpDic;

            analyse();
        }

        public ConfigBuluTaskVO getVO(int key)
        {
            if (dic.ContainsKey(key)) { return dic[key]; }
            return null;
        }
        
        public Dictionary<int, TaskTransData> TaskTransDataDic
        {
            get
            {
                // A non-empty dictionary counts as already built; once filled it is kept, since
                // Destroy clears only dic.
                if (taskTransDataDic.Count > 0)
                {
                    return taskTransDataDic;
                }
                else
                {
                    // With an empty task table nothing is added here, so each later read scans
                    // again and returns an empty dictionary.
                    foreach (var pair in dic)
                    {
                        TaskTransData transData = new TaskTransData(pair.Value);
                        taskTransDataDic.Add(pair.Key, transData);
                    }
                    return taskTransDataDic;
                }
            }
        }

        private void analyse()
        {
        }

        public void complete() { }
    }
}
