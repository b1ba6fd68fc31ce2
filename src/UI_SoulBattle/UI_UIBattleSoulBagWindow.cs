/*
 * View for UIBattleSoulBagWindow holding two controllers, a model container, the bag list, a close
 * button, a popup component and an embedded UI_ComBagView.
 */
namespace UI_SoulBattle
{
	public class UI_UIBattleSoulBagWindow : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_equipSelect;
		public FairyGUI.Controller m_showPop;
		public FairyGUI.GComponent m_model;
		public UI_ComBagView m_equipSelectFrame;
		public FairyGUI.GList m_list_bag;
		public FairyGUI.GButton m_closeBtn;
		public FairyGUI.GComponent m_comPop;
		public const string URL = "ui://elpoh1k1ta18g";

		public static UI_UIBattleSoulBagWindow CreateInstance()
		{
			return (UI_UIBattleSoulBagWindow)FairyGUI.UIPackage.CreateObject("UI_SoulBattle", "UIBattleSoulBagWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_equipSelect = GetControllerAt(0);
			m_showPop = GetControllerAt(1);
			m_model = (FairyGUI.GComponent)GetChildAt(4);
			// This cast only succeeds if UI_ComBagView was registered with the object factory
			// before the window was created, as BindAll does.
			m_equipSelectFrame = (UI_ComBagView)GetChildAt(5);
			m_list_bag = (FairyGUI.GList)GetChildAt(10);
			m_closeBtn = (FairyGUI.GButton)GetChildAt(11);
			m_comPop = (FairyGUI.GComponent)GetChildAt(12);
		}
	}
}
