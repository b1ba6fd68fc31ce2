using System.IO;
using System.Collections.Generic;
using UnityEngine;
namespace ILGame
{
/// <summary>
/// 宠物技能商店
/// </summary>
public class ConfigPetSkllShopVO  : ConfigVOBase
{
		
	/// <summary>
	/// 随机商店ID
	/// </summary>
	public  int id;
		
	/// <summary>
	/// 术识ID
	/// </summary>
	public  int skllid;
		
	/// <summary>
	/// 价格（第1个参数代表炼妖壶货币类型，1代表铜钱，2代表银币，3代表金币，4代表点卷。第2个参数代表购买价格）
	/// </summary>
	public List<int> price = null;
		
	/// <summary>
	/// 时间类型
	/// </summary>
	public  int timetype;
		
	/// <summary>
	/// 道具（可能的结果）
	/// </summary>
	public List<int> itum = null;
		
	/// <summary>
	/// 是否开启
	/// </summary>
	public  int open;
	
	
	public void readFromBytes (BinaryReader br) {
		id = br.ReadInt32();
		skllid = br.ReadInt32();
		{
			var count = br.ReadInt16();
			price = new List<int>();
			for (int i = 0; i < count; i++) {
				var value = br.ReadInt32();
				price.Add(value);
			}
		}
		timetype = br.ReadInt32();
		{
			var count = br.ReadInt16();
			itum = new List<int>();
			for (int i = 0; i < count; i++) {
				var value = br.ReadInt32();
				itum.Add(value);
			}
		}
		open = br.ReadInt32();
	}

	/// <summary>
	/// 解析
	/// </summary>
	public void parse () {
		parseExt();
	}

	private void parseExt () {
	}
}

}
