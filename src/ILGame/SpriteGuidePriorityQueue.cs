/*
 * Holds pending sprite-guide requests in CompareTo order and allows at most one queued request per
 * GuideKey. Enqueue refuses a key it already holds and then rebuilds the queue sorted. As a
 * result, Dequeue returns the highest priority first and, among equal priorities, the oldest.
 * _pendingKeys gets keys from Enqueue, and Dequeue, Clear and Remove take keys out of it.
 */
using System.Collections.Generic;
using System.Linq;

namespace ILGame
{
    public class SpriteGuidePriorityQueue
    {
        private readonly Queue<SpriteGuideRequest> _queue;
        private readonly HashSet<int> _pendingKeys;

        public bool IsProcessing { get; private set; }
        public int Count => _queue.Count;

        public SpriteGuidePriorityQueue()
        {
            _queue = new Queue<SpriteGuideRequest>();
            _pendingKeys = new HashSet<int>();
        }

        public bool Enqueue(SpriteGuideRequest request)
        {
            if (_pendingKeys.Contains(request.GuideKey))
                return false;
                
            _queue.Enqueue(request);
            
            // Queue has no in-place sort, so the contents are copied to a list, sorted and then
            // re-enqueued. For example, priorities 1, then 5, then 5 come out as the older 5, the
            // newer 5, then 1.
            var list = _queue.ToList();
            
            list.Sort(Comparer<SpriteGuideRequest>.Create((a, b) => a.CompareTo(b)));
            
            _queue.Clear();
            for (int i = 0; i < list.Count; i++)
            {
                _queue.Enqueue(list[i]);
            }
            
            // The key is recorded only after the request is actually queued, so a rejected
            // duplicate changes nothing.
            _pendingKeys.Add(request.GuideKey);
            return true;
        }

        public SpriteGuideRequest Dequeue()
        {
            if (_queue.Count == 0) return null;
            
            var request = _queue.Dequeue();
            _pendingKeys.Remove(request.GuideKey);
            return request;
        }

        public void Clear()
        {
            _queue.Clear();
            _pendingKeys.Clear();
        }

        public void Remove(int taskId)
        {
            var list = _queue.ToList();

            // Requests whose ExtraParam equals taskId have their keys freed here but remain in the
            // queue.
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].ExtraParam == taskId)
                {
                    _pendingKeys.Remove(list[i].GuideKey);
                }
            }
            
            // Drops requests whose CustomData is a ConfigGuidelinesGenieVO with identify 1 and a
            // first condition whose first value differs from taskId. Their keys are freed so they
            // can be enqueued again. The survivors keep their sorted order when re-enqueued.
            list.RemoveAll(x =>
            {
                bool drop = x.CustomData is ConfigGuidelinesGenieVO vo &&
                                    vo.condition.Count > 0 &&
                                    vo.condition[0][0] != taskId && 
                                    vo.identify == 1;
                if (drop) _pendingKeys.Remove(x.GuideKey);
                return drop;
            });

            _queue.Clear();
            for (int i = 0; i < list.Count; i++)
            {
                _queue.Enqueue(list[i]);
            }
        }
    }
}
