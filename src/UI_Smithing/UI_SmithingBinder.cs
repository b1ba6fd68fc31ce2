using FairyGUI;

namespace UI_Smithing
{
    /// <summary>
    /// Maps the UI_Smithing package item URLs to their binding classes.
    /// </summary>
    public class UI_SmithingBinder
    {
        public static void BindAll()
        {
        }
    }
}
