/*
 * Keeps registered FairyGUI objects clear of a screen notch by shifting them 55 scaled units
 * inward in landscape. FixNotch records an object with its original position, starts once an
 * end-of-frame coroutine on the ILBridge singleton that watches Screen.orientation, and applies
 * the shift; each orientation change or SetHasNotch call resets every recorded object and shifts
 * it again. HasNotch decides from the safe area, from an aspect ratio above 1.8 on iPhone, or from
 * a PlayerPrefs override on Android devices that MayNotch flags.
 */
using FairyGUI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Zero;

public class ScreenNotchCtrl
{
    /// <summary>
    /// orgPos is the object's xy at registration, the base that each recomputed offset is applied
    /// to.
    /// </summary>
    private struct ObjPosInfo
    {
        public GObject obj;
        public Vector2 orgPos;
        public bool fromLeftOrRight;
    }

    private static List<ObjPosInfo> notchList = new List<ObjPosInfo>();
    private static ScreenOrientation lastOri;
    private static bool checkState;

    static IEnumerator checkOrientation()
    {
        lastOri = Screen.orientation;
        var wait = new WaitForEndOfFrame();
        while (true)
        {
            if (lastOri != Screen.orientation)
            {
                lastOri = Screen.orientation;
                onOrientation();
            }
            yield return wait;
        }
    }

    private const string NotchKey = "Player_Notch_Key";
    public static void SetHasNotch(bool hasNotch)
    {
        PlayerPrefs.SetInt(NotchKey, hasNotch ? 1 : -1);
        PlayerPrefs.Save();
        onOrientation();
    }

    public static bool HasNotch()
    {
        var safe = Screen.safeArea;
        // A safe area narrower than the screen counts as a notch: a screen width of 2400 with safe
        // x 80 and safe width 2320 gives 2240 < 2399.
        if (safe.width - safe.x < Screen.width - 1) return true;
        if (Application.platform == RuntimePlatform.IPhonePlayer) return (float)Screen.width / (float)Screen.height > 1.8f;
        if (MayNotch())
        {
            // Defaults to 1, so an Android device passing MayNotch is treated as notched until
            // SetHasNotch(false) stores -1.
            var hasNotch = PlayerPrefs.GetInt(NotchKey, 1);
            if (hasNotch < 0) return false;
            return true;
        }
        return false;
    }

    public static bool MayNotch()
    {
        var safe = Screen.safeArea;
        if (safe.width - safe.x < Screen.width - 1) return false;
        return Application.platform == RuntimePlatform.Android && ((float)Screen.width / (float)Screen.height) > 1.8f;
    }

    public static void FixNotch(GObject obj, bool fromLeftOrRight = true)
    {
        if (obj is null) return;

        if (!checkState)
        {
            ASingletonMonoBehaviour<ILBridge>.Ins.StartCoroutine(ASingletonMonoBehaviour<ILBridge>.Ins.gameObject, checkOrientation());
            checkState = true;
        }
        notchList.Add(new ObjPosInfo()
        {
            obj = obj,
            fromLeftOrRight = fromLeftOrRight,
            orgPos = obj.xy,
        });
        fixNotchPos(obj, fromLeftOrRight);
    }

    private static void fixNotchPos(GObject obj, bool fromLeftOrRight = true)
    {
        if (obj is null) return;
        if (!HasNotch()) return;
        // With scaleFactor 2 the object moves 110 units; portrait orientations get no shift.
        var offset = 55;
        if (!fromLeftOrRight)
        {
            if (Screen.orientation == ScreenOrientation.LandscapeRight)
            {
                obj.x -= UIContentScaler.scaleFactor * offset;
            }
        }
        else
        {
            if (Screen.orientation == ScreenOrientation.LandscapeLeft)
            {
                obj.x += UIContentScaler.scaleFactor * offset;
            }
        }
    }

    private static void onOrientation()
    {
        for (int i = notchList.Count - 1; i >= 0; i--)
        {
            if (notchList[i].obj is not null && notchList[i].obj.parent != null)
            {
                // Resetting to orgPos first keeps offsets from adding up over several rotations;
                // entries whose object has no parent are skipped but kept.
                notchList[i].obj.xy = notchList[i].orgPos;
                fixNotchPos(notchList[i].obj, notchList[i].fromLeftOrRight);
            }
        }
    }

    public static void Clear()
    {
        // Only the list is emptied; checkState stays true, so the polling coroutine keeps running
        // and is not started again.
        notchList.Clear();
    }
}
