/*
 * Wraps a player entry and binds a head container plus the lv, nick and occ text fields from child
 * slots 1 to 4 after the base component is built.
 */
namespace UI_ChiefFight
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_ChiefMapPlayerItem : GComponent
	{
		public GComponent m_cnt_head;
		public GTextField m_lvText;
		public GTextField m_nickText;
		public GTextField m_occText;
		public const string URL = "ui://fw4t9i4jyd2q1g";

		public static UI_ChiefMapPlayerItem CreateInstance()
		{
			return (UI_ChiefMapPlayerItem)UIPackage.CreateObject("UI_ChiefFight", "ChiefMapPlayerItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Typed as a plain GComponent, so this cast needs no registered subclass.
			m_cnt_head = (GComponent)GetChildAt(1);
			m_lvText = (GTextField)GetChildAt(2);
			m_nickText = (GTextField)GetChildAt(3);
			m_occText = (GTextField)GetChildAt(4);
		}
	}
}
