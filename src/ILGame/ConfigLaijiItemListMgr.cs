/*
 * Loads the Laiji item list table and derives an ordered list of ids to preview. load swaps in the
 * parsed table and calls analyse, and getPreviewIdList returns the list that analyse built.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{	
public class ConfigLaijiItemListMgr : HotSingleton<ConfigLaijiItemListMgr>
{
	Dictionary<int, ConfigLaijiItemListVO> dic;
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
		Dictionary<int, ConfigLaijiItemListVO> temp = new Dictionary<int, ConfigLaijiItemListVO>();
		using (BinaryReader br = new BinaryReader (new MemoryStream (HotSingleton<ConfigMgr>.Ins.LoadBytesConfig ("data/ConfigLaijiItemList.bin", true))))
		{
			int size = br.ReadInt32 ();
			for (int i = 0; i < size; i++)
			{
				int bodyLength = br.ReadInt32 ();
				using (BinaryReader br0 = new BinaryReader (new MemoryStream(br.ReadBytes(bodyLength))))
				{
					ConfigLaijiItemListVO vo = new ConfigLaijiItemListVO ();
					vo.readFromBytes (br0);
					vo.parse ();
					temp.Add (vo.id, vo);
				}
			}
		}
		dic = temp;
		analyse ();
	}
	
	public ConfigLaijiItemListVO getVO(int key)
	{
		if (dic.ContainsKey (key))	
			return dic[key];
		return null;		
	}	

	public List<int> getPreviewIdList(){
		return ids;
	}

	/// <summary>
	/// isShow serves as both filter and order: only values above zero are kept, sorted ascending.
	/// Example: id 4 with isShow 2, id 6 with 1 and id 8 with 0 give [6, 4]. Ties may land in
	/// either order because List.Sort is unstable.
	/// </summary>
	private void analyse()
	{
		ids = new List<int> ();
		foreach (int key in dic.Keys) {
			if (getVO(key).isShow > 0) {
				ids.Add (key);
			}
		}

		ids.Sort (delegate(int a, int b) {
			ConfigLaijiItemListVO tempVoA = getVO(a);
			ConfigLaijiItemListVO tempVoB = getVO(b);
			return tempVoA.isShow.CompareTo (tempVoB.isShow);											
		});
	}

	public void complete()
	{
	}

}
}
