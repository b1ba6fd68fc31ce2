using FairyGUI;
using FairyGUI.Utils;

namespace UI_Guide
{
    /// <summary>
    /// Wraps the guideSpineDialog resource and exposes four controllers, a 3D loader, a normal and
    /// a mirrored background image, two rich text fields and a nested button group. CreateInstance
    /// creates the dialog and ConstructFromXML binds controllers 0 to 3 and children 0 to 5 in
    /// order.
    /// </summary>
    public class UI_guideSpineDialog : GComponent
    {
        public Controller m_descCtrl;
        public Controller m_bgCtrl;
        public Controller m_dialogType;
        public Controller m_showCtrl;
        public GLoader3D m_spine;
        public GImage m_dialogBG;
        public GImage m_dialogBGMirror;
        public GRichTextField m_txtOperateContent;
        public UI_dialogBtnComp m_btnGroup;
        public GRichTextField m_txtDescContent;

        public const string URL = "ui://5c0af052is3i14";

        public static UI_guideSpineDialog CreateInstance()
        {
            return (UI_guideSpineDialog)UIPackage.CreateObject("UI_Guide", "guideSpineDialog");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_descCtrl = GetControllerAt(0);
            m_bgCtrl = GetControllerAt(1);
            m_dialogType = GetControllerAt(2);
            m_showCtrl = GetControllerAt(3);
            // GLoader3D is the FairyGUI loader for Spine and DragonBones content, unlike the plain
            // GLoader used elsewhere.
            m_spine = (GLoader3D)GetChildAt(0);
            m_dialogBG = (GImage)GetChildAt(1);
            m_dialogBGMirror = (GImage)GetChildAt(2);
            m_txtOperateContent = (GRichTextField)GetChildAt(3);
            // The cast to UI_dialogBtnComp depends on UI_GuideBinder having registered that URL.
            // Without the registration the child is a plain component and the cast throws.
            m_btnGroup = (UI_dialogBtnComp)GetChildAt(4);
            m_txtDescContent = (GRichTextField)GetChildAt(5);
        }
    }
}
