/*
 * Wraps the ActivityBgNewView component of the UI_Public package as a typed button. CreateInstance
 * builds it through the package and casts it, and ConstructFromXML then binds three controllers
 * and three children by position.
 */
using UI_Public;

namespace UI_Public
{
	public class UI_ActivityBgNewView : FairyGUI.GButton
	{
		public FairyGUI.Controller m_isShowTime;
		public FairyGUI.Controller m_posCon;
		public FairyGUI.Controller m_bgCon;
		public FairyGUI.GButton m_closeButton;
		public UI_ComResourceList m_cnt_resource;
		public FairyGUI.GTextField m_timeText;
		public const string URL = "ui://h3h6a5f0pl1yrbre";

		public static UI_ActivityBgNewView CreateInstance()
		{
			return (UI_ActivityBgNewView)FairyGUI.UIPackage.CreateObject("UI_Public", "ActivityBgNewView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_isShowTime = GetControllerAt(0);
			m_posCon = GetControllerAt(1);
			m_bgCon = GetControllerAt(2);
			// Children 0, 1 and 4 are not bound, and each index here must follow the child order
			// in the package layout.
			m_closeButton = (FairyGUI.GButton)GetChildAt(2);
			m_cnt_resource = (UI_ComResourceList)GetChildAt(3);
			m_timeText = (FairyGUI.GTextField)GetChildAt(5);
		}
	}
}
