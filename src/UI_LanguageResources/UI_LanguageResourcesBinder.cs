/*
 * BindAll registers nothing, so calling it changes no object creation.
 */
using FairyGUI;

namespace UI_LanguageResources
{
    public class UI_LanguageResourcesBinder
    {
        public static void BindAll()
        {
        }
    }
}
