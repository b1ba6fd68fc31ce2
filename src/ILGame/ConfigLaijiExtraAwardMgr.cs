/*
 * Reads the extra-award table from its binary config into a dictionary keyed by id, then exposes
 * it by key and as a flat list. load swaps in the new table only after every record has parsed,
 * and the list is taken from whatever table exists when it is first requested.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{	
public class ConfigLaijiExtraAwardMgr : HotSingleton<ConfigLaijiExtraAwardMgr>
{
	Dictionary<int, ConfigLaijiExtraAwardVO> dic;
	/// <summary>
	/// Stays null until the first list request; Destroy does not reset it.
	/// </summary>
	List<ConfigLaijiExtraAwardVO> laijiExtraAwardList;
	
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
		Dictionary<int, ConfigLaijiExtraAwardVO> temp = new Dictionary<int, ConfigLaijiExtraAwardVO>();
		using (BinaryReader br = new BinaryReader (new MemoryStream (HotSingleton<ConfigMgr>.Ins.LoadBytesConfig ("data/ConfigLaijiExtraAward.bin", true))))
		{
			int size = br.ReadInt32 ();
			for (int i = 0; i < size; i++)
			{
				int bodyLength = br.ReadInt32 ();
				using (BinaryReader br0 = new BinaryReader (new MemoryStream(br.ReadBytes(bodyLength))))
				{
					ConfigLaijiExtraAwardVO vo = new ConfigLaijiExtraAwardVO ();
					vo.readFromBytes (br0);
					vo.parse ();
					temp.Add (vo.id, vo);
				}
			}
		}
		dic = temp;
		analyse ();
	}
	
	public ConfigLaijiExtraAwardVO getVO(int key)
	{
		if (dic.ContainsKey (key))	
			return dic[key];
		return null;		
	}	

	private void analyse()
	{
	}

	public void complete()
	{
	}

	/// <summary>
	/// Built once and cached. It follows dictionary enumeration order and is not refreshed after a
	/// reload.
	/// </summary>
	public List<ConfigLaijiExtraAwardVO> getConfigLaijiExtraAwardVOList()
	{
		// Only a null list triggers a build, so an empty table yields an empty list that is then
		// kept.
		if (laijiExtraAwardList == null) {
			laijiExtraAwardList = new List<ConfigLaijiExtraAwardVO> ();
			foreach(KeyValuePair<int, ConfigLaijiExtraAwardVO> de in dic)
			{
				laijiExtraAwardList.Add (de.Value);
			}
		}

		return laijiExtraAwardList;
	}
}
}
