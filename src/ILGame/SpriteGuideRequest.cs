/*
 * A guide request that cannot change after construction. CompareTo orders requests so that higher
 * Priority comes first. For equal Priority, the earlier CreateTime comes first; that time is read
 * from the local clock in the constructor.
 */
using System;

namespace ILGame
{
    public class SpriteGuideRequest
    {
        public int Priority { get; }
        public int GuideKey { get; }
        public int ExtraParam { get; }
        public object CustomData { get; }
        public DateTime CreateTime { get; }
        
        public SpriteGuideRequest(int priority, int guideKey,
            object data = null, int extraParam = 0)
        {
            Priority = priority;
            GuideKey = guideKey;
            CustomData = data;
            CreateTime = DateTime.Now;
            ExtraParam = extraParam;
        }

        public int CompareTo(SpriteGuideRequest other)
        {
            // Comparing other against this reverses the order. For example, this priority 5 and
            // other priority 3 give 3.CompareTo(5), a negative value, so this request sorts first.
            var o = other.Priority.CompareTo(this.Priority);
            if(o==0)
            {
                return this.CreateTime.CompareTo(other.CreateTime);
            }
            return o;
        }
    }
}
