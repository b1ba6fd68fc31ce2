/*
 * Button-based ranking row binding controllers 0 and 2 and five text fields: name, server, time,
 * rank and record name. Controller 1 and children 0, 1 and 6 have no fields. URL is the key under
 * which the binder registers this type.
 */
using UI_Public;

namespace UI_QuarterlyGameEvents
{
	public class UI_theBraveCopyRankingItem : FairyGUI.GButton
	{
		public FairyGUI.Controller m_rankingCon;
		public FairyGUI.Controller m_isSelf;
		public FairyGUI.GTextField m_name;
		public FairyGUI.GTextField m_severName;
		public FairyGUI.GTextField m_timeNum;
		public FairyGUI.GTextField m_rankText;
		public FairyGUI.GTextField m_recordName;
		public const string URL = "ui://qfwrcxi9c7ts4p";

		public static UI_theBraveCopyRankingItem CreateInstance()
		{
			return (UI_theBraveCopyRankingItem)FairyGUI.UIPackage.CreateObject("UI_QuarterlyGameEvents", "theBraveCopyRankingItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			// Base GButton construction runs first so the button state is in place before these
			// lookups.
			base.ConstructFromXML(xml);

			m_rankingCon = GetControllerAt(0);
			m_isSelf = GetControllerAt(2);
			m_name = (FairyGUI.GTextField)GetChildAt(2);
			m_severName = (FairyGUI.GTextField)GetChildAt(3);
			m_timeNum = (FairyGUI.GTextField)GetChildAt(4);
			m_rankText = (FairyGUI.GTextField)GetChildAt(5);
			m_recordName = (FairyGUI.GTextField)GetChildAt(7);
		}
	}
}
