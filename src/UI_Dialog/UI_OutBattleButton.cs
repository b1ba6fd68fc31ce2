/*
 * Button subclass for the OutBattleButton component that keeps its first controller in m_state
 * once the base class has constructed the button.
 */
namespace UI_Dialog
{
	public class UI_OutBattleButton : FairyGUI.GButton
	{
		public FairyGUI.Controller m_state;
		public const string URL = "ui://f0o86xn8umf79a";

		public static UI_OutBattleButton CreateInstance()
		{
			return (UI_OutBattleButton)FairyGUI.UIPackage.CreateObject("UI_Dialog", "OutBattleButton");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_state = this.GetControllerAt(0);
		}
	}
}
