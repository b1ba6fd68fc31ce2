/*
 * Loads the item table into an id-keyed dictionary and serves single lookups, a faction filter and
 * the whole dictionary. load must run before any of them.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{	
public class ConfigItemMgr : HotSingleton<ConfigItemMgr>
{
	Dictionary<int, ConfigItemVO> dic; 
	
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
		Dictionary<int, ConfigItemVO> temp = new Dictionary<int, ConfigItemVO>();
		using (BinaryReader br = new BinaryReader (new MemoryStream (HotSingleton<ConfigMgr>.Ins.LoadBytesConfig ("data/ConfigItem.bin", true))))
		{
			int size = br.ReadInt32 ();
			for (int i = 0; i < size; i++)
			{
				int bodyLength = br.ReadInt32 ();
				using (BinaryReader br0 = new BinaryReader (new MemoryStream(br.ReadBytes(bodyLength))))
				{
					ConfigItemVO vo = new ConfigItemVO ();
					vo.readFromBytes (br0);
					vo.parse ();
					temp.Add (vo.id, vo);
				}
			}
		}
		dic = temp;
		analyse ();
	}
	
	public ConfigItemVO getVO(int key)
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
	/// Scans the whole table on each call and returns a new list. The comparison is ordinal and
	/// case-sensitive. A null argument matches nothing, but an item whose factionName is null makes
	/// the call throw.
	/// </summary>
	public List<ConfigItemVO> getItemsByFactionName(string factionName)
	{
		var items = new List<ConfigItemVO>();

		foreach (var item in dic)
		{
			if (item.Value.factionName.Equals(factionName))
			{
				items.Add(item.Value);
			}
		}

		return items;
	}


	public Dictionary<int, ConfigItemVO> GetDic(){
		return dic;
	}

}

}
