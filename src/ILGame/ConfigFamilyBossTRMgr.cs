/*
 * Loads the ConfigFamilyBossTR binary table into a dictionary keyed by record id and answers
 * lookups from it. load must run before getVO, because dic stays null until the first load.
 * Destroy empties the dictionary but keeps the instance.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;
namespace ILGame { 
	/// <summary>
	/// 家族boss伤害奖励管理类
	/// </summary>
	public class ConfigFamilyBossTRMgr : HotSingleton<ConfigFamilyBossTRMgr>
	{
		private Dictionary<int, ConfigFamilyBossTRVO> dic;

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
			// Records go into a local dictionary that replaces dic only after the whole file is
			// read. A duplicate id makes Add throw, so a bad file leaves the previous table in
			// place.
			Dictionary<int, ConfigFamilyBossTRVO> _dic = new Dictionary<int, ConfigFamilyBossTRVO>();
			using (var binary = new BinaryReader(new MemoryStream (ConfigMgr.Ins.LoadBytesConfig("data/ConfigFamilyBossTR.bin",true))))
			{
				var lenth=binary.ReadInt32();
				for (int i=0;i<lenth;++i)
				{
					var everyLenth=binary.ReadInt32();
					// Each record is read from its own slice of exactly everyLenth bytes, so a
					// record that reads fewer bytes cannot shift where the next one starts.
					using (var everyBinary = new BinaryReader(new MemoryStream (binary.ReadBytes(everyLenth))))
					{
						var vo=new ConfigFamilyBossTRVO();
						vo.readFromBytes(everyBinary);
						vo.parse();
						_dic.Add(vo.id,vo);
					}
				}
			}
			dic = _dic;
			this.analyse ();
		}

		public ConfigFamilyBossTRVO getVO(int key)
		{
			// Unknown keys give null rather than an exception.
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
