/*
 * Binds the UI_Family package's FamilyPetsRaiseView component to typed fields: two controllers, a
 * pet list, name and model slots, six attribute panels, buttons, text fields, a loader and a food
 * progress bar. CreateInstance creates the item through UIPackage and casts it. ConstructFromXML
 * then picks each field out of the built children by index.
 */
using FairyGUI;
namespace UI_Family
{
	public class UI_FamilyPetsRaiseView : GComponent
	{
		public Controller m_ctrl_level;
		public Controller m_ctrl_none;
		public GList m_petList;
		public GTextField m_petName;
		public GComponent m_petModel;
		public UI_BtnSharedFeed m_btn_shared;
		public UI_CntPetRaiseAtrri m_attri_1;
		public UI_CntPetRaiseAtrri m_attri_2;
		public UI_CntPetRaiseAtrri m_attri_3;
		public UI_CntPetRaiseAtrri m_attri_4;
		public UI_CntPetRaiseAtrri m_attri_5;
		public UI_CntPetRaiseAtrri m_attri_6;
		public GButton m_btn_setting;
		public GTextField m_txt_raiseArround;
		public GTextField m_txt_attriMax;
		public GLoader m_btn_detail;
		public GButton m_btn_help;
		public GProgressBar m_bar_food;
		public GButton m_btn_feed;
		public GButton m_btn_feed_free;
		public GButton m_lb_food;
		public const string URL = "ui://afk6ipzjs3wkg7";

		public static UI_FamilyPetsRaiseView CreateInstance()
		{
			return (UI_FamilyPetsRaiseView)UIPackage.CreateObject("UI_Family", "FamilyPetsRaiseView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_level = GetControllerAt(0);
			m_ctrl_none = GetControllerAt(1);
			m_petList = (GList)GetChildAt(3);
			m_petName = (GTextField)GetChildAt(8);
			m_petModel = (GComponent)GetChildAt(9);
			m_btn_shared = (UI_BtnSharedFeed)GetChildAt(10);
			// The six UI_CntPetRaiseAtrri panels take consecutive child indices 11 to 16. They are
			// kept as separate fields rather than a list, so code that walks over them has to name
			// each field.
			m_attri_1 = (UI_CntPetRaiseAtrri)GetChildAt(11);
			m_attri_2 = (UI_CntPetRaiseAtrri)GetChildAt(12);
			m_attri_3 = (UI_CntPetRaiseAtrri)GetChildAt(13);
			m_attri_4 = (UI_CntPetRaiseAtrri)GetChildAt(14);
			m_attri_5 = (UI_CntPetRaiseAtrri)GetChildAt(15);
			m_attri_6 = (UI_CntPetRaiseAtrri)GetChildAt(16);
			m_btn_setting = (GButton)GetChildAt(17);
			m_txt_raiseArround = (GTextField)GetChildAt(20);
			m_txt_attriMax = (GTextField)GetChildAt(23);
			// m_btn_detail is cast to GLoader rather than GButton. It has no button title or
			// selected state and shares only GObject members such as onClick with the buttons.
			m_btn_detail = (GLoader)GetChildAt(27);
			m_btn_help = (GButton)GetChildAt(28);
			m_bar_food = (GProgressBar)GetChildAt(29);
			m_btn_feed = (GButton)GetChildAt(30);
			m_btn_feed_free = (GButton)GetChildAt(31);
			// Index 32 is skipped, so the free feed button at 31 and m_lb_food at 33 are not
			// neighbours in the child list.
			m_lb_food = (GButton)GetChildAt(33);
		}
	}
}
