/*
 * Builds the data for one window command. Show carries the window id, a callback that receives the
 * window, and extra parameters. Hide carries only the id and leaves Callback and Param null.
 */
using System;

namespace BrinoVex
{
    /// <summary>
    /// One queued show or hide of a window, run by WindowManager one per frame.
    /// </summary>
    public class WindowCommandData
    {
        public EWindowCommandType CmdType;
        public string WindowId;
        public Action<UIWindowBase> Callback;
        public object[] Param;

        public static WindowCommandData Show(string windowId, Action<UIWindowBase> callback, params object[] param)
        {
            var cmd = new WindowCommandData();
            cmd.CmdType = EWindowCommandType.Show;
            cmd.WindowId = windowId;
            cmd.Callback = callback;
            // With no extra arguments, params passes an empty array, not null.
            cmd.Param = param;
            return cmd;
        }

        public static WindowCommandData Hide(string windowId)
        {
            var cmd = new WindowCommandData();
            cmd.CmdType = EWindowCommandType.Hide;
            cmd.WindowId = windowId;
            return cmd;
        }
    }
}
