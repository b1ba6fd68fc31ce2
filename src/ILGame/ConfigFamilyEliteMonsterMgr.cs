/*
 * Loads the ConfigFamilyEliteMonster table into an id-keyed dictionary and serves single-record
 * lookups. load must run before getVO, because dic is null until then.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;
namespace ILGame { 
	/// <summary>
	/// 家族王怪物管理类
	/// </summary>
	public class ConfigFamilyEliteMonsterMgr : HotSingleton<ConfigFamilyEliteMonsterMgr>
	{
		private Dictionary<int, ConfigFamilyEliteMonsterVO> dic;

		public override void Destroy()
		{
			if (dic != null) {
				dic.Clear();
			}
		} 

		protected override void Init()
		{
		}

		public void load ()
		{
			// The new table is assembled locally and swapped in whole, so readers never see a
			// half-filled dictionary.
			Dictionary<int, ConfigFamilyEliteMonsterVO> _dic = new Dictionary<int, ConfigFamilyEliteMonsterVO>();
			using (var binary = new BinaryReader(new MemoryStream (ConfigMgr.Ins.LoadBytesConfig("data/ConfigFamilyEliteMonster.bin",true))))
			{
				var lenth=binary.ReadInt32();
				for (int i=0;i<lenth;++i)
				{
					var everyLenth=binary.ReadInt32();
					// A per-record reader limits readFromBytes to that record's everyLenth bytes.
					using (var everyBinary = new BinaryReader(new MemoryStream (binary.ReadBytes(everyLenth))))
					{
						var vo=new ConfigFamilyEliteMonsterVO();
						vo.readFromBytes(everyBinary);
						vo.parse();
						_dic.Add(vo.id,vo);
					}
				}
			}
			dic = _dic;
			this.analyse ();
		}

		public ConfigFamilyEliteMonsterVO getVO(int key)
		{
			// Null for an unknown id.
			if(dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}


		private void analyse()
		{
        
		}

		public void complete(){
		}
    
	}
}
