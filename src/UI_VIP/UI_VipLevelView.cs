/*
 * Binds ten level buttons to fields by child index 0 to 9 after the base construction. The field
 * names do not follow child order at every position, so check the index when changing a binding.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_VIP
{
	public class UI_VipLevelView : GComponent
	{
		public GButton m_vip1;
		public GButton m_vip2;
		public GButton m_vip4;
		public GButton m_vip3;
		public GButton m_vip5;
		public GButton m_vip6;
		public GButton m_vip7;
		public GButton m_vip8;
		public GButton m_vip9;
		public GButton m_vip10;
		public const string URL = "ui://21xvmzveoewtf";

		public static UI_VipLevelView CreateInstance()
		{
			return (UI_VipLevelView)UIPackage.CreateObject("UI_VIP", "VipLevelView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_vip1 = (GButton)GetChildAt(0);
			m_vip2 = (GButton)GetChildAt(1);
			// Child 2 is m_vip4 and child 3 is m_vip3. Every other button's number is its index
			// plus one.
			m_vip4 = (GButton)GetChildAt(2);
			m_vip3 = (GButton)GetChildAt(3);
			m_vip5 = (GButton)GetChildAt(4);
			m_vip6 = (GButton)GetChildAt(5);
			m_vip7 = (GButton)GetChildAt(6);
			m_vip8 = (GButton)GetChildAt(7);
			m_vip9 = (GButton)GetChildAt(8);
			m_vip10 = (GButton)GetChildAt(9);
		}
	}
}
