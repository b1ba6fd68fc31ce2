/*
 * Wraps a record panel whose only bound member is the list at child slot 5, taken after the base
 * component is built, while slots 0 to 4 stay unbound.
 */
namespace UI_ChiefFight
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_ChiefFightMyPointRecordCom : GComponent
	{
		public GList m_list;
		public const string URL = "ui://fw4t9i4js30l63";

		public static UI_ChiefFightMyPointRecordCom CreateInstance()
		{
			return (UI_ChiefFightMyPointRecordCom)UIPackage.CreateObject("UI_ChiefFight", "ChiefFightMyPointRecordCom");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_list = (GList)GetChildAt(5);
		}
	}
}
