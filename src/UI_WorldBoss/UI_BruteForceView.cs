/*
 * Wraps a view holding five UI_CntForceItem icons at consecutive children 3 to 7, plus a
 * controller, two buttons and a loader, all cached by ConstructFromXML after the base class builds
 * the children.
 */
namespace UI_WorldBoss
{
	public class UI_BruteForceView : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_pageCtrl;
		public UI_CntForceItem m_icon1;
		public UI_CntForceItem m_icon2;
		public UI_CntForceItem m_icon3;
		public UI_CntForceItem m_icon4;
		public UI_CntForceItem m_icon5;
		public FairyGUI.GButton m_tipsBtn;
		public FairyGUI.GButton m_btn_atrris;
		public FairyGUI.GLoader m_btn_switch;
		public const string URL = "ui://3wn4rxy8qv3t36";

		public static UI_BruteForceView CreateInstance()
		{
			return (UI_BruteForceView)FairyGUI.UIPackage.CreateObject("UI_WorldBoss", "BruteForceView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			// The base call must come first, since it creates the children and controllers that
			// every lookup below reads.
			base.ConstructFromXML(xml);

			this.m_pageCtrl = this.GetControllerAt(0);
			this.m_icon1 = (UI_CntForceItem)this.GetChildAt(3);
			this.m_icon2 = (UI_CntForceItem)this.GetChildAt(4);
			this.m_icon3 = (UI_CntForceItem)this.GetChildAt(5);
			this.m_icon4 = (UI_CntForceItem)this.GetChildAt(6);
			this.m_icon5 = (UI_CntForceItem)this.GetChildAt(7);
			this.m_tipsBtn = (FairyGUI.GButton)this.GetChildAt(8);
			this.m_btn_atrris = (FairyGUI.GButton)this.GetChildAt(9);
			this.m_btn_switch = (FairyGUI.GLoader)this.GetChildAt(11);
		}
	}
}
