using UI_Public;

namespace UI_Public
{
	/// <summary>
	/// Exposes ItemPublicFrame as a typed button. After base setup, ConstructFromXML binds ten
	/// controllers at indices 1 to 10, eight children at scattered indices from 0 to 22, and one
	/// transition. Every field stays null until that call runs, and each index must match the order
	/// in the package layout.
	/// </summary>
	public class UI_ItemPublicFrame : FairyGUI.GButton
	{
		public FairyGUI.Controller m_bindCtrl;
		public FairyGUI.Controller m_qualityCon;
		public FairyGUI.Controller m_isMaxCount;
		public FairyGUI.Controller m_isShowAddCon;
		public FairyGUI.Controller m_isGrayed;
		public FairyGUI.Controller m_lockCon;
		public FairyGUI.Controller m_isSelectCon;
		public FairyGUI.Controller m_magicCtrl;
		public FairyGUI.Controller m_absorbCon;
		public FairyGUI.Controller m_artifacLevelCon;
		public FairyGUI.GLoader m_frame;
		public FairyGUI.GLoader m_itemIcon;
		public FairyGUI.GTextField m_num;
		public FairyGUI.GImage m_selectFrame;
		public FairyGUI.GLoader m_equipMagic;
		public FairyGUI.GLoader m_equipMagic1;
		public FairyGUI.GTextField m_txtLabel;
		public UI_RedDotButton m_redpoint;
		public FairyGUI.Transition m_addHideShow;
		public const string URL = "ui://h3h6a5f0jdl4zy";

		public static UI_ItemPublicFrame CreateInstance()
		{
			return (UI_ItemPublicFrame)FairyGUI.UIPackage.CreateObject("UI_Public", "ItemPublicFrame");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 0 is not bound, while the ten bound controllers run without gaps from
			// index 1 to 10.
			m_bindCtrl = GetControllerAt(1);
			m_qualityCon = GetControllerAt(2);
			m_isMaxCount = GetControllerAt(3);
			m_isShowAddCon = GetControllerAt(4);
			m_isGrayed = GetControllerAt(5);
			m_lockCon = GetControllerAt(6);
			m_isSelectCon = GetControllerAt(7);
			m_magicCtrl = GetControllerAt(8);
			m_absorbCon = GetControllerAt(9);
			m_artifacLevelCon = GetControllerAt(10);
			// The child indices skip unbound children, so adding or removing a child in the layout
			// shifts every later index below.
			m_frame = (FairyGUI.GLoader)GetChildAt(0);
			m_itemIcon = (FairyGUI.GLoader)GetChildAt(2);
			m_num = (FairyGUI.GTextField)GetChildAt(6);
			m_selectFrame = (FairyGUI.GImage)GetChildAt(10);
			m_equipMagic = (FairyGUI.GLoader)GetChildAt(14);
			m_equipMagic1 = (FairyGUI.GLoader)GetChildAt(16);
			m_txtLabel = (FairyGUI.GTextField)GetChildAt(18);
			m_redpoint = (UI_RedDotButton)GetChildAt(22);
			// Transitions have their own index list, separate from both children and controllers.
			m_addHideShow = GetTransitionAt(0);
		}
	}
}
