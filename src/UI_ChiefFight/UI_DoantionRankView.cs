/*
 * Binds the DoantionRankView component, caching two controllers, a background component, a GList
 * and a nested UI_DoantionRankItem in m_myInfo.
 */
namespace UI_ChiefFight
{
    /// <summary>
    /// Binding of the DoantionRankView component of UI_ChiefFight.
    /// </summary>
    public class UI_DoantionRankView : FairyGUI.GComponent
    {
        public FairyGUI.GComponent m_bgClick;
        public FairyGUI.Controller m_campCtr;
        public UI_DoantionRankItem m_myInfo;
        public FairyGUI.GList m_rankList;
        public FairyGUI.Controller m_stateCtr;
        public const string URL = "ui://fw4t9i4jnvtf5u";

        public static UI_DoantionRankView CreateInstance()
        {
            return (UI_DoantionRankView)FairyGUI.UIPackage.CreateObject("UI_ChiefFight", "DoantionRankView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_campCtr = GetControllerAt(0);
            m_stateCtr = GetControllerAt(1);
            m_bgClick = (FairyGUI.GComponent)GetChildAt(0);
            // The cast to UI_DoantionRankItem needs that type registered with UIObjectFactory
            // before this view is built; otherwise FairyGUI creates a plain component and the cast
            // throws.
            m_myInfo = (UI_DoantionRankItem)GetChildAt(1);
            m_rankList = (FairyGUI.GList)GetChildAt(2);
        }
    }
}
