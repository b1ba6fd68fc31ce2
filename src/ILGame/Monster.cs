/*
 * Scene thing whose constructor sets type code 3 and clears mYouself.
 */
using GameStone;
using BrinoVex;

namespace ILGame {
internal class Monster : Thing
{
    public Monster()
    {
        mType = 3;
        mYouself = false;
    }
}
}
