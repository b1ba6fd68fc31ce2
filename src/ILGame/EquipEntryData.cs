/*
 * Holds one equipment entry: a config id, a lock flag and a list of attribute ints. The list is
 * filled either from a protobuf message or from LitJson data.
 */
namespace ILGame
{
	using System.Collections.Generic;
	using LitJson;

	/// <summary>
	/// 装备词条数据
	/// </summary>
	public class EquipEntryData
	{
		public int ConfigId
		{
			get
			{
				return m_configId;
			}
		}
		
		public List<int> Attr
		{
			get
			{
				return m_attr;
			}
		}

        public bool IsLocked
        {
            get
            {
                return m_isLocked;
            }
        }
		

		public void setData(ProtoVO.EquipEntry data)
		{
			m_configId = data.ConfigId;
            m_isLocked = data.IsLocked;
			// The message form leaves the list empty when Attr is null, and otherwise stores
			// exactly two ints: key first, then value.
			m_attr.Clear();
            if (data.Attr != null)
            {
                m_attr.Add(data.Attr.AttrKey);
                m_attr.Add(data.Attr.AttrValue);
            }

            
		}

		public void setDataJson(JsonData data)
		{
			// The JSON form never sets m_isLocked, so the lock flag keeps its earlier value.
			m_configId = (int)data["ConfigId"];
			m_attr.Clear();
			for (int i = 0; i < data["Attr"].Count; i++)
			{
				m_attr.Add((int)data["Attr"][i]);
			}
		}

		int m_configId;
		List<int> m_attr = new List<int>();
        bool m_isLocked;
	}
}
