/*
 * One position slot with two controllers and five children, all fetched by position in
 * ConstructFromXML after base construction; the five children occupy indices 0 to 4 in order.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Partner
{
    public class UI_partnerPosComp : GComponent
    {
        public const string URL = "ui://kxxy0obgdpoou";

        public Controller m_compSR;
        public Controller m_index;

        public GLoader m_ground;
        public GComponent m_partnerModel;
        public GLoader m_btnSelect;
        public GLoader m_imgIndex;
        public GLoader m_btnPosChange;

        public static UI_partnerPosComp CreateInstance()
        {
            return (UI_partnerPosComp)UIPackage.CreateObject("UI_Partner", "partnerPosComp");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_compSR = GetControllerAt(0);
            m_index = GetControllerAt(1);
            m_ground = (GLoader)GetChildAt(0);
            // Only this child is a general component; the other four are loaders, so a layout
            // change that swaps their order breaks these casts.
            m_partnerModel = (GComponent)GetChildAt(1);
            m_btnSelect = (GLoader)GetChildAt(2);
            m_imgIndex = (GLoader)GetChildAt(3);
            m_btnPosChange = (GLoader)GetChildAt(4);
        }
    }
}
