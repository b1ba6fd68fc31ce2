/*
 * Loads the test reward table keyed by ID and offers two filtered views: rows of type 1 and rows
 * of type 2. Each view is built on first request and then cached. A cache that ends up empty is
 * rebuilt on every call, while a filled one is kept even across later loads.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

/// <summary>
/// gen by tools
/// 测评奖励
/// </summary>

namespace ILGame
{
	public class ConfigPetTestRewardMgr : HotSingleton<ConfigPetTestRewardMgr>
	{
		Dictionary<int, ConfigPetTestRewardVO> dic;

		public override void Destroy() {
			if (dic != null) {
				dic.Clear();
			}
		}

		protected override void Init() {
		}

		/// <summary>
		/// 初始化需要加载的资源
		/// </summary>
		public void load() {
			Dictionary<int, ConfigPetTestRewardVO> tmpDic = new Dictionary<int, ConfigPetTestRewardVO>();

			using(BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPetTestReward.bin", true))))
			{
				int len = br.ReadInt32();

				for(int i = 0; i < len; i ++)
				{
					int vlen = br.ReadInt32();

					using(BinaryReader vbr = new BinaryReader(new MemoryStream(br.ReadBytes(vlen))))
					{
						ConfigPetTestRewardVO vo = new ConfigPetTestRewardVO();
						vo.readFromBytes(vbr);
						vo.parse();

						tmpDic.Add(vo.ID, vo);
					}
				}
			}

			dic = tmpDic;

			analyse();
		}

		public ConfigPetTestRewardVO getVO(int key){
			if(dic.ContainsKey(key)){
				return dic[key];
			}
			return null;
		}

		void analyse(){
			
		}
		/// <summary>
		/// Caches for GetTypeDic1 and GetTypeDic2. load and Destroy do not reset them.
		/// </summary>
		Dictionary<int, ConfigPetTestRewardVO> typeDic1 = null;
		Dictionary<int, ConfigPetTestRewardVO> typeDic2 = null;
		/// <summary>
		/// 全部资源初始化成功后
		/// </summary>
		public void complete(){

		}

		public Dictionary<int, ConfigPetTestRewardVO> GetTypeDic1()
		{
			// An empty cache counts as not built, so if there are no type 1 rows, the scan repeats
			// on every call. A filled cache is returned as it is.
			if (typeDic1 == null || typeDic1.Count <= 0)
			{
				typeDic1 = new Dictionary<int, ConfigPetTestRewardVO>();
			}
			else if (typeDic1.Count > 0)
			{
				return typeDic1;
			}
			foreach (ConfigPetTestRewardVO key in dic.Values)
			{
				if (key.type == 1)
				{
					// IDs are unique because load adds rows by ID, and each rebuild starts from a
					// new dictionary, so Add cannot hit a duplicate here.
					typeDic1.Add(key.ID, key);
				}
			}
			return typeDic1;
		}

		public Dictionary<int, ConfigPetTestRewardVO> GetTypeDic2()
		{
			// Follows the same caching rule as GetTypeDic1, filtering on type 2 instead.
			if (typeDic2 == null || typeDic2.Count <= 0)
			{
				typeDic2 = new Dictionary<int, ConfigPetTestRewardVO>();
			}
			else if (typeDic2.Count > 0)
			{
				return typeDic2;
			}
			foreach (ConfigPetTestRewardVO key in dic.Values)
			{
				if (key.type == 2)
				{
					typeDic2.Add(key.ID, key);
				}
			}
			return typeDic2;
		}

	}
}
