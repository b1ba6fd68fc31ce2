/*
 * Reads the gemstone NPC dialogue table from a binary config into a dictionary keyed by each row's
 * Id, and returns rows by key or as the whole map. load must run before getVO or GetAllTabel,
 * because dic stays null until load assigns it. Destroy only empties the map, and analyse and
 * complete do nothing here.
 */
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class ConfigGemstoneNpcDialogueMgr : HotSingleton<ConfigGemstoneNpcDialogueMgr>
    {
        private Dictionary<int, ConfigGemstoneNpcDialogueVO> dic;
        public override void Destroy()
        {
            if (dic!=null)
            {
                dic.Clear();
            }
        }

        protected override void Init()
        {
        }

        public void load()
        {
            Dictionary<int, ConfigGemstoneNpcDialogueVO> dictionary=new Dictionary<int, ConfigGemstoneNpcDialogueVO>();
            using (System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigGemstoneNpcDialogue.bin",isBin: true))))
            {
                // The layout is an int32 row count, then for each row an int32 byte length
                // followed by that many bytes. For example, count 2 gives [10][10 bytes][7][7
                // bytes].
                int num = binaryReader.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    int count = binaryReader.ReadInt32();
                    // Each row is decoded by its own reader over exactly its bytes. This keeps the
                    // outer reader aligned on the length prefix, however many bytes readFromBytes
                    // consumes.
                    using (System.IO.BinaryReader binaryReader2 = new System.IO.BinaryReader(new System.IO.MemoryStream(binaryReader.ReadBytes(count))))
                    {
                        ConfigGemstoneNpcDialogueVO cvo = new ConfigGemstoneNpcDialogueVO();
                        cvo.readFromBytes(binaryReader2);
                        cvo.parse();
                        // A repeated Id makes Add throw. Rows go into a local map that is assigned
                        // to dic only after the loop, so a failed load leaves the previous table
                        // in place.
                        dictionary.Add(cvo.Id, cvo);
                    }
                }
            }
            dic=dictionary;
            analyse();
        }

        public ConfigGemstoneNpcDialogueVO getVO(int key)
        {
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }

        private void analyse()
        {
        }

        public void complete()
        {
        }

        public Dictionary<int, ConfigGemstoneNpcDialogueVO> GetAllTabel()
        {
            // Returns dic itself, so a caller's edits change what getVO sees.
            return dic;
        }
        #region 用户自定义方法
        #endregion
    }
}
