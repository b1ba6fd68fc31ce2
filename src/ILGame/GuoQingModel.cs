namespace ILGame
{
    /// <summary>
    /// National day parade values. Action 4 is the run the other screens play for a moving model.
    /// </summary>
    public class GuoQingModel
    {
        public const int ANIM_TYPE_RUN = 4;
    }
}
