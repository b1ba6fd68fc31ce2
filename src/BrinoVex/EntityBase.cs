namespace BrinoVex
{
    /// <summary>
    /// An entity of the entity/component frame (see MasterEntity).
    /// </summary>
    public abstract class EntityBase
    {
        public virtual void Awake(object initData)
        {
        }

        public virtual void OnDestroy()
        {
        }
    }
}
