/*
 * Binds the role info panel by child index: a camp controller, HP and MP progress bars, the head
 * component, level text, camp icon, two pet-head components, a buff list and a red-point button.
 * Unlike the neighbouring classes, it spells out FairyGUI types by full name instead of using
 * directives, with the same behaviour.
 */
namespace UI_MainCity
{
    public class UI_RoleInfoViewNew : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_campCtr;

        public FairyGUI.GProgressBar m_roleHp;

        public FairyGUI.GProgressBar m_roleMp;

        public FairyGUI.GComponent m_cnt_head;

        public FairyGUI.GTextField m_roleLv;

        public FairyGUI.GLoader m_campIcon;

        public UI_CntPetHead m_cnt_pet;

        public UI_CntPetHead m_cnt_petRide;

        public UI_ComBuffListNew m_cnt_buff_info;

        public FairyGUI.GButton m_redpoint;

        public const string URL = "ui://zd864f1ghrpqc6";

        public static UI_RoleInfoViewNew CreateInstance()
        {
            return (UI_RoleInfoViewNew)FairyGUI.UIPackage.CreateObject("UI_MainCity", "RoleInfoViewNew");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            m_campCtr = GetControllerAt(0);
            // Children 1 to 9 are bound in sequence and child 0 is left out, so the layout must
            // keep that order for the casts to hold.
            m_roleHp = (FairyGUI.GProgressBar)GetChildAt(1);
            m_roleMp = (FairyGUI.GProgressBar)GetChildAt(2);
            m_cnt_head = (FairyGUI.GComponent)GetChildAt(3);
            m_roleLv = (FairyGUI.GTextField)GetChildAt(4);
            m_campIcon = (FairyGUI.GLoader)GetChildAt(5);
            m_cnt_pet = (UI_CntPetHead)GetChildAt(6);
            m_cnt_petRide = (UI_CntPetHead)GetChildAt(7);
            m_cnt_buff_info = (UI_ComBuffListNew)GetChildAt(8);
            m_redpoint = (FairyGUI.GButton)GetChildAt(9);
        }
    }
}
