/*
 * Loads the jewel table and indexes it by place and then by level. load parses the file and calls
 * analyse, which runs setDicData to build equipJewelDic. The lookup helpers read only that map, to
 * find neighbouring levels and attribute entries.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{	
public class ConfigJewelMgr : HotSingleton<ConfigJewelMgr>
{
    public Dictionary<int, Dictionary<int, ConfigJewelVO>> equipJewelDic;

	Dictionary<int, ConfigJewelVO> dic; 
	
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
		Dictionary<int, ConfigJewelVO> temp = new Dictionary<int, ConfigJewelVO>();
		using (BinaryReader br = new BinaryReader (new MemoryStream (HotSingleton<ConfigMgr>.Ins.LoadBytesConfig ("data/ConfigJewel.bin", true))))
		{
			int size = br.ReadInt32 ();
			for (int i = 0; i < size; i++)
			{
				int bodyLength = br.ReadInt32 ();
				using (BinaryReader br0 = new BinaryReader (new MemoryStream(br.ReadBytes(bodyLength))))
				{
					ConfigJewelVO vo = new ConfigJewelVO ();
					vo.readFromBytes (br0);
					vo.parse ();
					temp.Add (vo.id, vo);
				}
			}
		}
		dic = temp;
		analyse ();
	}
	
	public ConfigJewelVO getVO(int key)
	{
		if (dic.ContainsKey (key))	
			return dic[key];
		return null;		
	}	

	private void analyse()
	{
		setDicData();
	}

	public void complete()
	{
	}

    /// <summary>
    /// Returns the record one level above the given one: level 3 at place 2 looks up
    /// equipJewelDic[2][4]. It returns null when that level does not exist.
    /// </summary>
    public ConfigJewelVO getLevelJewel(int mainId, int level)
    {
        if (equipJewelDic.ContainsKey(mainId) && equipJewelDic[mainId].ContainsKey(level+1))
        {
            return equipJewelDic[mainId][level+1];
        }
        return null;
    }

    /// <summary>
    /// Looks one level below and wraps that record's id in a new one-element list, or returns null
    /// when the lower level is missing.
    /// </summary>
    public List<int> getUsableGemList(int mainId, int level)
    {
        if (equipJewelDic.ContainsKey(mainId) && equipJewelDic[mainId].ContainsKey(level-1))
        {
            List<int> tempList = new List<int>();
            tempList.Add(equipJewelDic[mainId][level-1].id);
            return tempList;
        }
        return null;
    }

    /// <summary>
    /// strData needs at least three underscore-separated integers: place, level and attribute key.
    /// For "2_3_101" it takes the record at place 2, level 3 and returns the first attribute list
    /// whose first value is 101. A non-numeric part makes int.Parse throw.
    /// </summary>
    public List<int> getGemAttriList(string strData)
    {
        string[] strs = strData.Split('_');
        if (strs!= null && strs.Length >2 && equipJewelDic.ContainsKey(int.Parse(strs[0])) && equipJewelDic[int.Parse(strs[0])].ContainsKey(int.Parse(strs[1])))
        {
            List<List<int>> attris = equipJewelDic[int.Parse(strs[0])][int.Parse(strs[1])].attribute;
            for (int i = 0; i < attris.Count; i++)
            {
                List<int> attri = attris[i];
                if (attri[0] == int.Parse(strs[2]))
                {
                    return attri; 
                }
            }
        }

        return null;
    }


	/// <summary>
	/// When several records share a place and a level, the first one enumerated is kept and later
	/// ones are ignored.
	/// </summary>
	private void setDicData() {
		equipJewelDic = new Dictionary<int, Dictionary<int, ConfigJewelVO>>();
		ConfigJewelVO tempVO;
		foreach (int key in dic.Keys) {
			tempVO = dic [key];
            if (!equipJewelDic.ContainsKey(tempVO.place))
            {
				equipJewelDic [tempVO.place] = new Dictionary<int, ConfigJewelVO>();
			}

			if (!equipJewelDic [tempVO.place].ContainsKey(tempVO.level)) {
				equipJewelDic [tempVO.place][tempVO.level] = tempVO;
			}
		}
	}
}

}
