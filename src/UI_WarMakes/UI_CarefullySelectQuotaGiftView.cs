/*
 * Wraps a UI_WarMakes package component that holds a gift list, a type list and a time label.
 * CreateInstance builds it from the package, and ConstructFromXML binds one controller and four
 * children to typed fields by their position.
 */
namespace UI_WarMakes
{
	public class UI_CarefullySelectQuotaGiftView : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_ctrl_type;
		public FairyGUI.GList m_quotaGiftList;
		public FairyGUI.GTextField m_txt_time;
		public FairyGUI.GGroup m_group_time;
		public FairyGUI.GList m_typeList;
		public const string URL = "ui://ymabrzrjutzfs";

		public static UI_CarefullySelectQuotaGiftView CreateInstance()
		{
			return (UI_CarefullySelectQuotaGiftView)FairyGUI.UIPackage.CreateObject("UI_WarMakes", "CarefullySelectQuotaGiftView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// The base call must come first, since it creates the children and controllers this
			// method reads. Child indices 0, 1 and 3 to 5 are not bound.
			this.m_ctrl_type = this.GetControllerAt(0);
			this.m_quotaGiftList = (FairyGUI.GList)this.GetChildAt(2);
			this.m_txt_time = (FairyGUI.GTextField)this.GetChildAt(6);
			this.m_group_time = (FairyGUI.GGroup)this.GetChildAt(7);
			this.m_typeList = (FairyGUI.GList)this.GetChildAt(8);
		}
	}
}
