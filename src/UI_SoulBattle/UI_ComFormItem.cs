/*
 * Wraps ComFormItem, caching controller 0 and the child component at index 3 once ConstructFromXML
 * has run, while children 0 to 2 stay unbound.
 */
namespace UI_SoulBattle
{
	public class UI_ComFormItem : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_c1;
		public FairyGUI.GComponent m_cnt_model;
		public const string URL = "ui://elpoh1k1ta18i";

		public static UI_ComFormItem CreateInstance()
		{
			return (UI_ComFormItem)FairyGUI.UIPackage.CreateObject("UI_SoulBattle", "ComFormItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetControllerAt(0);
			m_cnt_model = (FairyGUI.GComponent)GetChildAt(3);
		}
	}
}
