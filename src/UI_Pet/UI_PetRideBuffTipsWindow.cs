/*
 * Tooltip window for a ride buff. It binds a background image, a nested UI_PetRideBuffItem icon,
 * and name and description fields from children 0 to 3 in order.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_PetRideBuffTipsWindow : GComponent
	{
		public GImage m_bg1;
		public UI_PetRideBuffItem m_buffItem;
		public GTextField m_buffNmae;
		public GTextField m_descText;
		public const string URL = "ui://cgim7o6czcyvmd";

		public static UI_PetRideBuffTipsWindow CreateInstance()
		{
			return (UI_PetRideBuffTipsWindow)UIPackage.CreateObject("UI_Pet", "PetRideBuffTipsWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_bg1 = (GImage)GetChildAt(0);
			// Child 1 must be created as UI_PetRideBuffItem. Its frame and icon loaders are bound
			// as it is built.
			m_buffItem = (UI_PetRideBuffItem)GetChildAt(1);
			m_buffNmae = (GTextField)GetChildAt(2);
			m_descText = (GTextField)GetChildAt(3);
		}
	}
}
