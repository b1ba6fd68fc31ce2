/*
 * Binds the familybossDmageResultItem component from the UI_Family package to typed fields:
 * CreateInstance builds it through the package, and after the base class loads it from XML, two
 * controllers and four children are cached by index.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_Family
{
	public class UI_familybossDmageResultItem : GComponent
	{
		public Controller m_isAddCon;
		public Controller m_isMeCon;
		public GComponent m_head;
		public GTextField m_name;
		public GTextField m_dmage1;
		public GTextField m_dmage2;
		public const string URL = "ui://afk6ipzjdgsr7w";

		public static UI_familybossDmageResultItem CreateInstance()
		{
			return (UI_familybossDmageResultItem)UIPackage.CreateObject("UI_Family", "familybossDmageResultItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			// Must run first, because the controllers and children looked up below exist only once
			// the base class has built them.
			base.ConstructFromXML(xml);

			m_isAddCon = GetControllerAt(0);
			m_isMeCon = GetControllerAt(1);
			m_head = (GComponent)GetChildAt(1);
			m_name = (GTextField)GetChildAt(2);
			m_dmage1 = (GTextField)GetChildAt(3);
			m_dmage2 = (GTextField)GetChildAt(4);
		}
	}
}
