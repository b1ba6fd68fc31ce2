/*
 * Wraps the DialogPeople component, binding its first controller, a container component and a name
 * text field after the base class builds it.
 */
namespace UI_Dialog
{
	public class UI_DialogPeople : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_ctrl_leftRight;
		public FairyGUI.GComponent m_cnt_model;
		public FairyGUI.GTextField m_nameTxt;
		public const string URL = "ui://f0o86xn8jsp73";

		public static UI_DialogPeople CreateInstance()
		{
			return (UI_DialogPeople)FairyGUI.UIPackage.CreateObject("UI_Dialog", "DialogPeople");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_ctrl_leftRight = this.GetControllerAt(0);
			this.m_cnt_model = (FairyGUI.GComponent)this.GetChildAt(0);
			// Child 1 has no field, so the name text field is the third child.
			this.m_nameTxt = (FairyGUI.GTextField)this.GetChildAt(2);
		}
	}
}
