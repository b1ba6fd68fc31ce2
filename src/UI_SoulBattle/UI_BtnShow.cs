/*
 * Button subclass for the BtnShow item of the UI_SoulBattle package, caching its first controller
 * once FairyGUI has built the button from XML.
 */
namespace UI_SoulBattle
{
	public class UI_BtnShow : FairyGUI.GButton
	{
		public FairyGUI.Controller m_c1;
		public const string URL = "ui://elpoh1k1ta187";

		public static UI_BtnShow CreateInstance()
		{
			return (UI_BtnShow)FairyGUI.UIPackage.CreateObject("UI_SoulBattle", "BtnShow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetControllerAt(0);
		}
	}
}
