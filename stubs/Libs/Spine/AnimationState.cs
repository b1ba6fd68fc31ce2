// Stand-in for the Spine runtime (spine-csharp; not on this machine): animation tracks, their timing and events are kept; nothing is drawn.
using System.Collections.Generic;

namespace Spine
{
    public class Animation
    {
        // No skeleton data is loaded here, so every animation runs this long.
        public const float DefaultDuration = 1f;

        public Animation(string name, float duration) { Name = name; Duration = duration; }
        public string Name { get; }
        public float Duration { get; set; }
        public override string ToString() => Name;
    }

    public class EventData
    {
        public EventData(string name) { Name = name; }
        public string Name { get; }
        public int Int { get; set; }
        public float Float { get; set; }
        public string String { get; set; }
    }

    public class Event
    {
        public Event(float time, EventData data) { Time = time; Data = data; }
        public EventData Data { get; }
        public float Time { get; }
        public int Int { get; set; }
        public float Float { get; set; }
        public string String { get; set; }
        public override string ToString() => Data.Name;
    }

    public class TrackEntry
    {
        public int TrackIndex { get; internal set; }
        public Animation Animation { get; internal set; }
        public bool Loop { get; set; }
        public float TrackTime { get; set; }
        public float TimeScale { get; set; } = 1f;
        public float Delay { get; set; }
        public TrackEntry Next { get; internal set; }
        public bool IsComplete => TrackTime >= Animation.Duration;
        public float AnimationTime => Loop && Animation.Duration > 0f ? TrackTime % Animation.Duration : System.Math.Min(TrackTime, Animation.Duration);

        public event AnimationState.TrackEntryDelegate Start, Interrupt, End, Dispose, Complete;
        public event AnimationState.TrackEntryEventDelegate Event;

        internal void OnStart() { Start?.Invoke(this); }
        internal void OnEnd() { End?.Invoke(this); }
        internal void OnComplete() { Complete?.Invoke(this); }
        internal void OnInterrupt() { Interrupt?.Invoke(this); }
        internal void OnEvent(Event e) { Event?.Invoke(this, e); }

        public override string ToString() => Animation == null ? "<none>" : Animation.Name;
    }

    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);
        public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Event e);

        private readonly List<TrackEntry> m_tracks = new List<TrackEntry>();

        public event TrackEntryDelegate Start, Interrupt, End, Dispose, Complete;
        public event TrackEntryEventDelegate Event;

        public float TimeScale { get; set; } = 1f;
        public SkeletonData Data { get; }

        public AnimationState(SkeletonData data) { Data = data; }

        public TrackEntry GetCurrent(int trackIndex) => trackIndex < m_tracks.Count ? m_tracks[trackIndex] : null;

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop) => SetAnimation(trackIndex, Data.FindAnimation(animationName), loop);
        public TrackEntry SetAnimation(int trackIndex, Animation animation, bool loop)
            => Begin(trackIndex, new TrackEntry { TrackIndex = trackIndex, Animation = animation, Loop = loop });

        private TrackEntry Begin(int trackIndex, TrackEntry entry)
        {
            var old = GetCurrent(trackIndex);
            if (old != null)
            {
                old.OnInterrupt(); Interrupt?.Invoke(old);
                old.OnEnd(); End?.Invoke(old);
            }
            while (m_tracks.Count <= trackIndex) m_tracks.Add(null);
            m_tracks[trackIndex] = entry;
            entry.OnStart();
            Start?.Invoke(entry);
            return entry;
        }

        public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
        {
            var cur = GetCurrent(trackIndex);
            if (cur == null) return SetAnimation(trackIndex, animationName, loop);
            var last = cur;
            while (last.Next != null) last = last.Next;
            var entry = new TrackEntry { TrackIndex = trackIndex, Animation = Data.FindAnimation(animationName), Loop = loop, Delay = delay };
            last.Next = entry;
            return entry;
        }

        public void ClearTracks()
        {
            for (int i = 0; i < m_tracks.Count; i++) ClearTrack(i);
        }

        public void ClearTrack(int trackIndex)
        {
            var cur = GetCurrent(trackIndex);
            if (cur == null) return;
            m_tracks[trackIndex] = null;
            cur.OnEnd();
            End?.Invoke(cur);
        }

        // Advances every track; raises Complete at each loop end, then moves to a queued entry.
        public void Update(float delta)
        {
            for (int i = 0; i < m_tracks.Count; i++)
            {
                var e = m_tracks[i];
                if (e == null) continue;
                float d = e.Animation.Duration;
                float before = e.TrackTime;
                e.TrackTime += delta * TimeScale * e.TimeScale;
                if (d <= 0f) d = 0.0001f;
                int loopsBefore = (int)(before / d), loopsAfter = (int)(e.TrackTime / d);
                bool completed = e.Loop ? loopsAfter > loopsBefore : before < d && e.TrackTime >= d;
                if (completed)
                {
                    e.OnComplete();
                    Complete?.Invoke(e);
                }
                var next = e.Next;
                if (next != null && m_tracks[i] == e && e.TrackTime >= (next.Delay > 0f ? next.Delay : d)) Begin(i, next);
            }
        }
    }

    public class SkeletonData
    {
        private readonly Dictionary<string, Animation> m_animations = new Dictionary<string, Animation>();

        public string Name { get; set; }

        public Animation FindAnimation(string animationName)
        {
            if (!m_animations.TryGetValue(animationName, out var a))
                m_animations[animationName] = a = new Animation(animationName, Animation.DefaultDuration);
            return a;
        }
    }
}
