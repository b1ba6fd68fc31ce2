/*
 * Loads role model rows keyed by id and turns their fields into usable values. These are loader
 * URLs for the portrait, spine and bust resources, and a ride model id resolved through
 * ConfigMountMgr. Each getter checks the id first and returns an empty string or 0 when it is
 * unknown.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
	public class ConfigRoleModelMgr : HotSingleton<ConfigRoleModelMgr> 
	{
		private Dictionary<int,ConfigRoleModelVO> dic = null;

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
			Dictionary<int,ConfigRoleModelVO> temp_dic = new Dictionary<int,ConfigRoleModelVO>();

			using (BinaryReader buffer = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigRoleModel.bin", true))))
			{
				int count = buffer.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					int length = buffer.ReadInt32();
					using (BinaryReader reader = new BinaryReader(new MemoryStream(buffer.ReadBytes(length))))
					{	
						ConfigRoleModelVO vo = new ConfigRoleModelVO();
						vo.readFromBytes(reader);
						vo.parse();
						// A repeated id throws here, before dic is replaced.
						temp_dic.Add(vo.id,vo);
					}
				}
			}	
			
			dic = temp_dic;
			analyse();
		}
		
		public ConfigRoleModelVO getVO(int key)
		{
			if (dic.ContainsKey(key))
				return dic[key];
			return null;
		}

		void analyse()
		{

		}
		
		public void complete()
		{

		}

		/// <summary>
		/// Builds a new list on each call, so callers may change it without touching the table. The
		/// order follows dictionary enumeration.
		/// </summary>
		public List<ConfigRoleModelVO> GetAllCfg()
        {
			List<ConfigRoleModelVO> list = new List<ConfigRoleModelVO>();
			foreach (var item in dic)
            {
				list.Add(item.Value);
            }
			return list;
        }

        public string getPortrait(int id)
        {
            if (!dic.ContainsKey(id)) return "";
            // Each image getter passes a different first argument to GetLoaderUrl, together with
            // the matching field of the row.
            return FGUIUtils.GetLoaderUrl("UI_CreateRole", dic[id].portrait);
        }

        public string getSpine(int id)
        {
            if (!dic.ContainsKey(id)) return "";
            return FGUIUtils.GetLoaderUrl("UI_Spine", dic[id].spineAni);
        }

        public string getBust(int id)
        {
            if (!dic.ContainsKey(id)) return "";
            return FGUIUtils.GetLoaderUrl("UI_RoleAttributes", dic[id].bust);
        }

        public int getRidePortrait(int id)
        {
            if (!dic.ContainsKey(id)) return 0;
            // Takes the second entry of ridePet parsed as an integer. A missing entry or
            // non-numeric text throws.
            int modeId = int.Parse(dic[id].ridePet[ 1]);
            // The role id and that model id are passed together to ConfigMountMgr, which gives the
            // returned value.
            return ConfigMountMgr.Ins.getUsebleMountModelDicRideModelId(id, modeId);
        }
	}
}
