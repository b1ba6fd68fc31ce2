/*
 * Binds a reward entry's icon button (child 0) and name text (child 1) to fields once FairyGUI has
 * constructed the component.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_VIP
{
	public class UI_RewardItem : GComponent
	{
		public GButton m_icon;
		public GTextField m_name;
		public const string URL = "ui://21xvmzve8lkf18";

		public static UI_RewardItem CreateInstance()
		{
			return (UI_RewardItem)UIPackage.CreateObject("UI_VIP", "RewardItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_icon = (GButton)GetChildAt(0);
			m_name = (GTextField)GetChildAt(1);
		}
	}
}
