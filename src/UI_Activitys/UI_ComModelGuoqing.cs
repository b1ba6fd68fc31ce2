/*
 * Typed wrapper for ComModelGuoqing that binds a controller, a model container, a speech
 * component, a name text and the first transition.
 */
namespace UI_Activitys
{
	public class UI_ComModelGuoqing : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_ctrl_speek;
		public FairyGUI.GComponent m_cnt_model;
		public UI_CntSpeek m_cnt_speek;
		public FairyGUI.GTextField m_txt_name;
		public FairyGUI.Transition m_t0;
		public const string URL = "ui://br60o1wyoo4urb8v";

		public static UI_ComModelGuoqing CreateInstance()
		{
			return (UI_ComModelGuoqing)FairyGUI.UIPackage.CreateObject("UI_Activitys", "ComModelGuoqing");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_speek = GetControllerAt(0);
			// Left as a plain GComponent, so no wrapper registration is needed for child 0.
			m_cnt_model = (FairyGUI.GComponent)GetChildAt(0);
			// This cast needs CntSpeek to be registered.
			m_cnt_speek = (UI_CntSpeek)GetChildAt(1);
			m_txt_name = (FairyGUI.GTextField)GetChildAt(2);
			// Throws if the component defines no transitions.
			m_t0 = GetTransitionAt(0);
		}
	}
}
