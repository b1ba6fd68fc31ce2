/*
 * Wraps a sign-in award button, binding an icon controller, a double-reward controller, an icon
 * loader and the award item button.
 */
namespace UI_Welfare
{
	public class UI_signInAwardItem : FairyGUI.GButton
	{
		public FairyGUI.Controller m_SignInIcon;
		public FairyGUI.Controller m_isShowDouble;
		public FairyGUI.GLoader m_Icon;
		public FairyGUI.GButton m_itemAward;
		public const string URL = "ui://3in80djysjplm";

		public static UI_signInAwardItem CreateInstance()
		{
			return (UI_signInAwardItem)FairyGUI.UIPackage.CreateObject("UI_Welfare", "signInAwardItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_SignInIcon = this.GetControllerAt(0);
			this.m_isShowDouble = this.GetControllerAt(1);
			this.m_Icon = (FairyGUI.GLoader)this.GetChildAt(0);
			// Children 1 and 2 are skipped, so the award button sits at index 3.
			this.m_itemAward = (FairyGUI.GButton)this.GetChildAt(3);
		}
	}
}
