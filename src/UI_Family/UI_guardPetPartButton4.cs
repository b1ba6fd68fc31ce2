/*
 * Binds guardPetPartButton4 from the UI_Family package. After the base GButton is built from XML,
 * controllers 1 and 2 and the loaders at children 2 to 4 are cached.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_Family
{
	public class UI_guardPetPartButton4 : GButton
	{
		public Controller m_isSelect;
		public Controller m_iconCon;
		public GLoader m_icon1;
		public GLoader m_aniClick;
		public GLoader m_aniClick2;
		public const string URL = "ui://afk6ipzjnxo9em";

		public static UI_guardPetPartButton4 CreateInstance()
		{
			return (UI_guardPetPartButton4)UIPackage.CreateObject("UI_Family", "guardPetPartButton4");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_isSelect = GetControllerAt(1);
			m_iconCon = GetControllerAt(2);
			// The icon sits at child 2 here, not child 1 as in pet part buttons 1 to 3 and 6 to 8.
			m_icon1 = (GLoader)GetChildAt(2);
			m_aniClick = (GLoader)GetChildAt(3);
			m_aniClick2 = (GLoader)GetChildAt(4);
		}
	}
}
