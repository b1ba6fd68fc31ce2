using System.IO;
using System.Collections.Generic;
using UnityEngine;
namespace ILGame
{
/// <summary>
/// 加点方案
/// </summary>
public class ConfigPointSchemeVO  : ConfigVOBase
{
		
	/// <summary>
	/// ID
	/// </summary>
	public  int ID;
		
	/// <summary>
	/// 加点方案名称
	/// </summary>
	public  int name;
		
	/// <summary>
	/// 定位
	/// </summary>
	public  int positioning;
		
	/// <summary>
	/// 偏向
	/// </summary>
	public  int inclined;
		
	/// <summary>
	/// 加点方案（第1个参数代表体力加点，第2个参数代表智力加点，第3个参数代表耐力加点，第4个参数代表力量加点，第5个参数代表速度加点）
	/// </summary>
	public List<List<int>> scheme = null;
	
	
	public void readFromBytes (BinaryReader br) {
		ID = br.ReadInt32();
		name = br.ReadInt32();
		positioning = br.ReadInt32();
		inclined = br.ReadInt32();
		{
			var count = br.ReadInt16();
			scheme = new List<List<int>>();
			for (int i = 0; i < count; i++) {
				var v0 = new List<int>();
				scheme.Add(v0);
				var c0 = br.ReadInt16();
				for (int j = 0; j < c0; j++) {
					var v1 = br.ReadInt32();
					v0.Add(v1);
				}
			}
		}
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
