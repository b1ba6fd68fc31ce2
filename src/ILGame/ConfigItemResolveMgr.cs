/*
 * Loads the item-resolve table from its binary config into a dictionary and answers lookups by
 * key. getVO reads dic directly, so load must have run first.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{	
public class ConfigItemResolveMgr : HotSingleton<ConfigItemResolveMgr>
{
	Dictionary<int, ConfigItemResolveVO> dic; 
	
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
		Dictionary<int, ConfigItemResolveVO> temp = new Dictionary<int, ConfigItemResolveVO>();
		using (BinaryReader br = new BinaryReader (new MemoryStream (HotSingleton<ConfigMgr>.Ins.LoadBytesConfig ("data/ConfigItemResolve.bin", true))))
		{
			int size = br.ReadInt32 ();
			for (int i = 0; i < size; i++)
			{
				int bodyLength = br.ReadInt32 ();
				// Each record is copied into its own buffer of bodyLength bytes, so the outer
				// reader advances exactly one record whatever the VO reads.
				using (BinaryReader br0 = new BinaryReader (new MemoryStream(br.ReadBytes(bodyLength))))
				{
					ConfigItemResolveVO vo = new ConfigItemResolveVO ();
					vo.readFromBytes (br0);
					vo.parse ();
					// Records are keyed by Id here, not id; a duplicate Id throws and aborts the
					// load.
					temp.Add (vo.Id, vo);
				}
			}
		}
		// A failed read throws before this line, leaving any earlier table in place.
		dic = temp;
		analyse ();
	}
	
	public ConfigItemResolveVO getVO(int key)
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
}

}
