using System;

namespace MainGame
{
    public static class RandomHelper
    {
        private static readonly Random s_random = new Random();

        /// <summary>
        /// A number from min up to, but not including, max.
        /// </summary>
        public static int RandomNumber(int min, int max)
        {
            return s_random.Next(min, max);
        }
    }
}
