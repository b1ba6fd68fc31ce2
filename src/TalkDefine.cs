/// <summary>
/// Four internal enums for talk display: background motion, speaker side, talk effect and talk
/// type, each starting at 0.
/// </summary>
internal enum EBackgroundEffect
{
    Nomal = 0,
    ToBig = 1,
    ToSmall = 2,
    ToRight = 3,
    ToLeft = 4,
    ToBottom = 5,
    ToTop = 6,
}

internal enum ELeftOrRight
{
    None = 0,
    Left = 1,
    Right = 2,
}

internal enum ETalkEffect
{
    None = 0,
    Waiting = 1,
    Talking = 2,
    MoveInBoard = 3,
    FadeIn = 4,
}

internal enum ETalkType
{
    None = 0,
    DialogTalk = 1,
    DialogTips = 2,
    DialogBg = 3,
}
