/*
 * Wraps a UI_PetExchange pet entry button. After the base XML build it binds four controllers and
 * seven children: avatar, level, name, lock text, power, quality and an aptitude item.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_PetExchange
{
	public class UI_PetItem : GButton
	{
		public Controller m_isState;
		public Controller m_selectionModeCon;
		public Controller m_select;
		public Controller m_lockCtrl;
		public GButton m_PetAvatar;
		public GTextField m_lv;
		public GTextField m_name;
		public GTextField m_lock;
		public GRichTextField m_power;
		public GComponent m_quality;
		public GComponent m_petAptitudeTextItem;

		public const string URL = "ui://3r5um2osmqztc";

		public static UI_PetItem CreateInstance()
		{
			return (UI_PetItem)UIPackage.CreateObject("UI_PetExchange", "PetItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 0 is not bound; the fields start at controller 1 and run to 4.
			m_isState = GetControllerAt(1);
			m_selectionModeCon = GetControllerAt(2);
			m_select = GetControllerAt(3);
			m_lockCtrl = GetControllerAt(4);
			m_PetAvatar = (GButton)GetChildAt(1);
			m_lv = (GTextField)GetChildAt(2);
			m_name = (GTextField)GetChildAt(3);
			m_lock = (GTextField)GetChildAt(5);
			// m_power is cast to GRichTextField, so the child at index 10 must be built as a rich
			// text field, not a plain one.
			m_power = (GRichTextField)GetChildAt(10);
			m_quality = (GComponent)GetChildAt(13);
			m_petAptitudeTextItem = (GComponent)GetChildAt(14);
		}
	}
}
