/*
 * Typed wrapper for the buff tips panel in UI_Popup. It exposes its list, the second child at
 * index 1, once the base class has built the children from XML.
 */
namespace UI_Popup
{
    using FairyGUI;
    using FairyGUI.Utils;
    
    public class UI_BuffTipsView : GComponent
    {
        public GList m_list_buff;
        public const string URL = "ui://ipdp1w81qhg26l";
        
        public static UI_BuffTipsView CreateInstance()
        {
            return ((UI_BuffTipsView)(UIPackage.CreateObject("UI_Popup", "BuffTipsView")));
        }
        
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_list_buff = ((GList)(this.GetChildAt(1)));
        }
    }
}
