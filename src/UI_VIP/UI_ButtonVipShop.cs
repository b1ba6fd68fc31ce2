/*
 * Binds a shop button's red-dot image (child 2) to a field once the base button has been built
 * from the package.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_VIP
{
	public class UI_ButtonVipShop : GButton
	{
		public GImage m_redPoint;
		public const string URL = "ui://21xvmzveoc6x1d";

		public static UI_ButtonVipShop CreateInstance()
		{
			return (UI_ButtonVipShop)UIPackage.CreateObject("UI_VIP", "ButtonVipShop");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_redPoint = (GImage)GetChildAt(2);
		}
	}
}
