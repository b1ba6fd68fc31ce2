/*
 * Typed wrapper for the PetRuneStar component that caches its first controller and the movie clip
 * at child index 2 after XML construction.
 */
namespace UI_Public
{
	public class UI_PetRuneStar : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_starLevel;
		public FairyGUI.GMovieClip m_mc_xx;
		public const string URL = "ui://h3h6a5f0fwrabha";

		public static UI_PetRuneStar CreateInstance()
		{
			return (UI_PetRuneStar)FairyGUI.UIPackage.CreateObject("UI_Public", "PetRuneStar");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_starLevel = GetControllerAt(0);
			m_mc_xx = (FairyGUI.GMovieClip)GetChildAt(2);
		}
	}
}
