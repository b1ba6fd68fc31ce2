/*
 * Wraps a map window and binds a map controller, a UI_MapCom and a UI_BigMapCom, a close button,
 * two texts and four more buttons by fixed index once the base component is built.
 */
namespace UI_ChiefFight
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_ChiefMapWindow : GComponent
	{
		public Controller m_mapCtr;
		public UI_MapCom m_mapCom;
		public UI_BigMapCom m_bigMapCom;
		public GButton m_closeBtn;
		public GTextField m_actvityTimeText;
		public GRichTextField m_myPointText;
		public GButton m_tranBtn;
		public GButton m_spanBtn;
		public GButton m_changetab;
		public GButton m_moveBtn;
		public const string URL = "ui://fw4t9i4jb4mw8";

		public static UI_ChiefMapWindow CreateInstance()
		{
			return (UI_ChiefMapWindow)UIPackage.CreateObject("UI_ChiefFight", "ChiefMapWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_mapCtr = GetControllerAt(0);
			// These two casts need UI_MapCom and UI_BigMapCom registered by
			// UI_ChiefFightBinder.BindAll before creation, and children 0 and 4 are unbound.
			m_mapCom = (UI_MapCom)GetChildAt(1);
			m_bigMapCom = (UI_BigMapCom)GetChildAt(2);
			m_closeBtn = (GButton)GetChildAt(3);
			m_actvityTimeText = (GTextField)GetChildAt(5);
			m_myPointText = (GRichTextField)GetChildAt(6);
			m_tranBtn = (GButton)GetChildAt(7);
			m_spanBtn = (GButton)GetChildAt(8);
			m_changetab = (GButton)GetChildAt(9);
			m_moveBtn = (GButton)GetChildAt(10);
		}
	}
}
