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
        public float Duration { get; }
        public override string ToString() => Name;
    }

    public class EventData
    {
        public EventData(string name) { Name = name; }
        public string Name { get; }
    }

    public class Event
    {
        public Event(float time, EventData data) { Time = time; Data = data; }
        public EventData Data { get; }
        public float Time { get; }
        public override string ToString() => Data.Name;
    }

    public class TrackEntry
    {
        public Animation Animation { get; internal set; }
        public bool Loop { get; set; }
        public float TrackTime { get; set; }

        public event AnimationState.TrackEntryDelegate Start, Interrupt, End, Complete;
        public event AnimationState.TrackEntryEventDelegate Event;

        internal void OnStart() { Start?.Invoke(this); }
        internal void OnInterrupt() { Interrupt?.Invoke(this); }
        internal void OnEnd() { End?.Invoke(this); }
        internal void OnComplete() { Complete?.Invoke(this); }

        public override string ToString() => Animation == null ? "<none>" : Animation.Name;
    }

    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);
        public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Event e);

        private readonly List<TrackEntry> m_tracks = new List<TrackEntry>();
        private readonly Dictionary<string, Animation> m_animations = new Dictionary<string, Animation>();

        public event TrackEntryDelegate Start, Interrupt, End, Complete;
        /// <summary>
        /// Event is never raised in this stub, since no animation here carries event keys.
        /// </summary>
        public event TrackEntryEventDelegate Event;

        public TrackEntry GetCurrent(int trackIndex) => trackIndex < m_tracks.Count ? m_tracks[trackIndex] : null;

        // The new entry replaces the track's current one, which is interrupted and ended.
        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            // An unknown name silently adds a new animation of DefaultDuration in this stub,
            // whereas the Spine runtime throws an ArgumentException for a name its skeleton data
            // does not contain.
            if (!m_animations.TryGetValue(animationName, out var animation))
                m_animations[animationName] = animation = new Animation(animationName, Animation.DefaultDuration);
            var old = GetCurrent(trackIndex);
            if (old != null)
            {
                old.OnInterrupt(); Interrupt?.Invoke(old);
                old.OnEnd(); End?.Invoke(old);
            }
            var entry = new TrackEntry { Animation = animation, Loop = loop };
            while (m_tracks.Count <= trackIndex) m_tracks.Add(null);
            m_tracks[trackIndex] = entry;
            entry.OnStart();
            Start?.Invoke(entry);
            return entry;
        }

        // Advances every track; raises Complete at each loop end (once for a clip that does not loop).
        public void Update(float delta)
        {
            foreach (var e in m_tracks.ToArray())
            {
                if (e == null) continue;
                float d = e.Animation.Duration;
                float before = e.TrackTime;
                e.TrackTime += delta;
                // Complete is raised from Update here. The Spine runtime raises it when the state
                // is applied to a skeleton, not in Update.
                bool completed = e.Loop ? (int)(e.TrackTime / d) > (int)(before / d) : before < d && e.TrackTime >= d;
                if (completed)
                {
                    e.OnComplete();
                    Complete?.Invoke(e);
                }
            }
        }
    }
}
