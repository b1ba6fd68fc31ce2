/*
 * Gives typed access to the ActivityBgView component. CreateInstance creates it from the UI_Public
 * package, and ConstructFromXML fills two controllers and three children by index. It uses the
 * same child slots as the newer activity view but has no background controller.
 */
using UI_Public;

namespace UI_Public
{
	public class UI_ActivityBgView : FairyGUI.GButton
	{
		public FairyGUI.Controller m_isShowTime;
		public FairyGUI.Controller m_posCon;
		public FairyGUI.GButton m_closeButton;
		public UI_ComResourceList m_cnt_resource;
		public FairyGUI.GTextField m_timeText;
		public const string URL = "ui://h3h6a5f0oewtb2u";

		public static UI_ActivityBgView CreateInstance()
		{
			return (UI_ActivityBgView)FairyGUI.UIPackage.CreateObject("UI_Public", "ActivityBgView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_isShowTime = GetControllerAt(0);
			m_posCon = GetControllerAt(1);
			m_closeButton = (FairyGUI.GButton)GetChildAt(2);
			m_cnt_resource = (UI_ComResourceList)GetChildAt(3);
			m_timeText = (FairyGUI.GTextField)GetChildAt(5);
		}
	}
}
