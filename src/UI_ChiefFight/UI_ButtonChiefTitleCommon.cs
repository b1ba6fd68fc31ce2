/*
 * Wraps a title button and exposes its icon loader, red-dot image and time text as fields, filled
 * in ConstructFromXML from child slots 2 to 4 once the base button is built.
 */
namespace UI_ChiefFight
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_ButtonChiefTitleCommon : GButton
	{
		public GLoader m_titleicon;
		public GImage m_redPoint;
		public GTextField m_timeText;
		public const string URL = "ui://fw4t9i4jsb2048";

		public static UI_ButtonChiefTitleCommon CreateInstance()
		{
			return (UI_ButtonChiefTitleCommon)UIPackage.CreateObject("UI_ChiefFight", "ButtonChiefTitleCommon");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_titleicon = (GLoader)GetChildAt(2);
			m_redPoint = (GImage)GetChildAt(3);
			m_timeText = (GTextField)GetChildAt(4);
		}
	}
}
