/*
 * Wraps UIBattleSoulCreateWindow without controllers, exposing two info containers, a model
 * container, an info list and a request button taken from fixed child positions.
 */
namespace UI_SoulBattle
{
	public class UI_UIBattleSoulCreateWindow : FairyGUI.GComponent
	{
		public FairyGUI.GComponent m_ctn_power_info;
		public FairyGUI.GComponent m_ctn_nature_info;
		public FairyGUI.GComponent m_model;
		public FairyGUI.GList m_list_info;
		public FairyGUI.GButton m_btn_req;
		public const string URL = "ui://elpoh1k1ta188";

		public static UI_UIBattleSoulCreateWindow CreateInstance()
		{
			return (UI_UIBattleSoulCreateWindow)FairyGUI.UIPackage.CreateObject("UI_SoulBattle", "UIBattleSoulCreateWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctn_power_info = (FairyGUI.GComponent)GetChildAt(2);
			m_ctn_nature_info = (FairyGUI.GComponent)GetChildAt(3);
			// Children 4 to 8 and 11 are skipped, and inserting a child before index 12 in the
			// editor shifts these lookups.
			m_model = (FairyGUI.GComponent)GetChildAt(9);
			m_list_info = (FairyGUI.GList)GetChildAt(10);
			m_btn_req = (FairyGUI.GButton)GetChildAt(12);
		}
	}
}
