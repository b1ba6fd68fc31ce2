/*
 * Exposes the agreement-text component's loader, tips text and agree button as typed fields; child
 * index 0 is not bound.
 */
namespace UI_Login
{
    public class UI_ComAgreeTxt : FairyGUI.GComponent
    {
        public FairyGUI.GLoader m_btn_text;
        public FairyGUI.GTextField m_txt_tips;
        public FairyGUI.GButton m_btn_agree;
        public const string URL = "ui://5ypvdcdqhnd0m";

        public static UI_ComAgreeTxt CreateInstance()
        {
            return (UI_ComAgreeTxt)FairyGUI.UIPackage.CreateObject("UI_Login", "ComAgreeTxt");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The child at index 1 is cast to GLoader despite its button-style name, so GButton
            // members are not available through this field.
            m_btn_text = (FairyGUI.GLoader)GetChildAt(1);
            m_txt_tips = (FairyGUI.GTextField)GetChildAt(2);
            m_btn_agree = (FairyGUI.GButton)GetChildAt(3);
        }
    }
}
