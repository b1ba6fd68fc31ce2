/*
 * Binds guardPetPartButton7 from the UI_Family package. After the base GButton is built from XML,
 * controllers 1 and 2 and the loaders at children 1 to 3 are cached.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_Family
{
	public class UI_guardPetPartButton7 : GButton
	{
		public Controller m_isSelect;
		public Controller m_iconCon;
		public GLoader m_icon1;
		public GLoader m_aniClick;
		public GLoader m_aniClick2;
		public const string URL = "ui://afk6ipzjnxo9ep";

		public static UI_guardPetPartButton7 CreateInstance()
		{
			return (UI_guardPetPartButton7)UIPackage.CreateObject("UI_Family", "guardPetPartButton7");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 0 is not bound, so reordering the controllers would rebind these fields.
			m_isSelect = GetControllerAt(1);
			m_iconCon = GetControllerAt(2);
			m_icon1 = (GLoader)GetChildAt(1);
			m_aniClick = (GLoader)GetChildAt(2);
			m_aniClick2 = (GLoader)GetChildAt(3);
		}
	}
}
