/*
 * Wraps the blessing panel of the welfare package. It holds fourteen UI_ancientAwardItem slots, a
 * bless button, tip and figure text, a record button, an animation toggle and three controllers.
 * ConstructFromXML binds all of them by child position once the base class has built the children,
 * so every field stays null until construction ends.
 */
namespace UI_Welfare
{
	public class UI_WelfareAncientBenedictionView : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_buttonCon;
		public FairyGUI.Controller m_isShowRecord;
		public FairyGUI.Controller m_ctrl_price_type;
		/// <summary>
		/// The slots are separate fields, not an array, so code that walks them must name each one.
		/// </summary>
		public UI_ancientAwardItem m_award0;
		public UI_ancientAwardItem m_award1;
		public UI_ancientAwardItem m_award2;
		public UI_ancientAwardItem m_award3;
		public UI_ancientAwardItem m_award4;
		public UI_ancientAwardItem m_award5;
		public UI_ancientAwardItem m_award6;
		public UI_ancientAwardItem m_award7;
		public UI_ancientAwardItem m_award8;
		public UI_ancientAwardItem m_award9;
		public UI_ancientAwardItem m_award10;
		public UI_ancientAwardItem m_award11;
		public UI_ancientAwardItem m_award12;
		public UI_ancientAwardItem m_award13;
		public FairyGUI.GButton m_benedictionButton;
		public FairyGUI.GTextField m_tipsText;
		public FairyGUI.GButton m_recordItem;
		public FairyGUI.GTextField m_figureText;
		public FairyGUI.GButton m_toggleAni;
		public const string URL = "ui://3in80djyikk7p3p";

		public static UI_WelfareAncientBenedictionView CreateInstance()
		{
			return (UI_WelfareAncientBenedictionView)FairyGUI.UIPackage.CreateObject("UI_Welfare", "WelfareAncientBenedictionView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_buttonCon = this.GetControllerAt(0);
			this.m_isShowRecord = this.GetControllerAt(1);
			this.m_ctrl_price_type = this.GetControllerAt(2);
			// Award n sits at child n + 1. For example, m_award13 is child 14. Each cast needs
			// UI_ancientAwardItem registered before this panel is built.
			this.m_award0 = (UI_ancientAwardItem)this.GetChildAt(1);
			this.m_award1 = (UI_ancientAwardItem)this.GetChildAt(2);
			this.m_award2 = (UI_ancientAwardItem)this.GetChildAt(3);
			this.m_award3 = (UI_ancientAwardItem)this.GetChildAt(4);
			this.m_award4 = (UI_ancientAwardItem)this.GetChildAt(5);
			this.m_award5 = (UI_ancientAwardItem)this.GetChildAt(6);
			this.m_award6 = (UI_ancientAwardItem)this.GetChildAt(7);
			this.m_award7 = (UI_ancientAwardItem)this.GetChildAt(8);
			this.m_award8 = (UI_ancientAwardItem)this.GetChildAt(9);
			this.m_award9 = (UI_ancientAwardItem)this.GetChildAt(10);
			this.m_award10 = (UI_ancientAwardItem)this.GetChildAt(11);
			this.m_award11 = (UI_ancientAwardItem)this.GetChildAt(12);
			this.m_award12 = (UI_ancientAwardItem)this.GetChildAt(13);
			this.m_award13 = (UI_ancientAwardItem)this.GetChildAt(14);
			this.m_benedictionButton = (FairyGUI.GButton)this.GetChildAt(15);
			// Children 16 and 19 stay unbound. Inserting a child anywhere before index 21 in the
			// layout would misalign every later cast.
			this.m_tipsText = (FairyGUI.GTextField)this.GetChildAt(17);
			this.m_recordItem = (FairyGUI.GButton)this.GetChildAt(18);
			this.m_figureText = (FairyGUI.GTextField)this.GetChildAt(20);
			this.m_toggleAni = (FairyGUI.GButton)this.GetChildAt(21);
		}
	}
}
