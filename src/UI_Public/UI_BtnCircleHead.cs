/*
 * Binds BtnCircleHead to typed fields. After base setup, ConstructFromXML binds two controllers,
 * then a loader, a nested head cell and two movie clips at children 0, 1, 2 and 4.
 */
using UI_Public;

namespace UI_Public
{
	public class UI_BtnCircleHead : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_qualityCon;
		public FairyGUI.Controller m_campCtr;
		public FairyGUI.GLoader m_img_bg;
		public UI_CntHeadCell m_head_cell;
		public FairyGUI.GMovieClip m_ani_head;
		public FairyGUI.GMovieClip m_ani_lv_up_head;
		public const string URL = "ui://h3h6a5f085umrbqz";

		public static UI_BtnCircleHead CreateInstance()
		{
			return (UI_BtnCircleHead)FairyGUI.UIPackage.CreateObject("UI_Public", "BtnCircleHead");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_qualityCon = GetControllerAt(0);
			m_campCtr = GetControllerAt(1);
			m_img_bg = (FairyGUI.GLoader)GetChildAt(0);
			// The cast is to the package's own UI_CntHeadCell type, whose six loaders are bound in
			// that type's ConstructFromXML.
			m_head_cell = (UI_CntHeadCell)GetChildAt(1);
			m_ani_head = (FairyGUI.GMovieClip)GetChildAt(2);
			m_ani_lv_up_head = (FairyGUI.GMovieClip)GetChildAt(4);
		}
	}
}
