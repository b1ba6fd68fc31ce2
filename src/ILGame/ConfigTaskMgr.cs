/*
 * Loads data/ConfigTask.bin into a dictionary keyed by each row's ID and returns rows through
 * getVO, with null for an ID not in the table. analyse and complete are empty, so load leaves no
 * derived state beyond dic.
 */
using System.IO;
using System.Collections.Generic;
using BrinoVex;



namespace ILGame 
{
public class ConfigTaskMgr : HotSingleton<ConfigTaskMgr>
{
    private Dictionary<int,ConfigTaskVO> dic;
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
            Dictionary<int,ConfigTaskVO> mdic = new Dictionary<int,ConfigTaskVO>();


             using (var br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigTask.bin", true))))
            {
                var num = br.ReadInt32();
                for(var i=0; i<num; i++)
                {
                    var len = br.ReadInt32();
                    using (var ms = new BinaryReader(new MemoryStream(br.ReadBytes(len))))
                    {
                        ConfigTaskVO vo = new ConfigTaskVO();
                        vo.readFromBytes(ms);
                        vo.parse();
                        mdic.Add(vo.ID, vo);
                    }
                }
            }

            // The new table replaces the old one only once every record has been read, so callers
            // never see a partly filled dictionary.
            dic=mdic;
            analyse();
        }

	
	public ConfigTaskVO getVO(int key)
	{
		return dic.ContainsKey(key) ? dic[key] : null;
	}

	private void analyse()
	{
    }

    public void complete()
    {
    }
}

}
