namespace ILGame
{
    /// <summary>
    /// First field of a chat link href; a voice link is written with ClickLinkType.VOICE.
    /// </summary>
    public enum MixUrlType
    {
        MIX_A_AUDIO = 7,
    }
}
