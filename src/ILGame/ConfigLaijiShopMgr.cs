/*
 * Loads the shop table from its binary config and derives an ordered list of shown shop ids. load
 * assigns dic before calling analyse, which reads through getVO, so getShopIdList returns null
 * until a load has finished.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{	
public class ConfigLaijiShopMgr : HotSingleton<ConfigLaijiShopMgr>
{
	Dictionary<int, ConfigLaijiShopVO> dic;
	/// <summary>
	/// Rebuilt on each analyse, so a reload replaces it; callers receive this list itself, not a
	/// copy.
	/// </summary>
	List<int> ids;
	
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
		Dictionary<int, ConfigLaijiShopVO> temp = new Dictionary<int, ConfigLaijiShopVO>();
		using (BinaryReader br = new BinaryReader (new MemoryStream (HotSingleton<ConfigMgr>.Ins.LoadBytesConfig ("data/ConfigLaijiShop.bin", true))))
		{
			int size = br.ReadInt32 ();
			for (int i = 0; i < size; i++)
			{
				int bodyLength = br.ReadInt32 ();
				using (BinaryReader br0 = new BinaryReader (new MemoryStream(br.ReadBytes(bodyLength))))
				{
					ConfigLaijiShopVO vo = new ConfigLaijiShopVO ();
					vo.readFromBytes (br0);
					vo.parse ();
					temp.Add (vo.id, vo);
				}
			}
		}
		dic = temp;
		analyse ();
	}
	
	public ConfigLaijiShopVO getVO(int key)
	{
		if (dic.ContainsKey (key))	
			return dic[key];
		return null;		
	}	

	public List<int> getShopIdList(){
		return ids;
	}

	private void analyse()
	{
		// Only entries with isShow equal to 1 are shop entries; the list is then ordered by index.
		ids = new List<int> ();
		foreach (int key in dic.Keys) {
			if (getVO(key).isShow == 1) {
				ids.Add (key);
			}
		}
		
		// For example, ids whose index values are 5, 2 and 9 come out ordered as index 2, 5, 9.
		ids.Sort (delegate(int a, int b) {
			ConfigLaijiShopVO tempVoA = getVO(a);
			ConfigLaijiShopVO tempVoB = getVO(b);
			return tempVoA.index.CompareTo (tempVoB.index);											
		});
	}

	public void complete()
	{
	}
}
}
