/*
 * Wraps the Congratulations component and binds only two of its children, a text field at position
 * 12 and a button at 13. Children 0 to 11 have no field.
 */
namespace UI_DigTreasure
{
	public class UI_Congratulations : FairyGUI.GComponent
	{
		public FairyGUI.GTextField m_txt_name;
		public FairyGUI.GButton m_item;
		public const string URL = "ui://nmn1gob9m74d2";

		public static UI_Congratulations CreateInstance()
		{
			return (UI_Congratulations)FairyGUI.UIPackage.CreateObject("UI_DigTreasure", "Congratulations");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_txt_name = (FairyGUI.GTextField)this.GetChildAt(12);
			this.m_item = (FairyGUI.GButton)this.GetChildAt(13);
		}
	}
}
