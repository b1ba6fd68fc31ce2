/*
 * View for UIBattleSoulMatchWindow with left and right pairs of head containers and rich-text
 * names, plus a cancel button, read from children 5 through 9.
 */
namespace UI_SoulBattle
{
	public class UI_UIBattleSoulMatchWindow : FairyGUI.GComponent
	{
		public FairyGUI.GComponent m_left_head;
		public FairyGUI.GComponent m_right_head;
		public FairyGUI.GButton m_btn_cancel;
		public FairyGUI.GRichTextField m_left_name;
		public FairyGUI.GRichTextField m_right_name;
		public const string URL = "ui://elpoh1k1ykcxn";

		public static UI_UIBattleSoulMatchWindow CreateInstance()
		{
			return (UI_UIBattleSoulMatchWindow)FairyGUI.UIPackage.CreateObject("UI_SoulBattle", "UIBattleSoulMatchWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_left_head = (FairyGUI.GComponent)GetChildAt(5);
			m_right_head = (FairyGUI.GComponent)GetChildAt(6);
			m_btn_cancel = (FairyGUI.GButton)GetChildAt(7);
			// Children 0 to 4 carry no field, and a type change on any of children 5 to 9 in the
			// layout raises an InvalidCastException here.
			m_left_name = (FairyGUI.GRichTextField)GetChildAt(8);
			m_right_name = (FairyGUI.GRichTextField)GetChildAt(9);
		}
	}
}
