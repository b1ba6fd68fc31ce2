/*
 * Button wrapper whose only bound child is a UI_ItemPublicFrame at index 0, cached after the base
 * builds the button from XML.
 */
namespace UI_Public
{
	public class UI_PublicItem : FairyGUI.GButton
	{
		public UI_ItemPublicFrame m_item;
		public const string URL = "ui://h3h6a5f09quvj2";

		public static UI_PublicItem CreateInstance()
		{
			return (UI_PublicItem)FairyGUI.UIPackage.CreateObject("UI_Public", "PublicItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_item = (UI_ItemPublicFrame)GetChildAt(0);
		}
	}
}
