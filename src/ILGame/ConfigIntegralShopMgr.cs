/*
 * Loads the integral shop table into an id-keyed dictionary, then derives an ordered list of shop
 * ids to display. load reads the records, swaps the new table in and calls analyse. analyse keeps
 * only records whose isShow is 1 and sorts them by index, and getShopIdList hands out that list.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{	
public class ConfigIntegralShopMgr : HotSingleton<ConfigIntegralShopMgr>
{
	Dictionary<int, ConfigIntegralShopVO> dic;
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
		Dictionary<int, ConfigIntegralShopVO> temp = new Dictionary<int, ConfigIntegralShopVO>();
		using (BinaryReader br = new BinaryReader (new MemoryStream (HotSingleton<ConfigMgr>.Ins.LoadBytesConfig ("data/ConfigIntegralShop.bin", true))))
		{
			int size = br.ReadInt32 ();
			for (int i = 0; i < size; i++)
			{
				int bodyLength = br.ReadInt32 ();
				using (BinaryReader br0 = new BinaryReader (new MemoryStream(br.ReadBytes(bodyLength))))
				{
					ConfigIntegralShopVO vo = new ConfigIntegralShopVO ();
					vo.readFromBytes (br0);
					vo.parse ();
					temp.Add (vo.id, vo);
				}
			}
		}
		dic = temp;
		analyse ();
	}
	
	public ConfigIntegralShopVO getVO(int key)
	{
		if (dic.ContainsKey (key))	
			return dic[key];
		return null;		
	}	

	public List<int> getShopIdList(){
		return ids;
	}

	/// <summary>
	/// Example: id 5 with index 3, id 7 with index 1 and id 9 with isShow 0 give [7, 5]. List.Sort
	/// is not stable, so ids sharing an index may come out in either order.
	/// </summary>
	private void analyse()
	{
		ids = new List<int> ();
		foreach (int key in dic.Keys) {
			if (getVO(key).isShow == 1) {
				ids.Add (key);
			}
		}

		ids.Sort (delegate(int a, int b) {
			ConfigIntegralShopVO tempVoA = getVO(a);
			ConfigIntegralShopVO tempVoB = getVO(b);
			return tempVoA.index.CompareTo (tempVoB.index);											
		});
	}

	public void complete()
	{
	}
}
}
