/*
 * Binds a star entry whose only cached part is controller 0, set once base construction has built
 * the controllers.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Login
{
	public class UI_itemStar : GComponent
	{
		public Controller m_ctrl_select;
		public const string URL = "ui://5ypvdcdqlck44g";

		public static UI_itemStar CreateInstance()
		{
			return (UI_itemStar)UIPackage.CreateObject("UI_Login", "itemStar");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			m_ctrl_select = GetControllerAt(0);
		}
	}
}
