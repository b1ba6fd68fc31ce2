/*
 * Wraps a view and binds a join button, a tips list and two point texts from child slots 1, 3, 4
 * and 5, while children 0 and 2 have no field.
 */
namespace UI_ChiefFight
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_ChiefMainView : GComponent
	{
		public GButton m_joinBtn;
		public GList m_tipsList;
		public GTextField m_pointText;
		public GTextField m_mypointText;
		public const string URL = "ui://fw4t9i4jxc8v1";

		public static UI_ChiefMainView CreateInstance()
		{
			return (UI_ChiefMainView)UIPackage.CreateObject("UI_ChiefFight", "ChiefMainView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_joinBtn = (GButton)GetChildAt(1);
			m_tipsList = (GList)GetChildAt(3);
			m_pointText = (GTextField)GetChildAt(4);
			m_mypointText = (GTextField)GetChildAt(5);
		}
	}
}
