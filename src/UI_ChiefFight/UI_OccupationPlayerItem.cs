/*
 * Binds the OccupationPlayerItem component of UI_ChiefFight. It caches no children, so the
 * override only performs base construction, and CreateInstance relies on registration under URL
 * for its cast.
 */
namespace UI_ChiefFight
{
    /// <summary>
    /// Binding of the OccupationPlayerItem component of UI_ChiefFight.
    /// </summary>
    public class UI_OccupationPlayerItem : FairyGUI.GComponent
    {
        public const string URL = "ui://fw4t9i4jyd2q1k";

        public static UI_OccupationPlayerItem CreateInstance()
        {
            return (UI_OccupationPlayerItem)FairyGUI.UIPackage.CreateObject("UI_ChiefFight", "OccupationPlayerItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
