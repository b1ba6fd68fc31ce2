/*
 * Binds the pet detail panel to two controllers and twelve children. Most of the children are
 * lists for other code to fill, and one is a nested UI_CntPetModel holding the name, grade button,
 * model and fighting text. The fields are cached by index after the base class has built the
 * display list.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Auction
{
    public class UI_CntPetDetail : GComponent
    {
        public Controller m_isExtract;
        public Controller m_ctrl_attri;
        public GTextField m_petLevel;
        public GList m_natureList;
        public GTextField m_attriName;
        public GComponent m_petAptitudeTextItem;
        public UI_CntPetModel m_cnt_info;
        public GTextField m_lingShiText;
        public GList m_list_runeStar;
        public GList m_list_attrisPanel;
        public GList m_baseAttriList;
        public GList m_attri1;
        public GList m_attri2;
        public GList m_petSkillList;
        public const string URL = "ui://8o8xze5qasuy17";

        public static UI_CntPetDetail CreateInstance()
        {
            return (UI_CntPetDetail)UIPackage.CreateObject("UI_Auction", "CntPetDetail");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Both controllers are taken by position, so their layout order must stay m_isExtract,
            // then m_ctrl_attri.
            m_isExtract = GetControllerAt(0);
            m_ctrl_attri = GetControllerAt(1);
            m_petLevel = (GTextField)GetChildAt(0);
            m_natureList = (GList)GetChildAt(1);
            m_attriName = (GTextField)GetChildAt(3);
            m_petAptitudeTextItem = (GComponent)GetChildAt(4);
            // m_cnt_info is cast to the package's UI_CntPetModel, so its fields are reached
            // through m_cnt_info once construction ends.
            m_cnt_info = (UI_CntPetModel)GetChildAt(5);
            m_lingShiText = (GTextField)GetChildAt(6);
            // Children 7, 8 and 11 to 14 are left unbound, so the indices jump here. A child
            // inserted anywhere before index 19 moves every later binding.
            m_list_runeStar = (GList)GetChildAt(9);
            m_list_attrisPanel = (GList)GetChildAt(10);
            m_baseAttriList = (GList)GetChildAt(15);
            m_attri1 = (GList)GetChildAt(16);
            m_attri2 = (GList)GetChildAt(17);
            m_petSkillList = (GList)GetChildAt(19);
        }
    }
}
