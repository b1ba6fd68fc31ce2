/*
 * Wraps the consecutive check-in reward panel, binding a close button, an award list and a
 * day-count field by child position.
 */
namespace UI_Welfare
{
	public class UI_WelfareDailyCheckInAwardView : FairyGUI.GComponent
	{
		public FairyGUI.GButton m_closeButton;
		public FairyGUI.GList m_awardRankingList;
		public FairyGUI.GRichTextField m_continuousDayText;
		public const string URL = "ui://3in80djyryqd1f";

		public static UI_WelfareDailyCheckInAwardView CreateInstance()
		{
			return (UI_WelfareDailyCheckInAwardView)FairyGUI.UIPackage.CreateObject("UI_Welfare", "WelfareDailyCheckInAwardView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_closeButton = (FairyGUI.GButton)this.GetChildAt(3);
			this.m_awardRankingList = (FairyGUI.GList)this.GetChildAt(5);
			// This is a GRichTextField, not a GTextField, so this label can render markup text.
			this.m_continuousDayText = (FairyGUI.GRichTextField)this.GetChildAt(6);
		}
	}
}
