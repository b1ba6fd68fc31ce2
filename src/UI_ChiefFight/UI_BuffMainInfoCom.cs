/*
 * Types this component's children by display index once the base has constructed them: an arrow
 * button, a nested UI_BuffInfoCom, a resource icon and count, and a buy button. Children 0, 3 and
 * 6 are skipped and stay unexposed.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_ChiefFight
{
	public class UI_BuffMainInfoCom : GComponent
	{
		public GButton m_aroow;
		public UI_BuffInfoCom m_info;
		public GLoader m_resIcon;
		public GTextField m_haveResCount;
		public GButton m_buyBuffButton;
		public Transition m_hide;
		public const string URL = "ui://fw4t9i4jwcig3k";

		public static UI_BuffMainInfoCom CreateInstance()
		{
			return (UI_BuffMainInfoCom)UIPackage.CreateObject("UI_ChiefFight", "BuffMainInfoCom");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_aroow = (GButton)GetChildAt(1);
			m_info = (UI_BuffInfoCom)GetChildAt(2);
			m_resIcon = (GLoader)GetChildAt(4);
			m_haveResCount = (GTextField)GetChildAt(5);
			m_buyBuffButton = (GButton)GetChildAt(7);
			// Transitions are indexed apart from children, so index 0 is this component's first
			// transition.
			m_hide = GetTransitionAt(0);
		}
	}
}
