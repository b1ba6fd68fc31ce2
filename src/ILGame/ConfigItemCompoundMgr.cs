/*
 * Loads the item compound table and groups the visible records into a two-level menu: main
 * category (type1), then sub category (type2), then a list of record ids. load parses the binary
 * file and calls analyse, which builds menuDic and the main menu list. The getters only read those
 * structures, so each of them needs load to have run first.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;
using UnityEngine;
using FairyGUI;

namespace ILGame
{	
public class ConfigItemCompoundMgr : HotSingleton<ConfigItemCompoundMgr>
{
	Dictionary<int, ConfigItemCompoundVO> dic;
	List<ConfigItemCompoundVO> m_list;
	public Dictionary<int,Dictionary<int,List<int>>> menuDic;
	List<int> m_mainMenuList;
	List<int> m_subMenuList;
	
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
		Dictionary<int, ConfigItemCompoundVO> temp = new Dictionary<int, ConfigItemCompoundVO>();
		using (BinaryReader br = new BinaryReader (new MemoryStream (HotSingleton<ConfigMgr>.Ins.LoadBytesConfig ("data/ConfigItemCompound.bin", true))))
		{
			int size = br.ReadInt32 ();
			for (int i = 0; i < size; i++)
			{
				int bodyLength = br.ReadInt32 ();
				using (BinaryReader br0 = new BinaryReader (new MemoryStream(br.ReadBytes(bodyLength))))
				{
					ConfigItemCompoundVO vo = new ConfigItemCompoundVO ();
					vo.readFromBytes (br0);
					vo.parse ();
					temp.Add (vo.id, vo);
				}
			}
		}
		dic = temp;
		analyse ();
	}
	
	public ConfigItemCompoundVO getVO(int key)
	{
		if (dic.ContainsKey (key))	
			return dic[key];
		return null;		
	}	

	/// <summary>
	/// Copies the table's values on the first call and returns that same snapshot afterwards, even
	/// if load runs again.
	/// </summary>
	public List<ConfigItemCompoundVO> getList(){
		if (m_list == null) {
			m_list = new List<ConfigItemCompoundVO>(dic.Values);
		}
		return m_list;
	}

	public List<int> getMainMenuList(){
		return m_mainMenuList;
	}

	/// <summary>
	/// Fills and returns one shared list, so each call overwrites the previous result; copy it if
	/// it must outlive the next call. An unknown mainID gives an empty list.
	/// </summary>
	public List<int> getSubMenuList(int mainID){
		if (m_subMenuList == null) {
			m_subMenuList = new List<int> ();
		}
		m_subMenuList.Clear ();

		if (menuDic.ContainsKey (mainID)) {
			m_subMenuList.AddRange (menuDic [mainID].Keys);
		}

		return m_subMenuList;
	}

	public List<int> getComposeList(int mainID, int subID){
		if (menuDic.ContainsKey (mainID) && menuDic [mainID].ContainsKey (subID)) {
			return menuDic [mainID][subID];
		}

		return null;
	}

	public string getMenuName(int id){
		return FGUIUtils.GetStringByLangID(id, true);
	}

	private void analyse()
	{
		// Example: ids 10 and 11 with type1 2 and type2 5, and id 12 with type1 3 and type2 1,
		// give {2: {5: [10, 11]}, 3: {1: [12]}}. Main ids follow the dictionary's enumeration
		// order, here [2, 3].
		menuDic = new Dictionary<int, Dictionary<int, List<int>>> ();
		m_mainMenuList = new List<int> ();

		ConfigItemCompoundVO tempVO;
		foreach (int key in dic.Keys) {
			tempVO = dic [key];			
			if (tempVO.isShow) {
				if (!menuDic.ContainsKey (tempVO.type1)) {
					menuDic [tempVO.type1] = new Dictionary<int, List<int>> ();
					m_mainMenuList.Add (tempVO.type1);
				}

				if (!menuDic [tempVO.type1].ContainsKey (tempVO.type2)) {
					menuDic [tempVO.type1] [tempVO.type2] = new List<int> ();
				}
				menuDic [tempVO.type1] [tempVO.type2].Add (key);
			}
		}
	}

	public void complete()
	{
	}
}
}
