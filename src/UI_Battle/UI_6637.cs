/*
 * Binds two battle UI components to their package layouts. Each class has a static factory that
 * builds its item from the UI_Battle package by name. Each also has a ConstructFromXML override
 * that stores selected children in public fields once FairyGUI has built them.
 */
using FairyGUI;
namespace UI_Battle {
    public class UI_AttrItem04 : GLabel{

        public GTextField m_value;
        public GTextField m_grow;
        public const string URL = "ui://z3vqi2mxitpdbe7";

        public static UI_AttrItem04 CreateInstance(){
            return (UI_AttrItem04)UIPackage.CreateObject("UI_Battle","AttrItem04");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml){
            base.ConstructFromXML(xml);
            
            // Children are looked up by display-list position, so children 0 and 2 have no field,
            // and reordering the layout breaks these casts.
            m_value = (GTextField)GetChildAt(1);
            m_grow = (GTextField)GetChildAt(3);
        }
    }
}
namespace UI_Battle {
    public class UI_AttrSettingToggle : GButton{

        public GButton m_toggle;
        public GButton m_del;
        public GButton m_add;
        public GTextField m_value;
        public const string URL = "ui://z3vqi2mxnmic9x";

        public static UI_AttrSettingToggle CreateInstance(){
            return (UI_AttrSettingToggle)UIPackage.CreateObject("UI_Battle","AttrSettingToggle");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml){
            base.ConstructFromXML(xml);
            
            m_toggle = (GButton)GetChildAt(0);
            m_del = (GButton)GetChildAt(2);
            m_add = (GButton)GetChildAt(3);
            m_value = (GTextField)GetChildAt(5);
        }
    }
}
