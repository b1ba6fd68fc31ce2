/*
 * Binds a view with two text fields, two buttons, one controller, six reward chooser components
 * and three groups. All of them are fetched by child index from the package layout after the base
 * call builds it.
 */
namespace UI_Privilege
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_ComPrayerView : GComponent
    {
        public Controller m_treasure;
        public GTextField m_des;
        public GTextField m_endTime;
        public GButton m_buy;
        public UI_ComPrayerRewardChoose m_comindex1_1;
        public UI_ComPrayerRewardChoose m_comindex1_2;
        public GGroup m_index1;
        public UI_ComPrayerRewardChoose m_comindex3_1;
        public GGroup m_index3;
        public UI_ComPrayerRewardChoose2 m_comindex2_1;
        public UI_ComPrayerRewardChoose2 m_comindex2_3;
        public UI_ComPrayerRewardChoose2 m_comindex2_2;
        public GGroup m_index2;
        public GButton m_save;
        public const string URL = "ui://kownytwhhw3p15";

        public static UI_ComPrayerView CreateInstance()
        {
            return (UI_ComPrayerView)UIPackage.CreateObject("UI_Privilege", "ComPrayerView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_treasure = GetControllerAt(0);
            m_des = (GTextField)GetChildAt(1);
            m_endTime = (GTextField)GetChildAt(3);
            m_buy = (GButton)GetChildAt(4);
            // Children 5 to 17 have no field; the choosers and groups sit from index 18 on, with
            // gaps at 20, 21, 24, 27, 29 and 31.
            m_comindex1_1 = (UI_ComPrayerRewardChoose)GetChildAt(18);
            m_comindex1_2 = (UI_ComPrayerRewardChoose)GetChildAt(19);
            m_index1 = (GGroup)GetChildAt(22);
            m_comindex3_1 = (UI_ComPrayerRewardChoose)GetChildAt(23);
            m_index3 = (GGroup)GetChildAt(25);
            // These fields are numbered 2_1, 2_3, 2_2 in child order 26, 28, 30, so m_comindex2_3
            // comes before m_comindex2_2 in the layout.
            m_comindex2_1 = (UI_ComPrayerRewardChoose2)GetChildAt(26);
            m_comindex2_3 = (UI_ComPrayerRewardChoose2)GetChildAt(28);
            m_comindex2_2 = (UI_ComPrayerRewardChoose2)GetChildAt(30);
            m_index2 = (GGroup)GetChildAt(32);
            m_save = (GButton)GetChildAt(33);
        }
    }
}
