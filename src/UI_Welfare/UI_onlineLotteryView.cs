/*
 * Wraps the wheel view, binding the wheel at child 0 and its pointer at child 1. Both casts need
 * their types registered.
 */
namespace UI_Welfare
{
	public class UI_onlineLotteryView : FairyGUI.GComponent
	{
		public UI_ComWheel m_cnt_wheel;
		public UI_ComWheelPoint m_cnt_wheel_point;
		public const string URL = "ui://3in80djysjpl7";

		public static UI_onlineLotteryView CreateInstance()
		{
			return (UI_onlineLotteryView)FairyGUI.UIPackage.CreateObject("UI_Welfare", "onlineLotteryView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_cnt_wheel = (UI_ComWheel)this.GetChildAt(0);
			this.m_cnt_wheel_point = (UI_ComWheelPoint)this.GetChildAt(1);
		}
	}
}
