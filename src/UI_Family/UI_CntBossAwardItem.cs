/*
 * Button subclass that binds controller 1 and three children after GButton has built itself.
 */
using UnityEngine;
using FairyGUI;

namespace UI_Family
{
	public class UI_CntBossAwardItem : GButton
	{
		public Controller m_ctrl_myself;
		public GButton m_item;
		public GTextField m_txt_name;
		public GTextField m_txt_price;
		public const string URL = "ui://afk6ipzj85um97";

		public static UI_CntBossAwardItem CreateInstance()
		{
			return (UI_CntBossAwardItem)UIPackage.CreateObject("UI_Family", "CntBossAwardItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controllers and children are indexed in separate lists. Index 1 here means the
			// second controller, while the next line's index 1 means the second child.
			m_ctrl_myself = GetControllerAt(1);
			m_item = (GButton)GetChildAt(1);
			m_txt_name = (GTextField)GetChildAt(3);
			m_txt_price = (GTextField)GetChildAt(4);
		}
	}
}
