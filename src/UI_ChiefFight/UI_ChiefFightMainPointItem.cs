/*
 * Wraps a list entry and binds camp and state controllers, a point text, a rich text and a buff
 * list by fixed index after base construction.
 */
namespace UI_ChiefFight
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_ChiefFightMainPointItem : GComponent
	{
		public Controller m_campCtr;
		public Controller m_stateCtr;
		public GTextField m_point;
		public GRichTextField m_detailCLick;
		public GList m_buffList;
		public const string URL = "ui://fw4t9i4jlx4p5p";

		public static UI_ChiefFightMainPointItem CreateInstance()
		{
			return (UI_ChiefFightMainPointItem)UIPackage.CreateObject("UI_ChiefFight", "ChiefFightMainPointItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_campCtr = GetControllerAt(0);
			m_stateCtr = GetControllerAt(1);
			// Controller and child indices count separately, and children 0 and 1 have no field.
			m_point = (GTextField)GetChildAt(2);
			m_detailCLick = (GRichTextField)GetChildAt(3);
			m_buffList = (GList)GetChildAt(4);
		}
	}
}
