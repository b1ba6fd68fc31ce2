namespace BrinoVex
{
    /// <summary>
    /// A logic run by LogicManager each frame; times are in milliseconds.
    /// </summary>
    public interface ILogic
    {
        void OnUpdate(int ms);
        void OnLateUpdate(int ms);
        void OnFixedUpdate(int ms);
    }
}
