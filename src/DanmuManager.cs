/*
 * Scrolls danmu text from right to left across a root component in horizontal tracks. SendDanmu
 * starts a coroutine on the ILBridge singleton that picks a free track, takes a component from a
 * pool, places it at the root's right edge and tweens it past the left edge; tween completion or a
 * lifetime timer returns it to the pool. Initialize must run first, since it sets the root, sizes
 * the per-track availability times from trackCount and prewarms 20 components. _activeDanmus holds
 * the items in flight for pause, resume and clear.
 */
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using UI_Activitys;
using BrinoVex;
using System.Collections;
using Zero;

public class DanmuManager
{
    private static DanmuManager instance;
    private GComponent _danmuRoot;
    private Queue<GComponent> _danmuPool = new Queue<GComponent>();
    
    private List<DanmuItem> _activeDanmus = new List<DanmuItem>();
    
    public int trackCount = 5;
    public float trackHeight = 40f;
    public float danmuSpeed = 200f;
    /// <summary>
    /// Time.time from which each track may take a new danmu.
    /// </summary>
    private float[] _trackNextAvailableTime;
    
    public float spawnInterval = 0.2f;
    public float danmuLifeTime = 10f;
    
    private GComponent _danmuItemPrefab;
    
    public static DanmuManager Instance
    {
        get
        {
            if (instance == null)
                instance = new DanmuManager();
            return instance;
        }
    }
    
    public void Initialize(GComponent parent)
    {
        _danmuRoot = parent;
        // trackCount must be set before this call, because FindAvailableTrack loops up to
        // trackCount over this array.
        _trackNextAvailableTime = new float[trackCount];
        for (int i = 0; i < trackCount; i++)
        {
            _trackNextAvailableTime[i] = 0;
        }
        
        for (int i = 0; i < 20; i++)
        {
            var danmu = CreateDanmuItem();
            ReturnDanmuToPool(danmu);
        }
    }
    
    private GComponent CreateDanmuItem()
    {
        return UI_DanmuItem.CreateInstance();
    }
    
    private GComponent GetDanmuFromPool()
    {
        if (_danmuPool.Count > 0)
        {
            return _danmuPool.Dequeue();
        }
        else
        {
            return CreateDanmuItem();
        }
    }
    
    private void ReturnDanmuToPool(GComponent danmu)
    {
        // Hidden, its tweens killed and detached before queuing, so a reused component starts from
        // a known state.
        danmu.visible = false;
        GTween.Kill(danmu);
        if (danmu.parent != null)
        {
            danmu.parent.RemoveChild(danmu);
        }
        _danmuPool.Enqueue(danmu);
    }
    
    public void SendDanmu(string content, DanmuType type = DanmuType.Normal)
    {
        ASingletonMonoBehaviour<ILBridge>.Ins.StartCoroutine(SendDanmuCoroutine(content, type));
    }
    
    public void SendDanmus(List<string> contents, DanmuType type = DanmuType.Normal)
    {
        ASingletonMonoBehaviour<ILBridge>.Ins.StartCoroutine(SendDanmusCoroutine(contents, type));
    }
    
    private IEnumerator SendDanmuCoroutine(string content, DanmuType type)
    {
        // With no free track the message is dropped, not queued for later.
        int trackIndex = FindAvailableTrack();
        if (trackIndex == -1)
            yield break;
        
        // Reserves the track right away so another send in the same frame cannot pick it.
        _trackNextAvailableTime[trackIndex] = Time.time + spawnInterval;
        
        var danmumComponent = GetDanmuFromPool();
        if (danmumComponent == null)
            yield break;
        else
            danmumComponent.visible = true;
        
        if (_danmuRoot == null)
        {
            yield break;
        }
        
        if (danmumComponent.parent != null)
        {
            danmumComponent.parent.RemoveChild(danmumComponent);
        }
        _danmuRoot.AddChild(danmumComponent);
        var danmuItem = new DanmuItem(danmumComponent, content, type);
        // Reopens the track once this item's full width has entered plus spawnInterval: width 300
        // at speed 200 with interval 0.2 gives 1.7 s from now.
        _trackNextAvailableTime[trackIndex] = Time.time + danmumComponent.width / danmuSpeed + spawnInterval;
        
        float startX = _danmuRoot.width;
        // Starts just past the right edge, one trackHeight per track downward; track 2 sits at y
        // 80.
        float yPos = trackIndex * trackHeight;
        danmumComponent.SetXY(startX, yPos);
        _activeDanmus.Add(danmuItem);
        StartDanmuTween(danmuItem);
        yield return null;
    }
    
