/*
 * Component for UIBattleSoulEquipWindow that binds only an equipment list at child 4 and a request
 * button at child 5, after the base class has built the children from XML.
 */
namespace UI_SoulBattle
{
	public class UI_UIBattleSoulEquipWindow : FairyGUI.GComponent
	{
		public FairyGUI.GList m_list_equip;
		public FairyGUI.GButton m_btn_req;
		public const string URL = "ui://elpoh1k1i8pgl";

		public static UI_UIBattleSoulEquipWindow CreateInstance()
		{
			return (UI_UIBattleSoulEquipWindow)FairyGUI.UIPackage.CreateObject("UI_SoulBattle", "UIBattleSoulEquipWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_list_equip = (FairyGUI.GList)GetChildAt(4);
			m_btn_req = (FairyGUI.GButton)GetChildAt(5);
		}
	}
}
