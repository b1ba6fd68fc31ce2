/*
 * Typed wrapper for the PetRaiseAttris button. Once the base has built it from XML, it caches one
 * controller and the title, value, image, star-list and movie-clip children.
 */
namespace UI_Public
{
	public class UI_PetRaiseAttris : FairyGUI.GButton
	{
		public FairyGUI.Controller m_attriStatus;
		public FairyGUI.GRichTextField m_txt_title;
		public FairyGUI.GRichTextField m_txt_value;
		public FairyGUI.GImage m_boom;
		public FairyGUI.GList m_list_star;
		public FairyGUI.GMovieClip m_mc_fr;
		public const string URL = "ui://h3h6a5f0s3wkrbr6";

		public static UI_PetRaiseAttris CreateInstance()
		{
			return (UI_PetRaiseAttris)FairyGUI.UIPackage.CreateObject("UI_Public", "PetRaiseAttris");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Only the second controller (index 1) is bound. Children 0–3 and 6 are left unbound.
			m_attriStatus = GetControllerAt(1);
			m_txt_title = (FairyGUI.GRichTextField)GetChildAt(4);
			m_txt_value = (FairyGUI.GRichTextField)GetChildAt(5);
			m_boom = (FairyGUI.GImage)GetChildAt(7);
			m_list_star = (FairyGUI.GList)GetChildAt(8);
			m_mc_fr = (FairyGUI.GMovieClip)GetChildAt(9);
		}
	}
}
