/*
 * Binds controllers 1 and 2 of a UI_Pet button to m_ctrl_use and m_ctrl_lock after the base build,
 * and leaves controller 0 unbound here.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_BtnTag : GButton
	{
		public Controller m_ctrl_use;
		public Controller m_ctrl_lock;

		public const string URL = "ui://cgim7o6cptksbhw";

		public static UI_BtnTag CreateInstance()
		{
			return (UI_BtnTag)UIPackage.CreateObject("UI_Pet", "BtnTag");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_use = GetControllerAt(1);
			m_ctrl_lock = GetControllerAt(2);
		}
	}
}