    /// <summary>
    /// Spaces the sends by spawnInterval; each still needs a free track and is dropped otherwise.
    /// </summary>
    private IEnumerator SendDanmusCoroutine(List<string> contents, DanmuType type)
    {
        foreach (string content in contents)
        {
            SendDanmu(content, type);
            yield return new WaitForSeconds(spawnInterval);
        }
    }
    
    private void StartDanmuTween(DanmuItem danmuItem)
    {
        var danmmuComponent = danmuItem.component;
        float screenWidth = _danmuRoot.width;
        float danmuWidth = danmmuComponent.width;
        // Travel covers the root width plus the item width so it fully leaves; 1000 + 300 at speed
        // 200 takes 6.5 s.
        float totalDistance = screenWidth + danmuWidth;
        float moveDuration = totalDistance / danmuSpeed;
        
        float endX = -danmuWidth;
        float yPos = danmmuComponent.y;
        
        var tweener = danmmuComponent.TweenMoveX(endX, moveDuration)
            .SetEase(EaseType.Linear)
            .OnStart(() => {
                danmuItem.OnMoveStart();
            })
            .OnUpdate(() => {
                danmuItem.OnMoving();
            })
            .OnComplete(() => {
                danmuItem.OnMoveComplete();
                _activeDanmus.Remove(danmuItem);
                ReturnDanmuToPool(danmmuComponent);
            });
        danmuItem.SetTweener(tweener);
        
        ASingletonMonoBehaviour<ILBridge>.Ins.StartCoroutine(DanmuLifeTimeCoroutine(danmuItem, danmuLifeTime));
    }
    
    private IEnumerator DanmuLifeTimeCoroutine(DanmuItem danmuItem, float lifeTime)
    {
        // Items still active after danmuLifeTime are recalled even mid-move; at the default speed
        // and lifetime that happens once the travel exceeds 2000 units.
        yield return new WaitForSeconds(lifeTime);
        if (_activeDanmus.Contains(danmuItem))
        {
            _activeDanmus.Remove(danmuItem);
            ReturnDanmuToPool(danmuItem.component);
        }
    }
    
    private int FindAvailableTrack()
    {
        int bestTrack = -1;
        float earliestTime = float.MaxValue;
        
        for (int i = 0; i < trackCount; i++)
        {
            // Among tracks already free, picks the one freed earliest; the strict comparison keeps
            // the lowest index on ties, and -1 is returned when none is free.
            if (_trackNextAvailableTime[i] <= Time.time && _trackNextAvailableTime[i] < earliestTime)
            {
                bestTrack = i;
                earliestTime = _trackNextAvailableTime[i];
            }
        }
        
        return bestTrack;
    }
    
    public void PauseAllDanmu()
    {
        foreach (var danmu in _activeDanmus)
        {
            danmu.Pause();
        }
    }
    
    public void ResumeAllDanmu()
    {
        foreach (var danmu in _activeDanmus)
        {
            danmu.Resume();
        }
    }
    
    public void ClearAllDanmu()
    {
        // Walks backward so RemoveAt does not shift unvisited items; the pool is then emptied too,
        // so later sends create new components.
        for (int i = _activeDanmus.Count - 1; i >= 0; i--)
        {
            var danmu = _activeDanmus[i];
            _activeDanmus.RemoveAt(i);
            ReturnDanmuToPool(danmu.component);
        }
        _danmuPool.Clear();
    }
    
    public int GetActiveDanmuCount()
    {
        return _activeDanmus.Count;
    }
}
