/*
 * Wraps the BrawIPKGameIntegralView component of the UI_BrawlPK package. CreateInstance builds it
 * through UIPackage. Once the base has built the layout, ConstructFromXML binds one controller and
 * three children to fields by their index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_BrawlPK
{
	public class UI_BrawIPKGameIntegralView : GComponent
	{
		public Controller m_isShow;
		public GButton m_tipsButton;
		public GTextField m_integral;
		public GGraph m_dragTouch;
		public const string URL = "ui://e90mvc84ig2xw";

		public static UI_BrawIPKGameIntegralView CreateInstance()
		{
			return (UI_BrawIPKGameIntegralView)UIPackage.CreateObject("UI_BrawlPK", "BrawIPKGameIntegralView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_isShow = GetControllerAt(0);
			m_tipsButton = (GButton)GetChildAt(0);
			// Children 1 and 2 get no field, so the bound indices jump from 0 to 3.
			m_integral = (GTextField)GetChildAt(3);
			m_dragTouch = (GGraph)GetChildAt(4);
		}
	}
}
