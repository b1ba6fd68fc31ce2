/*
 * Shows a guide-layer window that closes itself after a delay. Show starts a coroutine on the
 * ILBridge singleton that waits the given number of seconds, or 0.3 by default, and then calls
 * OnClickClose. The coroutine handle is kept so that a later Show or Close can stop it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UI_Common;
using UnityEngine;
using Zero;
using BrinoVex;
using ILGame;

public class RayMaskWindow : UIBaseViewMode
{
    UI_RayMaskWindow window;

    Coroutine curShowing;

    #region FairyGUI
    public override string name
    {
        get { return "RayMaskWindow"; }
    }

    public override string Package
    {
        get { return "UI_Common"; }
    }

    public override List<string> DependPackageList
    {
        get
        {
            var list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Normal;
        }
    }

    public override EUILayer UILayer
    {
        get
        {
            return EUILayer.Guide;
        }
    }

    public override void Init()
    {
        window = this.getUiWindow<UI_RayMaskWindow>();
    }

    public override void AddListener()
    {
        base.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);

        try
        {
            // Any timer from an earlier Show is stopped first, so showing again restarts the delay
            // instead of letting the older timer close the window early.
            clearCoroutine();
            if (data == null || data.Length == 0)
                curShowing = ASingletonMonoBehaviour<ILBridge>.Ins.StartCoroutine(closeTimer());
            else
                curShowing = ASingletonMonoBehaviour<ILBridge>.Ins.StartCoroutine(closeTimer((float)data[0]));
        }
        catch (Exception e)
        {
            // A first argument that is not a boxed float makes the cast throw; the error is logged
            // and the window closes at once.
            Log.ZeroError(e.Message);

            clearCoroutine();
            OnClickClose();
        }
    }

    IEnumerator closeTimer(float time = 0.3f)
    {
        yield return new WaitForSeconds(time);
        OnClickClose();
    }

    void clearCoroutine()
    {
        if (curShowing != null)
        {
            ASingletonMonoBehaviour<ILBridge>.Ins.StopCoroutine(this, curShowing);
            curShowing = null;
        }
    }

    public override void Close()
    {
        // Stopping the timer here keeps a pending coroutine from calling OnClickClose after the
        // window has already closed.
        clearCoroutine();
        base.Close();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
    #endregion
}
