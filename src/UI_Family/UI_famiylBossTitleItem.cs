/*
 * Binds the famiylBossTitleItem component from the UI_Family package. After the base class builds
 * it from XML, two controllers and six children are cached by index for callers to fill: an icon
 * loader, a head component, a button and three text fields.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_Family
{
	public class UI_famiylBossTitleItem : GComponent
	{
		public Controller m_isjoinFamilyBattleCon;
		public Controller m_isRanking;
		public GLoader m_titleIcon;
		public GComponent m_head;
		public GButton m_item;
		public GTextField m_name;
		public GTextField m_dmage;
		public GTextField m_myData;
		public const string URL = "ui://afk6ipzjdgsr7r";

		public static UI_famiylBossTitleItem CreateInstance()
		{
			return (UI_famiylBossTitleItem)UIPackage.CreateObject("UI_Family", "famiylBossTitleItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_isjoinFamilyBattleCon = GetControllerAt(0);
			m_isRanking = GetControllerAt(1);
			// Child indices jump, leaving 2 to 5, 8 and 11 unbound, so each cast depends on the
			// exact child order.
			m_titleIcon = (GLoader)GetChildAt(1);
			m_head = (GComponent)GetChildAt(6);
			m_item = (GButton)GetChildAt(7);
			m_name = (GTextField)GetChildAt(9);
			m_dmage = (GTextField)GetChildAt(10);
			m_myData = (GTextField)GetChildAt(12);
		}
	}
}
