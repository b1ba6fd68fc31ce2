/*
 * Wraps UIBattleSoulSelectRiderWindow, caching a close button, a title declared as a button, a
 * request button and the pet list from children 2, 3, 5 and 6 once the base class has built them.
 */
namespace UI_SoulBattle
{
	public class UI_UIBattleSoulSelectRiderWindow : FairyGUI.GComponent
	{
		public FairyGUI.GButton m_closeBtn;
		public FairyGUI.GButton m_title;
		public FairyGUI.GButton m_btn_req;
		public FairyGUI.GList m_list_pet;
		public const string URL = "ui://elpoh1k1ta18j";

		public static UI_UIBattleSoulSelectRiderWindow CreateInstance()
		{
			return (UI_UIBattleSoulSelectRiderWindow)FairyGUI.UIPackage.CreateObject("UI_SoulBattle", "UIBattleSoulSelectRiderWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_closeBtn = (FairyGUI.GButton)GetChildAt(2);
			m_title = (FairyGUI.GButton)GetChildAt(3);
			m_btn_req = (FairyGUI.GButton)GetChildAt(5);
			m_list_pet = (FairyGUI.GList)GetChildAt(6);
		}
	}
}
