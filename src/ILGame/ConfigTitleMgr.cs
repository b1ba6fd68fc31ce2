/*
 * Loads data/ConfigTitle.bin keyed by id, then keeps a sorted list of the previewable titles and
 * formats title names. analyse rebuilds that list on every load, so getConfigTitleVOList returns
 * the same list instance, refreshed in place.
 */
using System;
using System.IO;
using System.Collections.Generic;
using BrinoVex;



namespace ILGame 
{
public class ConfigTitleMgr : HotSingleton<ConfigTitleMgr>
{
    private Dictionary<int,ConfigTitleVO> dic;
    private List<ConfigTitleVO> configTitleVOList = new List<ConfigTitleVO>();
    /// <summary>
    /// Destroy clears only dic; the preview list keeps its entries until the next load.
    /// </summary>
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
            Dictionary<int,ConfigTitleVO> mdic = new Dictionary<int,ConfigTitleVO>();


             using (var br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigTitle.bin", true))))
            {
                var num = br.ReadInt32();
                for(var i=0; i<num; i++)
                {
                    var len = br.ReadInt32();
                    using (var ms = new BinaryReader(new MemoryStream(br.ReadBytes(len))))
                    {
                        ConfigTitleVO vo = new ConfigTitleVO();
                        vo.readFromBytes(ms);
                        vo.parse();
                        mdic.Add(vo.id, vo);
                    }
                }
            }

            dic=mdic;
            analyse();
        }

	
	public ConfigTitleVO getVO(int key)
	{
		return dic.ContainsKey(key) ? dic[key] : null;
	}

	private void analyse()
	{
	    setConfigTitleVOList();
    }

    public void complete()
    {
    }
    
    private void setConfigTitleVOList()
    {
        configTitleVOList.Clear();

        foreach (KeyValuePair<int, ConfigTitleVO> kv in dic)
        {
            if (kv.Value.canPreview == 1)
            {
                configTitleVOList.Add(kv.Value);
            }
        }

        // Sorts by number ascending, with ties broken by id ascending. Example: (number 2, id 5),
        // (number 1, id 9) and (number 1, id 3) come out in the order id 3, id 9, id 5.
        configTitleVOList.Sort((a, b) =>
        {
            if (a.number != b.number)
            {
                return a.number - b.number;
            }
            else
            {
                return a.id - b.id;
            }
        });
    }

    public List<ConfigTitleVO> getConfigTitleVOList()
    {
        return configTitleVOList;
    }

    public string getTitleName(int id, string familyName = "")
    {
        ConfigTitleVO configTitleVO = getVO(id);
        if (configTitleVO != null)
        {
            // titleType 1 treats the title text as a format string filled with familyName, which
            // defaults to an empty string. Other types format it without arguments.
            if (configTitleVO.titleType == 1)
            {
                return FGUIUtils.FormatStringByLangID(configTitleVO.titleName,familyName);
            }
            else
            {
                return FGUIUtils.FormatStringByLangID(configTitleVO.titleName);
            }
        }
        else
        {
            // An unknown id yields an empty name rather than null.
            return "";
        }
    }
}

}
