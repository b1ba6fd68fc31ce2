/*
 * Holds a per-key tick counter with its callback, and a per-guide-id trigger count filled from
 * server data.
 */
using System;
using UnityEngine;

namespace ILGame
{
    public class SpriteGuideCounter
    {
        public int Count { get; set; }

        public int MaxCount { get; set; }

        public Action callback;
    }

    public class SpriteGuideInfo
    {
        public int Id { get; set; }
        public int Count { get; set; }
    }
}
