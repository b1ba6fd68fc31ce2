/*
 * Loads the ConfigNewDialogData table keyed by Id and builds the dialog sequence for a talk id. It
 * merges matching records from this table with those held by ConfigDialogPetTransMgr and
 * ConfigDialogBuluMgr. The result is returned as DialogCombineParams values sorted by NodeId.
 * Side-task dialog is built the same way, but only from ConfigSideTaskDialogMgr. These methods
 * read the other managers' Datas() at call time, so those managers need their tables in place by
 * then.
 */
namespace ILGame
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using BrinoVex;

    public class ConfigNewDialogDataMgr : HotSingleton<ConfigNewDialogDataMgr>
    {
        private Dictionary<int, ConfigNewDialogDataVO> dic;

        public override void Destroy()
        {
            if(dic!=null)
            {
                dic.Clear();
            }
        }


        protected override void Init()
        {
        }

        public void load()
        {
            // Built locally and assigned at the end, so a failed load leaves the previous table.
            Dictionary<int, ConfigNewDialogDataVO> _dic = new Dictionary<int, ConfigNewDialogDataVO>();
            byte[] _bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigNewDialogData.bin", true);
            
            using (BinaryReader br = new BinaryReader(new MemoryStream(_bytes)))
            {
                int len = br.ReadInt32();
                for(int i=0;i<len;i++)
                {
                    // Each record is read through its own length-prefixed reader, keeping the
                    // outer stream aligned.
                    int length = br.ReadInt32();
                    var buffer = br.ReadBytes(length);
                    using (BinaryReader descbr = new BinaryReader(new MemoryStream(buffer)))
                    {
                        ConfigNewDialogDataVO vo = new ConfigNewDialogDataVO();
                        vo.readFromBytes(descbr);
                        vo.parse();
                        _dic.Add(vo.Id, vo);
                    }
                }

            }
             
            dic = _dic;
            analyse();
        }

	    public ConfigNewDialogDataVO getVO(int key)
        {
            // Gives null for a missing key.
            return dic.ContainsKey(key)? dic[key]: null;
        }
        
        /// <summary>
        /// Scans every record of all three sources and keeps those whose TalkId equals taskID, so
        /// the cost grows with the total size of the tables. No match gives an empty list, not
        /// null.
        /// </summary>
        public List<DialogCombineParams> GetDialogDataByTaskID(int taskID)
        {
            List<DialogCombineParams> temp=new List<DialogCombineParams>();
            foreach (var item in dic)
            {
                var value = item.Value;
                if (value.TalkId == taskID)
                {
                    // Not initialized when declared; C# accepts the Add below only because every
                    // field, select included, is assigned first.
                    DialogCombineParams aa;
                    aa.Id = value.Id;
                    aa.Name = value.Name;
                    aa.NodeId = value.NodeId;
                    aa.NpcIds = value.NpcIds;
                    aa.TalkId = value.TalkId;
                    aa.NpcNames = value.NpcNames;
                    aa.Content = value.Content;
                    aa.Jump = value.Jump;
                    aa.select = value.select;
                    temp.Add(aa);
                }
            }
            
            // Records from this source and the next leave select at 0, because
            // default(DialogCombineParams) zeroes every field and only the first loop copies
            // select.
            foreach (var item in ConfigDialogPetTransMgr.Ins.Datas())
            {
                var vo = item.Value;
                if (vo.TalkId == taskID)
                {
                    DialogCombineParams aa = default(DialogCombineParams);
                    aa.Id = vo.Id;
                    aa.Name = vo.Name;
                    aa.NodeId = vo.NodeId;
                    aa.NpcIds = vo.NpcIds;
                    aa.TalkId = vo.TalkId;
                    aa.NpcNames = vo.NpcNames;
                    aa.Content = vo.Content;
                    aa.Jump = vo.Jump;
                    temp.Add(aa);
                }
            }
            
            foreach (var item in ConfigDialogBuluMgr.Ins.Datas())
            {
                var vo = item.Value;
                if (vo.TalkId == taskID)
                {
                    DialogCombineParams aa = default(DialogCombineParams);
                    aa.Id = vo.Id;
                    aa.Name = vo.Name;
                    aa.NodeId = vo.NodeId;
                    aa.NpcIds = vo.NpcIds;
                    aa.TalkId = vo.TalkId;
                    aa.NpcNames = vo.NpcNames;
                    aa.Content = vo.Content;
                    aa.Jump = vo.Jump;
                    temp.Add(aa);
                }
            }
            // Sorts all sources together by ascending NodeId; for example, nodes 3, 1 and 2 come
            // out as 1, 2, 3. List.Sort is unstable, so lines that share a NodeId have no fixed
            // order.
            temp.Sort((a,b)=>a.NodeId-b.NodeId);
            return temp;
        }
        
        /// <summary>
        /// Uses the same match, copy and sort as GetDialogDataByTaskID, but only over
        /// ConfigSideTaskDialogMgr records, and select stays 0.
        /// </summary>
        public List<DialogCombineParams> GetDialogDataBySideTaskID(int taskID)
        {
            List<DialogCombineParams> temp=new List<DialogCombineParams>();
            foreach (var item in ConfigSideTaskDialogMgr.Ins.Datas())
            {
                var value = item.Value;
                if (value.TalkId == taskID)
                {
                    DialogCombineParams aa = default(DialogCombineParams);
                    aa.Id = value.Id;
                    aa.Name = value.Name;
                    aa.NodeId = value.NodeId;
                    aa.NpcIds = value.NpcIds;
                    aa.TalkId = value.TalkId;
                    aa.NpcNames = value.NpcNames;
                    aa.Content = value.Content;
                    aa.Jump = value.Jump;
                    temp.Add(aa);
                }
            }
            temp.Sort((a,b)=>a.NodeId-b.NodeId);
            return temp;
        }
        /// <summary>
        /// A value type holding one dialog line in flat form. Every field is an int, so Name,
        /// Content, NpcNames and the others hold numbers, not text, and copies are made by value.
        /// </summary>
        public struct DialogCombineParams
        {
            public int Id;
            public int TalkId;
            public int Content;
            public int Jump;
            public int NodeId;
            public int Name;
            public int NpcIds;
            public int NpcNames;
            public int select;
        }
        private void analyse()
        {
        
        }

        public void complete()
        {
        }
    }
}
