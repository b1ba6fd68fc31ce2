/*
 * Binds a FairyGUI component that has two parallel panels and a shared time text field. Each panel
 * has a reward button, two arrow loaders, a claim button, a model component, name and task text
 * fields and a title button. CreateInstance builds the object from the UI_Activitys package. While
 * building it, FairyGUI calls ConstructFromXML, which fetches each part by its position and stores
 * it in a public field for other code to fill and wire up.
 */
namespace UI_Activitys
{
    using FairyGUI;

    /// <summary>
    /// Generated from FairyGUI
    /// </summary>	
    public class UI_SevenDayDigView : GComponent
    {
        public Controller m_rewardType1;
        public Controller m_rewardType2;
        public GTextField m_timeContent;
        public GButton m_reward1;
        public GLoader m_leftArrow1;
        public GLoader m_rightArrow1;
        public GButton m_getRewardBtn1;
        public GComponent m_modle1;
        public GTextField m_petName1;
        public GTextField m_taskText1;
        public GButton m_title1;
        public GButton m_reward2;
        public GLoader m_leftArrow2;
        public GLoader m_rightArrow2;
        public GButton m_getRewardBtn2;
        public GComponent m_modle2;
        public GTextField m_petName2;
        public GTextField m_taskText2;
        public GButton m_title2;
        public const string URL = "ui://br60o1wyvje03v";

        public static UI_SevenDayDigView CreateInstance()
        {
            return (UI_SevenDayDigView)UIPackage.CreateObject("UI_Activitys", "SevenDayDigView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // The base call must come first because it creates the children and controllers that
            // the index lookups below read.
            base.ConstructFromXML(xml);

            // Controllers and children are counted in separate lists, so controller indices 0 and
            // 1 are unrelated to child indices 0 and 1.
            this.m_rewardType1 = this.GetControllerAt(0);
            this.m_rewardType2 = this.GetControllerAt(1);
            // Each index must match the child order in the package. A child of a different type
            // makes the cast throw InvalidCastException. Children 0–4, 6, 7, 13, 15, 18, 19 and 26
            // are not bound.
            this.m_timeContent = (GTextField)this.GetChildAt(5);
            this.m_reward1 = (GButton)this.GetChildAt(8);
            this.m_leftArrow1 = (GLoader)this.GetChildAt(9);
            this.m_rightArrow1 = (GLoader)this.GetChildAt(10);
            this.m_getRewardBtn1 = (GButton)this.GetChildAt(11);
            this.m_modle1 = (GComponent)this.GetChildAt(12);
            this.m_petName1 = (GTextField)this.GetChildAt(14);
            this.m_taskText1 = (GTextField)this.GetChildAt(16);
            this.m_title1 = (GButton)this.GetChildAt(17);
            this.m_reward2 = (GButton)this.GetChildAt(20);
            this.m_leftArrow2 = (GLoader)this.GetChildAt(21);
            this.m_rightArrow2 = (GLoader)this.GetChildAt(22);
            this.m_getRewardBtn2 = (GButton)this.GetChildAt(23);
            this.m_modle2 = (GComponent)this.GetChildAt(24);
            this.m_petName2 = (GTextField)this.GetChildAt(25);
            this.m_taskText2 = (GTextField)this.GetChildAt(27);
            this.m_title2 = (GButton)this.GetChildAt(28);
        }
    }
}
