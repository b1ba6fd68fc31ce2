/*
 * Binds BtnHead, which holds its part loaders directly rather than through a nested head cell.
 * After base setup, ConstructFromXML binds two controllers, seven loaders at children 0 to 6, and
 * two movie clips at children 7 and 9.
 */
using UI_Public;

namespace UI_Public
{
	public class UI_BtnHead : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_qualityCon;
		public FairyGUI.Controller m_campCtr;
		public FairyGUI.GLoader m_img_bg;
		public FairyGUI.GLoader m_bdg;
		public FairyGUI.GLoader m_body;
		public FairyGUI.GLoader m_mouth;
		public FairyGUI.GLoader m_eye;
		public FairyGUI.GLoader m_nose;
		public FairyGUI.GLoader m_hair;
		public FairyGUI.GMovieClip m_ani_head;
		public FairyGUI.GMovieClip m_ani_lv_up_head;
		public const string URL = "ui://h3h6a5f0fhoy6w";

		public static UI_BtnHead CreateInstance()
		{
			return (UI_BtnHead)FairyGUI.UIPackage.CreateObject("UI_Public", "BtnHead");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_qualityCon = GetControllerAt(0);
			m_campCtr = GetControllerAt(1);
			m_img_bg = (FairyGUI.GLoader)GetChildAt(0);
			// Children 1 to 6 hold the same loaders, in the same order, as children 0 to 5 of
			// UI_CntHeadCell, shifted by one.
			m_bdg = (FairyGUI.GLoader)GetChildAt(1);
			m_body = (FairyGUI.GLoader)GetChildAt(2);
			m_mouth = (FairyGUI.GLoader)GetChildAt(3);
			m_eye = (FairyGUI.GLoader)GetChildAt(4);
			m_nose = (FairyGUI.GLoader)GetChildAt(5);
			m_hair = (FairyGUI.GLoader)GetChildAt(6);
			m_ani_head = (FairyGUI.GMovieClip)GetChildAt(7);
			m_ani_lv_up_head = (FairyGUI.GMovieClip)GetChildAt(9);
		}
	}
}
