/*
 * Typed wrapper for the PetHendShow button. After the base builds it from XML, it caches seven
 * controllers (indices 0–6) plus the number text, the hot loader and the bind-icon loader, so
 * callers can switch the quality, head, hot, number, bind, family and frame states directly.
 */
namespace UI_Public
{
	public class UI_PetHendShow : FairyGUI.GButton
	{
		public FairyGUI.Controller m_qualityCon;
		public FairyGUI.Controller m_showPetHeadCon;
		public FairyGUI.Controller m_isHotCon;
		public FairyGUI.Controller m_isShowNumCon;
		public FairyGUI.Controller m_isBind;
		public FairyGUI.Controller m_isFamilyPet;
		public FairyGUI.Controller m_hideFrame;
		public FairyGUI.GTextField m_num;
		public FairyGUI.GLoader m_isHot;
		public FairyGUI.GLoader m_bindIcon;
		public const string URL = "ui://h3h6a5f0rpj4i4";

		public static UI_PetHendShow CreateInstance()
		{
			return (UI_PetHendShow)FairyGUI.UIPackage.CreateObject("UI_Public", "PetHendShow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_qualityCon = GetControllerAt(0);
			m_showPetHeadCon = GetControllerAt(1);
			m_isHotCon = GetControllerAt(2);
			m_isShowNumCon = GetControllerAt(3);
			m_isBind = GetControllerAt(4);
			m_isFamilyPet = GetControllerAt(5);
			m_hideFrame = GetControllerAt(6);
			// Children 0–7 and 10 are not bound. The indices must follow the component's child
			// order, or the casts throw.
			m_num = (FairyGUI.GTextField)GetChildAt(8);
			m_isHot = (FairyGUI.GLoader)GetChildAt(9);
			m_bindIcon = (FairyGUI.GLoader)GetChildAt(11);
		}
	}
}
