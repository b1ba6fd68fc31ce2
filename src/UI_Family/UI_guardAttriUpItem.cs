/*
 * Binds the guardAttriUpItem component from the UI_Family package, caching two controllers and the
 * text at child 1 after the base class builds it. UI_guardAttriItem holds two instances of this
 * class.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_Family
{
	public class UI_guardAttriUpItem : GComponent
	{
		public Controller m_levelCon;
		public Controller m_addTypeCon;
		public GTextField m_attriText;
		public const string URL = "ui://afk6ipzjnxo9f8";

		public static UI_guardAttriUpItem CreateInstance()
		{
			return (UI_guardAttriUpItem)UIPackage.CreateObject("UI_Family", "guardAttriUpItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_levelCon = GetControllerAt(0);
			m_addTypeCon = GetControllerAt(1);
			m_attriText = (GTextField)GetChildAt(1);
		}
	}
}
