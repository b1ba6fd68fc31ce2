/*
 * Loads the pet skill shop table keyed by id. When complete is called, it builds two views: a map
 * from skllid to open rows whose timetype is 0, and a list of every open row. getSkinPrice and
 * getSkinShowId read only that map, so they return null or 0 until complete has run after load.
 * Dic exposes the raw dictionary itself.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

/// <summary>
/// gen by tools
/// 宠物技能商店
/// </summary>

namespace ILGame
{
	public class ConfigPetSkllShopMgr : HotSingleton<ConfigPetSkllShopMgr>
	{
		Dictionary<int, ConfigPetSkllShopVO> dic;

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
			Dictionary<int, ConfigPetSkllShopVO> tmpDic = new Dictionary<int, ConfigPetSkllShopVO>();

			using(BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPetSkllShop.bin", true))))
			{
				int len = br.ReadInt32();

				for(int i = 0; i < len; i ++)
				{
					int vlen = br.ReadInt32();

					using(BinaryReader vbr = new BinaryReader(new MemoryStream(br.ReadBytes(vlen))))
					{
						ConfigPetSkllShopVO vo = new ConfigPetSkllShopVO();
						vo.readFromBytes(vbr);
						vo.parse();

						tmpDic.Add(vo.id, vo);
					}
				}
			}

			dic = tmpDic;

			analyse();
		}

		public ConfigPetSkllShopVO getVO(int key){
			if(dic.ContainsKey(key)){
				return dic[key];
			}
			return null;
		}

		public Dictionary<int, ConfigPetSkllShopVO> Dic
		{
			get { return dic; }
		}

		void analyse(){
			
		}

		public void complete(){
			petSkllShopDic.Clear();
			petSkllList.Clear();
			// Both views are cleared first, so calling complete again rebuilds them instead of
			// adding to them.
			foreach (KeyValuePair<int, ConfigPetSkllShopVO> pair in dic)
			{
				ConfigPetSkllShopVO configVo = pair.Value;
				if (configVo.timetype == 0 && configVo.open == 1)
				{
					// The indexer assigns rather than adds, so if two qualifying rows share a
					// skllid, the one enumerated later wins.
					petSkllShopDic[configVo.skllid] = configVo;
				}
				if (configVo.open == 1){
					petSkllList.Add(configVo);
				}
			}
		}
		//列表数据
		public List<ConfigPetSkllShopVO> getPetSkllList()
		{
			return petSkllList;
		}
		Dictionary<int, ConfigPetSkllShopVO> petSkllShopDic = new Dictionary<int, ConfigPetSkllShopVO>();
		List<ConfigPetSkllShopVO> petSkllList = new List<ConfigPetSkllShopVO>();

		/// <summary>
		/// The argument is matched against skllid in the map built by complete. The result is that
		/// row's price list, or null when there is no match.
		/// </summary>
		public List<int> getSkinPrice(int modelId)
		{
			if (petSkllShopDic.ContainsKey(modelId)){
				return petSkllShopDic[modelId].price;
			}
			return null;
		}

		public int getSkinShowId(int modelId)
		{
			if (petSkllShopDic.ContainsKey(modelId))
			{
				return petSkllShopDic[modelId].id;
			}
			// 0 is returned when no open row with timetype 0 has this skllid.
			return 0;
		}
	}
}
