/*
 * Binds the petItemSelect button from the UI_Pet package to typed fields. CreateInstance builds it
 * by package and component name. ConstructFromXML then fills the fields by child position, once
 * the base class has built the children.
 */
namespace UI_Pet
{
	public class UI_petItemSelect : FairyGUI.GButton
	{
		public FairyGUI.GButton m_item;
		public FairyGUI.GTextField m_itemName;
		public FairyGUI.GTextField m_itemText;
		public FairyGUI.GImage m_select;
		public const string URL = "ui://cgim7o6cmp3tbgm";

		public static UI_petItemSelect CreateInstance()
		{
			return (UI_petItemSelect)FairyGUI.UIPackage.CreateObject("UI_Pet", "petItemSelect");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_item = (FairyGUI.GButton)this.GetChildAt(1);
			this.m_itemName = (FairyGUI.GTextField)this.GetChildAt(2);
			this.m_itemText = (FairyGUI.GTextField)this.GetChildAt(3);
			this.m_select = (FairyGUI.GImage)this.GetChildAt(4);
		}
	}
}
