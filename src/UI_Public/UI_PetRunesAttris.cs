/*
 * Typed wrapper for the PetRunesAttris button. It binds the same controller index, child indices
 * and types as UI_PetRaiseAttris, but it is a separate package item with its own URL.
 */
namespace UI_Public
{
	public class UI_PetRunesAttris : FairyGUI.GButton
	{
		public FairyGUI.Controller m_attriStatus;
		public FairyGUI.GRichTextField m_txt_title;
		public FairyGUI.GRichTextField m_txt_value;
		public FairyGUI.GImage m_boom;
		public FairyGUI.GList m_list_star;
		public FairyGUI.GMovieClip m_mc_fr;
		public const string URL = "ui://h3h6a5f0fwrabhb";

		public static UI_PetRunesAttris CreateInstance()
		{
			return (UI_PetRunesAttris)FairyGUI.UIPackage.CreateObject("UI_Public", "PetRunesAttris");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller index 1 and child indices 4, 5, 7, 8 and 9 must match this component's
			// own layout, independently of UI_PetRaiseAttris.
			m_attriStatus = GetControllerAt(1);
			m_txt_title = (FairyGUI.GRichTextField)GetChildAt(4);
			m_txt_value = (FairyGUI.GRichTextField)GetChildAt(5);
			m_boom = (FairyGUI.GImage)GetChildAt(7);
			m_list_star = (FairyGUI.GList)GetChildAt(8);
			m_mc_fr = (FairyGUI.GMovieClip)GetChildAt(9);
		}
	}
}
