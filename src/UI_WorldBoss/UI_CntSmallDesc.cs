/*
 * Wraps a button item with two rich text fields at children 4 and 5, so the title and value text
 * can carry markup; children 0 to 3 are not cached.
 */
namespace UI_WorldBoss
{
	public class UI_CntSmallDesc : FairyGUI.GButton
	{
		public FairyGUI.GRichTextField m_txt_title;
		public FairyGUI.GRichTextField m_txt_value;
		public const string URL = "ui://3wn4rxy8flkw47";

		public static UI_CntSmallDesc CreateInstance()
		{
			return (UI_CntSmallDesc)FairyGUI.UIPackage.CreateObject("UI_WorldBoss", "CntSmallDesc");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_txt_title = (FairyGUI.GRichTextField)this.GetChildAt(4);
			this.m_txt_value = (FairyGUI.GRichTextField)this.GetChildAt(5);
		}
	}
}
