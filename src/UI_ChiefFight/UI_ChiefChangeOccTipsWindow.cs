/*
 * Wraps a confirmation dialog and binds its confirm and cancel buttons and its tip text from child
 * slots 1, 2 and 5 after the base component is constructed.
 */
namespace UI_ChiefFight
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_ChiefChangeOccTipsWindow : GComponent
	{
		public GButton m_confirmBtn;
		public GButton m_cancleBtn;
		public GTextField m_changeTips;
		public const string URL = "ui://fw4t9i4jyd2q1p";

		public static UI_ChiefChangeOccTipsWindow CreateInstance()
		{
			return (UI_ChiefChangeOccTipsWindow)UIPackage.CreateObject("UI_ChiefFight", "ChiefChangeOccTipsWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_confirmBtn = (GButton)GetChildAt(1);
			m_cancleBtn = (GButton)GetChildAt(2);
			m_changeTips = (GTextField)GetChildAt(5);
		}
	}
}
