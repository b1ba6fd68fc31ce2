/*
 * Binds RankTagBtn as a GButton subclass that caches nothing; base construction sets up the
 * button, and CreateInstance needs this type registered for URL.
 */
namespace UI_ChiefFight
{
    /// <summary>
    /// Binding of the RankTagBtn component of UI_ChiefFight.
    /// </summary>
    public class UI_RankTagBtn : FairyGUI.GButton
    {
        public const string URL = "ui://fw4t9i4jnvtf5v";

        public static UI_RankTagBtn CreateInstance()
        {
            return (UI_RankTagBtn)FairyGUI.UIPackage.CreateObject("UI_ChiefFight", "RankTagBtn");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
