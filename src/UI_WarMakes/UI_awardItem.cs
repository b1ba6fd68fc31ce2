/*
 * Binds an award item button's two claim controllers, its general and pay item buttons and two
 * loaders, by index after the base build.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_WarMakes
{
	public class UI_awardItem : GButton
	{
		public Controller m_isGetOne;
		public Controller m_isGetTwo;
		public GButton m_generalItem;
		public GButton m_payItem;
		public GLoader m_commonGet;
		public GLoader m_advancedGet;
		public const string URL = "ui://ymabrzrjqalj4";

		public static UI_awardItem CreateInstance()
		{
			return (UI_awardItem)UIPackage.CreateObject("UI_WarMakes", "awardItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_isGetOne = GetControllerAt(1);
			m_isGetTwo = GetControllerAt(2);
			// Controller 0 and children 0 and 3 to 6 are not bound.
			m_generalItem = (GButton)GetChildAt(1);
			m_payItem = (GButton)GetChildAt(2);
			m_commonGet = (GLoader)GetChildAt(7);
			m_advancedGet = (GLoader)GetChildAt(8);
		}
	}
}
