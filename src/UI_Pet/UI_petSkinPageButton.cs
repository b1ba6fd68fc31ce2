/*
 * Keeps only the image at child index 1 of petSkinPageButton in m_dot; the child at index 0 has no
 * field.
 */
namespace UI_Pet
{
	public class UI_petSkinPageButton : FairyGUI.GButton
	{
		public FairyGUI.GImage m_dot;
		public const string URL = "ui://cgim7o6chizvbcr";

		public static UI_petSkinPageButton CreateInstance()
		{
			return (UI_petSkinPageButton)FairyGUI.UIPackage.CreateObject("UI_Pet", "petSkinPageButton");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_dot = (FairyGUI.GImage)this.GetChildAt(1);
		}
	}
}
