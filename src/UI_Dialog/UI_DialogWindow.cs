/*
 * Typed wrapper over the DialogWindow component of UI_Dialog. After FairyGUI builds the window,
 * ConstructFromXML caches two controllers and thirteen children into fields. These include two
 * nested UI_DialogPeople, two UI_BtnNext and one UI_OutBattleButton, so those classes must be
 * registered before the window is created, or the casts throw InvalidCastException.
 */
namespace UI_Dialog
{
	public class UI_DialogWindow : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_ctrl_leftRight;
		public FairyGUI.Controller m_ctrl_bg;
		public FairyGUI.GLoader m_bg;
		public FairyGUI.GLoader m_icon_left;
		public FairyGUI.GLoader m_icon_right;
		public UI_Dialog.UI_DialogPeople m_cnt_model1;
		public UI_Dialog.UI_DialogPeople m_cnt_model2;
		public FairyGUI.GLoader m_speedUpClick;
		public FairyGUI.GRichTextField m_content;
		public UI_Dialog.UI_BtnNext m_continueRightBtn;
		public UI_Dialog.UI_BtnNext m_continueLeftBtn;
		public FairyGUI.GLoader m_btn_next;
		public UI_Dialog.UI_OutBattleButton m_btn_close;
		public FairyGUI.GTextField m_left_name;
		public FairyGUI.GTextField m_right_name;
		public const string URL = "ui://f0o86xn8jsp70";

		public static UI_DialogWindow CreateInstance()
		{
			return (UI_DialogWindow)FairyGUI.UIPackage.CreateObject("UI_Dialog", "DialogWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_ctrl_leftRight = this.GetControllerAt(0);
			this.m_ctrl_bg = this.GetControllerAt(1);
			// Child 0 and children 6 to 9 have no field.
			this.m_bg = (FairyGUI.GLoader)this.GetChildAt(1);
			this.m_icon_left = (FairyGUI.GLoader)this.GetChildAt(2);
			this.m_icon_right = (FairyGUI.GLoader)this.GetChildAt(3);
			// Both model slots use the UI_DialogPeople class; m_cnt_model1 is child 4 and
			// m_cnt_model2 is child 5.
			this.m_cnt_model1 = (UI_Dialog.UI_DialogPeople)this.GetChildAt(4);
			this.m_cnt_model2 = (UI_Dialog.UI_DialogPeople)this.GetChildAt(5);
			this.m_speedUpClick = (FairyGUI.GLoader)this.GetChildAt(10);
			this.m_content = (FairyGUI.GRichTextField)this.GetChildAt(11);
			// The two continue buttons share the UI_BtnNext class, so each has its own m_icon
			// loader and m_t0 transition.
			this.m_continueRightBtn = (UI_Dialog.UI_BtnNext)this.GetChildAt(12);
			this.m_continueLeftBtn = (UI_Dialog.UI_BtnNext)this.GetChildAt(13);
			this.m_btn_next = (FairyGUI.GLoader)this.GetChildAt(14);
			this.m_btn_close = (UI_Dialog.UI_OutBattleButton)this.GetChildAt(15);
			this.m_left_name = (FairyGUI.GTextField)this.GetChildAt(16);
			this.m_right_name = (FairyGUI.GTextField)this.GetChildAt(17);
		}
	}
}
