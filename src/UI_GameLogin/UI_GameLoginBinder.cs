/*
 * Gives the login package a BindAll entry point that registers no classes.
 */
using FairyGUI;

namespace UI_GameLogin
{
    public class UI_GameLoginBinder
    {
        public static void BindAll()
        {
        }
    }
}
