/*
 * Binds a window holding a tab controller, a background button, a UI_WarMakesView, a second plain
 * component and a button list. The view cast depends on UI_WarMakesBinder having registered
 * UI_WarMakesView.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_WarMakes
{
	public class UI_WarMakesWindow : GComponent
	{
		public Controller m_tageCon;
		public GButton m_Bg;
		public UI_WarMakesView m_warMakesView;
		public GComponent m_LimitActivitiesWarMakesView;
		public GList m_list_btns;
		public const string URL = "ui://ymabrzrjqaljb";

		public static UI_WarMakesWindow CreateInstance()
		{
			return (UI_WarMakesWindow)UIPackage.CreateObject("UI_WarMakes", "WarMakesWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_tageCon = GetControllerAt(0);
			m_Bg = (GButton)GetChildAt(1);
			// Child 2 must be a UI_WarMakesView instance, while child 3 is kept only as a
			// GComponent.
			m_warMakesView = (UI_WarMakesView)GetChildAt(2);
			m_LimitActivitiesWarMakesView = (GComponent)GetChildAt(3);
			m_list_btns = (GList)GetChildAt(4);
		}
	}
}
