/*
 * Wraps an item component with two controllers, two loaders, two text fields and three
 * transitions, all cached by position in ConstructFromXML so callers can set visuals and play
 * animations.
 */
namespace UI_WorldBoss
{
	public class UI_CntForceItem : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_ctrl_type;
		public FairyGUI.Controller m_ctrl_txtPos;
		public FairyGUI.GLoader m_icon;
		public FairyGUI.GLoader m_icon_title;
		public FairyGUI.GTextField m_txt_level;
		public FairyGUI.GTextField m_txt_value;
		public FairyGUI.Transition m_t0;
		public FairyGUI.Transition m_t1;
		public FairyGUI.Transition m_t2;
		public const string URL = "ui://3wn4rxy8qv3t3u";

		public static UI_CntForceItem CreateInstance()
		{
			return (UI_CntForceItem)FairyGUI.UIPackage.CreateObject("UI_WorldBoss", "CntForceItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_ctrl_type = this.GetControllerAt(0);
			this.m_ctrl_txtPos = this.GetControllerAt(1);
			this.m_icon = (FairyGUI.GLoader)this.GetChildAt(3);
			this.m_icon_title = (FairyGUI.GLoader)this.GetChildAt(5);
			this.m_txt_level = (FairyGUI.GTextField)this.GetChildAt(7);
			this.m_txt_value = (FairyGUI.GTextField)this.GetChildAt(8);
			// Transitions are indexed separately from children, so m_t0 to m_t2 are the
			// component's first three transitions, not children 0 to 2.
			this.m_t0 = this.GetTransitionAt(0);
			this.m_t1 = this.GetTransitionAt(1);
			this.m_t2 = this.GetTransitionAt(2);
		}
	}
}
