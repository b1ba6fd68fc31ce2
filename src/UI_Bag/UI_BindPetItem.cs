/*
 * Binds BindPetItem: ConstructFromXML reads the loader at child 0 and the name text field at child
 * 1 into typed fields.
 */
namespace UI_Bag
{
    /// <summary>
    /// Binding of the BindPetItem component of UI_Bag.
    /// </summary>
    public class UI_BindPetItem : FairyGUI.GComponent
    {
        public FairyGUI.GLoader m_Icon;
        public FairyGUI.GTextField m_petName;
        public const string URL = "ui://5iorjarhngdno";

        public static UI_BindPetItem CreateInstance()
        {
            // Only returns this type once UI_BagBinder has registered URL; otherwise the cast
            // throws.
            return (UI_BindPetItem)FairyGUI.UIPackage.CreateObject("UI_Bag", "BindPetItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_Icon = (FairyGUI.GLoader)GetChildAt(0);
            m_petName = (FairyGUI.GTextField)GetChildAt(1);
        }
    }
}
