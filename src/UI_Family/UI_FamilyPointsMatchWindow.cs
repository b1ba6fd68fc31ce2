/*
 * Wraps a single UI_FamilyPointsMatchView, bound from child 0 as m_dragFrame, inside the UI_Family
 * package's FamilyPointsMatchWindow component, which CreateInstance builds and casts.
 */
using FairyGUI;
namespace UI_Family
{
	public class UI_FamilyPointsMatchWindow : GComponent
	{
		public UI_FamilyPointsMatchView m_dragFrame;
		public const string URL = "ui://afk6ipzjohiq2t";

		public static UI_FamilyPointsMatchWindow CreateInstance()
		{
			return (UI_FamilyPointsMatchWindow)UIPackage.CreateObject("UI_Family", "FamilyPointsMatchWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_dragFrame = (UI_FamilyPointsMatchView)GetChildAt(0);
		}
	}
}
