/*
 * Binds a gift button's controller at index 1 to a field after the base button builds its
 * controllers from the package.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_VIP
{
	public class UI_GiftButton : GButton
	{
		public Controller m_vipLevel;
		public const string URL = "ui://21xvmzve8lkfv";

		public static UI_GiftButton CreateInstance()
		{
			return (UI_GiftButton)UIPackage.CreateObject("UI_VIP", "GiftButton");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_vipLevel = GetControllerAt(1);
		}
	}
}
