/*
 * Wraps a marker whose only bound member is its first transition, fetched in ConstructFromXML so
 * callers can play it.
 */
namespace UI_ChiefFight
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_ChiefMyPos : GComponent
	{
		public Transition m_t0;
		public const string URL = "ui://fw4t9i4jn1lj6n";

		public static UI_ChiefMyPos CreateInstance()
		{
			return (UI_ChiefMyPos)UIPackage.CreateObject("UI_ChiefFight", "ChiefMyPos");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_t0 = GetTransitionAt(0);
		}
	}
}
