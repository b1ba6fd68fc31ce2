/*
 * Buff icon button that binds a frame loader and an icon loader from children 0 and 1 after the
 * base setup.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_PetRideBuffItem : GButton
	{
		public GLoader m_frame;
		public GLoader m_itemIcon;
		public const string URL = "ui://cgim7o6coqvrm1";

		public static UI_PetRideBuffItem CreateInstance()
		{
			return (UI_PetRideBuffItem)UIPackage.CreateObject("UI_Pet", "PetRideBuffItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Both fields are GLoader, so the frame and icon images load through the loader URL,
			// not through fixed images.
			m_frame = (GLoader)GetChildAt(0);
			m_itemIcon = (GLoader)GetChildAt(1);
		}
	}
}
