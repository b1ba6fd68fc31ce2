/*
 * Typed wrapper for the PetRunesAttrisContent component. After XML construction it caches its
 * background controller, two title fields and the attribute list.
 */
namespace UI_Public
{
	public class UI_PetRunesAttrisContent : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_ctrl_bg;
		public FairyGUI.GTextField m_txt_title;
		public FairyGUI.GTextField m_txt_title1;
		public FairyGUI.GList m_list_attris;
		public const string URL = "ui://h3h6a5f0fwrabhd";

		public static UI_PetRunesAttrisContent CreateInstance()
		{
			return (UI_PetRunesAttrisContent)FairyGUI.UIPackage.CreateObject("UI_Public", "PetRunesAttrisContent");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_bg = GetControllerAt(0);
			m_txt_title = (FairyGUI.GTextField)GetChildAt(2);
			// Children 0, 1, 3–5 and 7 are unbound. These indices follow the component's child
			// order.
			m_txt_title1 = (FairyGUI.GTextField)GetChildAt(6);
			m_list_attris = (FairyGUI.GList)GetChildAt(8);
		}
	}
}
