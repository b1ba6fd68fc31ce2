/*
 * Player scene thing: its constructor sets type code 2 and clears mYouself.
 */
using GameStone;
using BrinoVex;

namespace ILGame 
{
    internal class Player : Thing
    {
        /// <summary>
        /// 构造玩家对象
        /// </summary>
        public Player()
        {
            mType = 2;
            mYouself = false;
        }
    }
}
