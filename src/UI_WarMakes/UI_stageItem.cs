/*
 * Binds a stage item button's two controllers and its red-dot image (child 3) to fields after base
 * construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_WarMakes
{
	public class UI_stageItem : GButton
	{
		public Controller m_state;
		public Controller m_isUnLock;
		public GImage m_redDot;
		public const string URL = "ui://ymabrzrjqaljh";

		public static UI_stageItem CreateInstance()
		{
			return (UI_stageItem)UIPackage.CreateObject("UI_WarMakes", "stageItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 0 is bound here, so both of this item's controllers are in use.
			m_state = GetControllerAt(0);
			m_isUnLock = GetControllerAt(1);
			m_redDot = (GImage)GetChildAt(3);
		}
	}
}
