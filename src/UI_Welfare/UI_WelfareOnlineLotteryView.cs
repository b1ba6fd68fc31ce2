/*
 * Wraps the online lottery page. It binds a finish controller, the wheel view, a time label and a
 * red-point image by child position.
 */
namespace UI_Welfare
{
	public class UI_WelfareOnlineLotteryView : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_ctrl_finish;
		public UI_onlineLotteryView m_awardView;
		public FairyGUI.GTextField m_txt_time;
		public FairyGUI.GImage m_redPoint;
		public const string URL = "ui://3in80djysjplh";

		public static UI_WelfareOnlineLotteryView CreateInstance()
		{
			return (UI_WelfareOnlineLotteryView)FairyGUI.UIPackage.CreateObject("UI_Welfare", "WelfareOnlineLotteryView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_ctrl_finish = this.GetControllerAt(0);
			// This cast needs UI_onlineLotteryView registered. That view in turn binds the wheel
			// and its pointer.
			this.m_awardView = (UI_onlineLotteryView)this.GetChildAt(2);
			this.m_txt_time = (FairyGUI.GTextField)this.GetChildAt(3);
			this.m_redPoint = (FairyGUI.GImage)this.GetChildAt(4);
		}
	}
}
