/*
 * List-item component for ComEquipItem, binding a selection controller, an item button, three text
 * fields and a description label by child index.
 */
namespace UI_SoulBattle
{
	public class UI_ComEquipItem : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_select;
		public FairyGUI.GButton m_item;
		public FairyGUI.GTextField m_name;
		public FairyGUI.GTextField m_type;
		public FairyGUI.GTextField m_Lv;
		public FairyGUI.GLabel m_desText;
		public const string URL = "ui://elpoh1k1i8pgm";

		public static UI_ComEquipItem CreateInstance()
		{
			return (UI_ComEquipItem)FairyGUI.UIPackage.CreateObject("UI_SoulBattle", "ComEquipItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_select = GetControllerAt(0);
			// Indices skip 0, 1, 4, 6 and 8, so those children stay unbound, and each index here
			// must match the component's child order.
			m_item = (FairyGUI.GButton)GetChildAt(2);
			m_name = (FairyGUI.GTextField)GetChildAt(3);
			m_type = (FairyGUI.GTextField)GetChildAt(5);
			m_Lv = (FairyGUI.GTextField)GetChildAt(7);
			m_desText = (FairyGUI.GLabel)GetChildAt(9);
		}
	}
}
