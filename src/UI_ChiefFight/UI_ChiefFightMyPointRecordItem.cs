/*
 * Wraps a record row and binds a description title and a number text from child slots 1 and 2 once
 * FairyGUI has constructed the component.
 */
namespace UI_ChiefFight
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_ChiefFightMyPointRecordItem : GComponent
	{
		public GTextField m_desTitle;
		public GTextField m_num;
		public const string URL = "ui://fw4t9i4js30l64";

		public static UI_ChiefFightMyPointRecordItem CreateInstance()
		{
			return (UI_ChiefFightMyPointRecordItem)UIPackage.CreateObject("UI_ChiefFight", "ChiefFightMyPointRecordItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_desTitle = (GTextField)GetChildAt(1);
			m_num = (GTextField)GetChildAt(2);
		}
	}
}
