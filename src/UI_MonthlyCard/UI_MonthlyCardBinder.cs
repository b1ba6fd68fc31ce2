/*
 * Provides a BindAll entry point that registers nothing with FairyGUI's object factory.
 */
using FairyGUI;

namespace UI_MonthlyCard
{
    public class UI_MonthlyCardBinder
    {
        public static void BindAll()
        {
        }
    }
}
