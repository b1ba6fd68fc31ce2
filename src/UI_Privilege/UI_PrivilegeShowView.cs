/*
 * Typed wrapper for the privilege showcase panel. Its only exposed child is the list at index 0,
 * cached once the base class has built it from XML.
 */
namespace UI_Privilege
{
    using FairyGUI;
    using FairyGUI.Utils;
    
    public class UI_PrivilegeShowView : GComponent
    {
        public GList m_list;
        public const string URL = "ui://kownytwhuhbuf";
        
        public static UI_PrivilegeShowView CreateInstance()
        {
            return ((UI_PrivilegeShowView)(UIPackage.CreateObject("UI_Privilege", "PrivilegeShowView")));
        }
        
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_list = ((GList)(this.GetChildAt(0)));
        }
    }
}
