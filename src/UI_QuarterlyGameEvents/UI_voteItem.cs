/*
 * Component-based vote entry exposing three controllers and a progress bar at child index 3. The
 * bar is cast to UI_voteProgress, so its m_bg is already bound.
 */
using UI_Public;

namespace UI_QuarterlyGameEvents
{
	public class UI_voteItem : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_battleType;
		public FairyGUI.Controller m_isMyVote;
		public FairyGUI.Controller m_isOver;
		public UI_voteProgress m_progress;
		public const string URL = "ui://qfwrcxi9zh3v7l";

		public static UI_voteItem CreateInstance()
		{
			return (UI_voteItem)FairyGUI.UIPackage.CreateObject("UI_QuarterlyGameEvents", "voteItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_battleType = GetControllerAt(0);
			m_isMyVote = GetControllerAt(1);
			m_isOver = GetControllerAt(2);
			// Children 0 to 2 are not bound.
			m_progress = (UI_voteProgress)GetChildAt(3);
		}
	}
}
