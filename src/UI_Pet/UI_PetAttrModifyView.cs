/*
 * Casts six children of a component into typed fields. Child 9 arrives as UI_ComNatureInfoSetting
 * because BindAll registers that item, and its own ConstructFromXML has already run by the time
 * this one caches it.
 */
using FairyGUI;
namespace UI_Pet
{
    public class UI_PetAttrModifyView : GComponent
    {
        public GList m_petList;
        public GButton m_costItem;
        public GTextField m_petLv;
        public GButton m_sureBtn;
        public GComponent m_model;
        public UI_ComNatureInfoSetting m_attrView;
        public const string URL = "ui://cgim7o6cj2l3ki";
        public static UI_PetAttrModifyView CreateInstance()
        {
            return (UI_PetAttrModifyView)UIPackage.CreateObject("UI_Pet", "PetAttrModifyView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // No controller is bound here. Indices start at 2, and children 0, 1, 3 and 6 are
            // skipped but still take up positions.
            m_petList = (GList)GetChildAt(2);
            m_costItem = (GButton)GetChildAt(4);
            m_petLv = (GTextField)GetChildAt(5);
            m_sureBtn = (GButton)GetChildAt(7);
            m_model = (GComponent)GetChildAt(8);
            m_attrView = (UI_ComNatureInfoSetting)GetChildAt(9);
        }
    }
}
