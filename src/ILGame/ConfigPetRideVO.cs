using System.IO;
using UnityEngine;

namespace ILGame
{
	public class ConfigPetRideVO : ConfigVOBase
	{
		public int id;// 1 唯一编号
		public int petName;// 2 名称
		public int certificategetdec;// 3 证书获取说明
		public int isUse;// 4 是否使用中
	
		public int petgetdec;// 6 宠物获取说明
		public int petmodelId;// 7 模型编号
		public int Transferpet;// 8 转化宠物

		/// Basic method
		public void readFromBytes(BinaryReader br)
		{
			// Six fixed ints with no field 5, so every row is 24 bytes.
			id = br.ReadInt32(); // 1 唯一编号
			petName = br.ReadInt32(); // 2 名称
			certificategetdec = br.ReadInt32(); // 3 证书获取说明
			isUse = br.ReadInt32(); // 4 是否使用中
		
			petgetdec = br.ReadInt32(); // 6 宠物获取说明
			petmodelId = br.ReadInt32(); // 7 模型编号
			Transferpet = br.ReadInt32(); // 8 转化宠物
		
		}

		public void parse()
		{
			parseExt();
		}
		void parseExt()
		{
		}
	}
}
