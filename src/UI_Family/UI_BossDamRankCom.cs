/*
 * Binds a FairyGUI rank row. After the base class builds children and controllers from the package
 * data, ConstructFromXML looks up two controllers and four children by index.
 */
using UnityEngine;
using FairyGUI;

namespace UI_Family
{
	public class UI_BossDamRankCom : GComponent
	{
		public Controller m_rankCtr;
		public Controller m_isSelf;
		public GTextField m_rankNum;
		public GTextField m_nick;
		public GTextField m_damNum;
		public GComponent m_cnt_head;
		public const string URL = "ui://afk6ipzjqyl73v";

		public static UI_BossDamRankCom CreateInstance()
		{
			return (UI_BossDamRankCom)UIPackage.CreateObject("UI_Family", "BossDamRankCom");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_rankCtr = GetControllerAt(0);
			m_isSelf = GetControllerAt(1);
			// Children 0 to 2 stay unbound. The indices follow the component's child order, so
			// reordering children breaks these casts or binds the wrong objects.
			m_rankNum = (GTextField)GetChildAt(3);
			m_nick = (GTextField)GetChildAt(4);
			m_damNum = (GTextField)GetChildAt(5);
			m_cnt_head = (GComponent)GetChildAt(6);
		}
	}
}
