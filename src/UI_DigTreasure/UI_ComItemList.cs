/*
 * Wraps the ComItemList component of UI_DigTreasure, which holds four lists at its first four
 * child positions. ConstructFromXML binds them in order, so index 0 maps to m_item_list_1 and
 * index 3 to m_item_list_4.
 */
namespace UI_DigTreasure
{
	public class UI_ComItemList : FairyGUI.GComponent
	{
		public FairyGUI.GList m_item_list_1;
		public FairyGUI.GList m_item_list_2;
		public FairyGUI.GList m_item_list_3;
		public FairyGUI.GList m_item_list_4;
		public const string URL = "ui://nmn1gob9m74d1";

		public static UI_ComItemList CreateInstance()
		{
			return (UI_ComItemList)FairyGUI.UIPackage.CreateObject("UI_DigTreasure", "ComItemList");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_item_list_1 = (FairyGUI.GList)this.GetChildAt(0);
			this.m_item_list_2 = (FairyGUI.GList)this.GetChildAt(1);
			this.m_item_list_3 = (FairyGUI.GList)this.GetChildAt(2);
			this.m_item_list_4 = (FairyGUI.GList)this.GetChildAt(3);
		}
	}
}
