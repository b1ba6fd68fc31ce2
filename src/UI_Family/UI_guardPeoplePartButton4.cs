/*
 * Binds guardPeoplePartButton4 from the UI_Family package. After the base GButton is built from
 * XML, controllers 1 and 2 and loaders at children 1, 3 and 4 are cached.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_Family
{
	public class UI_guardPeoplePartButton4 : GButton
	{
		public Controller m_isSelect;
		public Controller m_iconCon;
		public GLoader m_icon1;
		public GLoader m_aniClick;
		public GLoader m_aniClick2;
		public const string URL = "ui://afk6ipzjnxo9e1";

		public static UI_guardPeoplePartButton4 CreateInstance()
		{
			return (UI_guardPeoplePartButton4)UIPackage.CreateObject("UI_Family", "guardPeoplePartButton4");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_isSelect = GetControllerAt(1);
			m_iconCon = GetControllerAt(2);
			m_icon1 = (GLoader)GetChildAt(1);
			// Child 2 is skipped here, unlike people part buttons 1 to 3 and 6 to 8, so bindings
			// cannot be copied between them.
			m_aniClick = (GLoader)GetChildAt(3);
			m_aniClick2 = (GLoader)GetChildAt(4);
		}
	}
}
