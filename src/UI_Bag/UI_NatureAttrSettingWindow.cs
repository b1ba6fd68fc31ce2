/*
 * Binds an attribute-setting popup with a mask, a nested settings view, a points text field, and
 * cancel, use and close buttons. All six are bound by fixed child index after base construction.
 */
using FairyGUI;

namespace UI_Bag {
    public class UI_NatureAttrSettingWindow : GComponent {
        public GGraph m_mask;
        public UI_ComNatureInfoSetting m_Attrview;
        public GTextField m_point;
        public GButton m_cacelBtn;
        public GButton m_useBtn;
        public GButton m_closeBtn;
        public const string URL = "ui://5iorjarhgvms71";

        public static UI_NatureAttrSettingWindow CreateInstance() {
            return (UI_NatureAttrSettingWindow)UIPackage.CreateObject("UI_Bag", "NatureAttrSettingWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) {
            base.ConstructFromXML(xml);

            m_mask = (GGraph)GetChildAt(0);
            // This cast only holds if the child at index 3 is created as UI_ComNatureInfoSetting,
            // so that class must be the registered extension for the nested component.
            m_Attrview = (UI_ComNatureInfoSetting)GetChildAt(3);
            m_point = (GTextField)GetChildAt(5);
            m_cacelBtn = (GButton)GetChildAt(6);
            m_useBtn = (GButton)GetChildAt(7);
            m_closeBtn = (GButton)GetChildAt(8);
        }
    }
}
