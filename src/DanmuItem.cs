/*
 * Wraps one pooled danmu component: it sets the title text, colors it by DanmuType, plays a pop-in
 * on construction and fades out when told its move has finished. DanmuManager creates it, passes
 * in the move tweener through SetTweener and calls OnMoveStart, OnMoving and OnMoveComplete from
 * that tween's callbacks.
 */
using BrinoVex;
using FairyGUI;
using UnityEngine;
using UI_Activitys;

public class DanmuItem
{
    public GComponent component;
    private GTextField textField;
    private DanmuType type;
    
    private GTweener _currentTweener;
    
    public DanmuItem(GComponent comp, string content, DanmuType danmuType)
    {
        component = comp;
        type = danmuType;
        textField = comp.GetChild("title").asTextField;
        textField.text = content;
        
        ApplyStyle();
        PlayEnterAnimation();
    }
    
    /// <summary>
    /// Advanced and Special also get a 2-pixel stroke; the random Colorful color is overwritten by
    /// OnMoving once the move tween starts updating.
    /// </summary>
    private void ApplyStyle()
    {
        switch (type)
        {
            case DanmuType.Normal:
                textField.color = Color.white;
                break;
            case DanmuType.Advanced:
                textField.color = Color.yellow;
                textField.strokeColor = Color.black;
                textField.stroke = 2f;
                break;
            case DanmuType.Top:
                textField.color = Color.red;
                break;
            case DanmuType.Bottom:
                textField.color = Color.blue;
                break;
            case DanmuType.Colorful:
                textField.color = new Color(UnityEngine.Random.value, UnityEngine.Random.value, UnityEngine.Random.value);
                break;
            case DanmuType.Special:
                textField.color = Color.magenta;
                textField.strokeColor = Color.white;
                textField.stroke = 2f;
                break;
        }
    }
    
    private void PlayEnterAnimation()
    {
        // Grows from zero to full size over 0.3 s with a BackOut overshoot while fading in over
        // 0.2 s.
        component.scale = Vector2.zero;
        component.TweenScale(Vector2.one, 0.3f).SetEase(EaseType.BackOut);
        component.alpha = 0;
        component.TweenFade(1, 0.2f);
    }
    
    public void OnMoveStart()
    {
        switch (type)
        {
            case DanmuType.Top:
            case DanmuType.Bottom:
                break;
        }
    }
    
    public void OnMoving()
    {
        if (type == DanmuType.Colorful)
        {
            // Hue follows the move tween's normalized time, so a Colorful item sweeps from red
            // through the spectrum as it crosses; before SetTweener is called it stays at hue 0.
            float progress = _currentTweener != null ? _currentTweener.normalizedTime : 0;
            textField.color = Color.HSVToRGB(progress, 1, 1);
        }
    }
    
    public void OnMoveComplete()
    {
        PlayExitAnimation();
    }
    
    private void PlayExitAnimation()
    {
        // Fades out over 0.3 s and hides the component only once the fade completes.
        component.TweenFade(0, 0.3f).OnComplete(() =>
        {
            component.visible = false;
        });
    }
    
    public void Pause()
    {
        if (_currentTweener != null)
        {
        }
    }
    
    public void Resume()
    {
        if (_currentTweener != null)
        {
        }
    }
    
    public void SetTweener(GTweener tweener)
    {
        _currentTweener = tweener;
    }
}
