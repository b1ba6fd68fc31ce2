/*
 * A button-derived item that binds controller 1 and its child 0, a nested avatar button, after
 * base.ConstructFromXML has set up the button.
 */
namespace UI_Dungeon
{
	public class UI_PetSelectBtn1 : FairyGUI.GButton
	{
		public FairyGUI.Controller m_isState;
		public FairyGUI.GButton m_PetAvatar;
		public const string URL = "ui://gmqu1ewgcnxx138";

		public static UI_PetSelectBtn1 CreateInstance()
		{
			return (UI_PetSelectBtn1)FairyGUI.UIPackage.CreateObject("UI_Dungeon", "PetSelectBtn1");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_isState = GetControllerAt(1);
			m_PetAvatar = (FairyGUI.GButton)GetChildAt(0);
		}
	}
}
