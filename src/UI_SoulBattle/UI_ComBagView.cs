/*
 * Typed wrapper for the ComBagView component: it exposes one controller, five equipment-slot
 * buttons and a highlight image, all taken by position from the layout FairyGUI builds.
 */
namespace UI_SoulBattle
{
	public class UI_ComBagView : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_equipSelect;
		public FairyGUI.GButton m_weapon;
		public FairyGUI.GButton m_head;
		public FairyGUI.GButton m_necklace;
		public FairyGUI.GButton m_clothes;
		public FairyGUI.GButton m_belt;
		public FairyGUI.GImage m_equipSelectFrame;
		public const string URL = "ui://elpoh1k1wephq";

		public static UI_ComBagView CreateInstance()
		{
			return (UI_ComBagView)FairyGUI.UIPackage.CreateObject("UI_SoulBattle", "ComBagView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_equipSelect = GetControllerAt(0);
			// Children 0 to 5 are read in display order, so reordering them in the editor without
			// updating these indices makes the casts throw.
			m_weapon = (FairyGUI.GButton)GetChildAt(0);
			m_head = (FairyGUI.GButton)GetChildAt(1);
			m_necklace = (FairyGUI.GButton)GetChildAt(2);
			m_clothes = (FairyGUI.GButton)GetChildAt(3);
			m_belt = (FairyGUI.GButton)GetChildAt(4);
			m_equipSelectFrame = (FairyGUI.GImage)GetChildAt(5);
		}
	}
}
