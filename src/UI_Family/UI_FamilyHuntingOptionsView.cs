/*
 * Exposes the UI_Family package's FamilyHuntingOptionsView component as typed fields: one
 * controller and thirteen children, among them a list, several buttons and the text fields beside
 * them. The fields hold null until ConstructFromXML runs when FairyGUI builds the component from
 * the package.
 */
using FairyGUI;
namespace UI_Family
{
	public class UI_FamilyHuntingOptionsView : GComponent
	{
		public Controller m_isShowOpenButton;
		public GImage m_frame0;
		public GButton m_closeButton;
		public GList m_huntingList;
		public GButton m_drawButton;
		public GTextField m_huntingName;
		public GTextField m_huntingDec;
		public GButton m_openButton;
		public GTextField m_timeSelect;
		public GButton m_addMinusButton;
		public GTextField m_oepnCon;
		public GTextField m_familyAll;
		public GButton m_subMinusButton;
		public GTextField m_time;
		public const string URL = "ui://afk6ipzjohiq2p";

		public static UI_FamilyHuntingOptionsView CreateInstance()
		{
			return (UI_FamilyHuntingOptionsView)UIPackage.CreateObject("UI_Family", "FamilyHuntingOptionsView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controllers and children are looked up by index in the order the package defines
			// them. Gaps such as children 0, 1, 3 and 5 are left unbound. If the order changes in
			// the package, these casts either throw InvalidCastException or silently bind the
			// wrong widget.
			m_isShowOpenButton = GetControllerAt(0);
			m_frame0 = (GImage)GetChildAt(2);
			m_closeButton = (GButton)GetChildAt(4);
			m_huntingList = (GList)GetChildAt(6);
			m_drawButton = (GButton)GetChildAt(7);
			m_huntingName = (GTextField)GetChildAt(8);
			m_huntingDec = (GTextField)GetChildAt(10);
			m_openButton = (GButton)GetChildAt(11);
			m_timeSelect = (GTextField)GetChildAt(14);
			m_addMinusButton = (GButton)GetChildAt(15);
			m_oepnCon = (GTextField)GetChildAt(18);
			m_familyAll = (GTextField)GetChildAt(21);
			m_subMinusButton = (GButton)GetChildAt(22);
			m_time = (GTextField)GetChildAt(24);
		}
	}
}
