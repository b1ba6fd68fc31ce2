/*
 * Button-derived tower entry that binds controllers 1 to 3 and its first three children, two
 * images and a pass text, after the base button setup.
 */
namespace UI_Dungeon
{
	public class UI_TowerButton : FairyGUI.GButton
	{
		public FairyGUI.Controller m_maxPass;
		public FairyGUI.Controller m_passOver;
		public FairyGUI.Controller m_topLayer;
		public FairyGUI.GImage m_icon1;
		public FairyGUI.GImage m_icon2;
		public FairyGUI.GTextField m_pass;
		public const string URL = "ui://gmqu1ewgmqzt1j";

		public static UI_TowerButton CreateInstance()
		{
			return (UI_TowerButton)FairyGUI.UIPackage.CreateObject("UI_Dungeon", "TowerButton");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 0 is not bound by this class.
			m_maxPass = GetControllerAt(1);
			m_passOver = GetControllerAt(2);
			m_topLayer = GetControllerAt(3);
			m_icon1 = (FairyGUI.GImage)GetChildAt(0);
			m_icon2 = (FairyGUI.GImage)GetChildAt(1);
			m_pass = (FairyGUI.GTextField)GetChildAt(2);
		}
	}
}
