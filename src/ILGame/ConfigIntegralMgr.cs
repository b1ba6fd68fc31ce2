/*
 * Reads the integral table from a packed binary config into a dictionary keyed by record id and
 * serves lookups from it. load must run before getVO or GetAllTabel. It fills a temporary map and
 * swaps it in only after every record has parsed, so a failed read leaves the previous table in
 * place.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{	
public class ConfigIntegralMgr : HotSingleton<ConfigIntegralMgr>
{
	Dictionary<int, ConfigIntegralVO> dic;
	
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
		Dictionary<int, ConfigIntegralVO> temp = new Dictionary<int, ConfigIntegralVO>();
		using (BinaryReader br = new BinaryReader (new MemoryStream (HotSingleton<ConfigMgr>.Ins.LoadBytesConfig ("data/ConfigIntegral.bin", true))))
		{
			int size = br.ReadInt32 ();
			for (int i = 0; i < size; i++)
			{
				int bodyLength = br.ReadInt32 ();
				using (BinaryReader br0 = new BinaryReader (new MemoryStream(br.ReadBytes(bodyLength))))
				{
					ConfigIntegralVO vo = new ConfigIntegralVO ();
					vo.readFromBytes (br0);
					vo.parse ();
					temp.Add (vo.id, vo);
				}
			}
		}
		dic = temp;
		analyse ();
	}
	
	public ConfigIntegralVO getVO(int key)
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
	/// Returns the live dictionary itself, so changes a caller makes affect later lookups.
	/// </summary>
	public Dictionary<int, ConfigIntegralVO> GetAllTabel()
	{
		return dic;
	}
}

}
