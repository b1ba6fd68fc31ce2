/*
 * Wraps a button from the UI_Public package. After base construction, it caches two controllers
 * and five children (four images and a text field), so callers can switch states and set the text.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_pageBtnPublic : GButton
    {
        
        public Controller m_ctrl_Red;
        
        public Controller m_ctrl_Time;
        
        public GImage m_bg1;
        
        public GImage m_bg2;
        
        public GImage m_redPoint;
        
        public GImage m_timeBg;
        
        public GTextField m_timeText;
        
        public const string URL = "ui://h3h6a5f0pinprbwv";
        
        public static UI_pageBtnPublic CreateInstance()
        {
            return ((UI_pageBtnPublic)(UIPackage.CreateObject("UI_Public", "pageBtnPublic")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // Controllers 1 and 2 are bound, and controller 0 gets no field.
            this.m_ctrl_Red = this.GetControllerAt(1);
            this.m_ctrl_Time = this.GetControllerAt(2);
            // Among children 0 to 5, only position 2 gets no field.
            this.m_bg1 = ((GImage)(this.GetChildAt(0)));
            this.m_bg2 = ((GImage)(this.GetChildAt(1)));
            this.m_redPoint = ((GImage)(this.GetChildAt(3)));
            this.m_timeBg = ((GImage)(this.GetChildAt(4)));
            this.m_timeText = ((GTextField)(this.GetChildAt(5)));
        }
    }
}
