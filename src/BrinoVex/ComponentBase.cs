namespace BrinoVex
{
    /// <summary>
    /// A component of an entity; MasterEntity runs its FixedUpdate until it is disposed.
    /// </summary>
    public abstract class ComponentBase
    {
        public bool IsDisposed;
        public bool Disable;

        /// <summary>
        /// The entity that owns this component.
        /// </summary>
        public EntityBase Entity;

        public virtual void Setup(object data)
        {
        }

        public virtual void FixedUpdate()
        {
        }

        public T GetEntity<T>() where T : EntityBase
        {
            return Entity as T;
        }
    }
}
