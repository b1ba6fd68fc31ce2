/*
 * Card button for the UI_LuckCard package that binds two controllers, every child from index 0 to
 * 8 and the first transition to fields, so callers can drive the card's controllers, loaders,
 * groups, effect clip and animation without looking them up.
 */
namespace UI_LuckCard
{
    public class UI_CardItem : FairyGUI.GButton
    {
        public FairyGUI.Controller m_cardLevel;
        public FairyGUI.Controller m_openCtrl;
        public FairyGUI.GLoader m_BackCard;
        public FairyGUI.GLoader m_FrontCard;
        public FairyGUI.GGroup m_Back;
        public FairyGUI.GLoader m_Front3;
        public FairyGUI.GLoader m_Front4;
        public FairyGUI.GTextField m_name;
        public FairyGUI.GButton m_item;
        public FairyGUI.GGroup m_Front;
        public FairyGUI.GMovieClip m_effect;
        public FairyGUI.Transition m_animation;
        public const string URL = "ui://8zj8s8drjlz17z";

        public static UI_CardItem CreateInstance()
        {
            return (UI_CardItem)FairyGUI.UIPackage.CreateObject("UI_LuckCard", "CardItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_cardLevel = GetControllerAt(0);
            m_openCtrl = GetControllerAt(1);
            // Unlike most bindings in these files, children are taken contiguously from 0 to 8, so
            // inserting a child anywhere in the package shifts every field after it.
            m_BackCard = (FairyGUI.GLoader)GetChildAt(0);
            m_FrontCard = (FairyGUI.GLoader)GetChildAt(1);
            m_Back = (FairyGUI.GGroup)GetChildAt(2);
            m_Front3 = (FairyGUI.GLoader)GetChildAt(3);
            m_Front4 = (FairyGUI.GLoader)GetChildAt(4);
            m_name = (FairyGUI.GTextField)GetChildAt(5);
            m_item = (FairyGUI.GButton)GetChildAt(6);
            m_Front = (FairyGUI.GGroup)GetChildAt(7);
            m_effect = (FairyGUI.GMovieClip)GetChildAt(8);
            // Transitions are also created by base.ConstructFromXML, and GetTransitionAt(0)
            // returns the first one defined on the component.
            m_animation = GetTransitionAt(0);
        }
    }
}
