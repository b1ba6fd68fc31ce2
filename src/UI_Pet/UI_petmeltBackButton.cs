/*
 * Binds petmeltBackButton's three controllers and seven button children: bind state, blood type
 * and five stat buttons. Each is fetched by its fixed index after base construction.
 */
namespace UI_Pet
{
	public class UI_petmeltBackButton : FairyGUI.GButton
	{
		public FairyGUI.Controller m_showFingerCon;
		public FairyGUI.Controller m_isLevel;
		public FairyGUI.Controller m_isNow;
		public FairyGUI.GButton m_petBindStateButton;
		public FairyGUI.GButton m_petBloodTypeButton;
		public FairyGUI.GButton m_hp;
		public FairyGUI.GButton m_atk;
		public FairyGUI.GButton m_def;
		public FairyGUI.GButton m_fighting;
		public FairyGUI.GButton m_dex;
		public const string URL = "ui://cgim7o6csto3az";

		public static UI_petmeltBackButton CreateInstance()
		{
			return (UI_petmeltBackButton)FairyGUI.UIPackage.CreateObject("UI_Pet", "petmeltBackButton");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controllers 1 to 3 are bound in order; controller 0 has no field.
			this.m_showFingerCon = this.GetControllerAt(1);
			this.m_isLevel = this.GetControllerAt(2);
			this.m_isNow = this.GetControllerAt(3);
			// Children 0 and 1 have no fields. Unlike UI_petOneAttriShow, m_fighting comes before
			// m_dex here, at child 7 and child 8.
			this.m_petBindStateButton = (FairyGUI.GButton)this.GetChildAt(2);
			this.m_petBloodTypeButton = (FairyGUI.GButton)this.GetChildAt(3);
			this.m_hp = (FairyGUI.GButton)this.GetChildAt(4);
			this.m_atk = (FairyGUI.GButton)this.GetChildAt(5);
			this.m_def = (FairyGUI.GButton)this.GetChildAt(6);
			this.m_fighting = (FairyGUI.GButton)this.GetChildAt(7);
			this.m_dex = (FairyGUI.GButton)this.GetChildAt(8);
		}
	}
}
