/*
 * Binds the text at child index 2 of starTypeBtn to m_starTypeText; no controllers are bound, and
 * the other children get no fields.
 */
namespace UI_Pet
{
	public class UI_starTypeBtn : FairyGUI.GButton
	{
		public FairyGUI.GTextField m_starTypeText;
		public const string URL = "ui://cgim7o6ckhr1lj";

		public static UI_starTypeBtn CreateInstance()
		{
			return (UI_starTypeBtn)FairyGUI.UIPackage.CreateObject("UI_Pet", "starTypeBtn");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_starTypeText = (FairyGUI.GTextField)this.GetChildAt(2);
		}
	}
}
