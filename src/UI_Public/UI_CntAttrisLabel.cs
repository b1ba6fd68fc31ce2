/*
 * Binds CntAttrisLabel to typed fields. After base setup, ConstructFromXML binds controller 0 and
 * casts child 2 to a text field, leaving children 0 and 1 unbound.
 */
using UI_Public;

namespace UI_Public
{
	public class UI_CntAttrisLabel : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_ctrl_attri;
		public FairyGUI.GTextField m_title;
		public const string URL = "ui://h3h6a5f0itpdblq";

		public static UI_CntAttrisLabel CreateInstance()
		{
			return (UI_CntAttrisLabel)FairyGUI.UIPackage.CreateObject("UI_Public", "CntAttrisLabel");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_attri = GetControllerAt(0);
			m_title = (FairyGUI.GTextField)GetChildAt(2);
		}
	}
}
