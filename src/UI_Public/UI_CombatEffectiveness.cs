using UI_Public;

namespace UI_Public
{
	/// <summary>
	/// Exposes CombatEffectiveness as a typed button. ConstructFromXML casts child 1 to a rich text
	/// field, so that child must be a GRichTextField or the cast throws.
	/// </summary>
	public class UI_CombatEffectiveness : FairyGUI.GButton
	{
		public FairyGUI.GRichTextField m_texttitle;
		public const string URL = "ui://h3h6a5f0sf4b1a";

		public static UI_CombatEffectiveness CreateInstance()
		{
			return (UI_CombatEffectiveness)FairyGUI.UIPackage.CreateObject("UI_Public", "CombatEffectiveness");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_texttitle = (FairyGUI.GRichTextField)GetChildAt(1);
		}
	}
}
