/*
 * Loads the item forge table and indexes every record whose isUse is 1 by the first two entries of
 * its treeIndex. The result maps a main menu id to a sub menu id to a single record. load parses
 * the file and calls analyse, which runs setDicData. getMainMenuList, getSubMenuList and
 * getComposeList read the resulting map and list.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
public class ConfigItemForgeMgr : HotSingleton<ConfigItemForgeMgr>
{
	private Dictionary<int, ConfigItemForgeVO> dic; 

    public Dictionary<int, Dictionary<int, ConfigItemForgeVO>> identifymMenuDic;
    private List<int> m_IdentifymainMenuList;
    
	private List<int> m_subMenuList;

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
		Dictionary<int, ConfigItemForgeVO> temp = new Dictionary<int, ConfigItemForgeVO>();
		using (BinaryReader br = new BinaryReader (new MemoryStream (HotSingleton<ConfigMgr>.Ins.LoadBytesConfig ("data/ConfigItemForge.bin", true))))
		{
			int size = br.ReadInt32 ();
			for (int i = 0; i < size; i++)
			{
				int bodyLength = br.ReadInt32 ();
				using (BinaryReader br0 = new BinaryReader (new MemoryStream(br.ReadBytes(bodyLength))))
				{
					ConfigItemForgeVO vo = new ConfigItemForgeVO ();
					vo.readFromBytes (br0);
					vo.parse ();
					temp.Add (vo.id, vo);
				}
			}
		}
		dic = temp;
		analyse ();
	}

	public ConfigItemForgeVO getVO(int key)
	{
		if (dic.ContainsKey (key))	
			return dic [key];
		return null;		
	}	

	private void analyse()
	{
	    setDicData();
	}

	public void complete()
	{
	}


	public List<int> getMainMenuList(){
		return m_IdentifymainMenuList;
	}

	/// <summary>
	/// Returns one reused list that the next call clears and refills. A mainID with no entries
	/// yields an empty list.
	/// </summary>
	public List<int> getSubMenuList(int mainID){
		if (m_subMenuList == null) {
			m_subMenuList = new List<int>();
		}
		m_subMenuList.Clear ();

		if (identifymMenuDic.ContainsKey (mainID)) {
			m_subMenuList.AddRange(identifymMenuDic [mainID].Keys);
		}

		return m_subMenuList;
	}

	/// <summary>
	/// Yields the single record stored for the pair, or null when either id is absent.
	/// </summary>
	public ConfigItemForgeVO getComposeList(int mainID, int subID){
		if (identifymMenuDic.ContainsKey (mainID) && identifymMenuDic [mainID].ContainsKey (subID)) {
			return identifymMenuDic [mainID][subID];
		}

		return null;
	}

	/// <summary>
	/// Each used record must have at least two treeIndex entries. Main ids are appended in the
	/// order they are first met. When two used records share both treeIndex values, the one
	/// enumerated later replaces the earlier one, so only one record per pair survives.
	/// </summary>
	private void setDicData(){
	    identifymMenuDic = new Dictionary<int, Dictionary<int, ConfigItemForgeVO>>();
	    m_IdentifymainMenuList = new List<int>();

	    foreach (int key in dic.Keys)
	    {
	        ConfigItemForgeVO cfg = dic[key];
	        if (cfg.isUse == 1)
	        {
	            if (!identifymMenuDic.ContainsKey(cfg.treeIndex[0]))
	            {
	                identifymMenuDic[cfg.treeIndex[0]] = new Dictionary<int, ConfigItemForgeVO>();
	                m_IdentifymainMenuList.Add(cfg.treeIndex[0]);
	            }
	            if (!identifymMenuDic[cfg.treeIndex[0]].ContainsKey(cfg.treeIndex[1]))
	            {
	                identifymMenuDic[cfg.treeIndex[0]][cfg.treeIndex[1]] = new ConfigItemForgeVO();
	            }

	            identifymMenuDic[cfg.treeIndex[0]][cfg.treeIndex[1]] = cfg;
	        }
	    }
	}

}

}
