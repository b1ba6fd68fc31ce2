/*
 * Ties a component to an entity of type TEntity and exposes that entity already cast via
 * GetEntity.
 */
using ILGame;

namespace BrinoVex
{
    /// <summary>
    /// 实体组件
    /// </summary>
    public class EntityComponent<TEntity> : ComponentBase where TEntity : EntityBase
    {
        public TEntity OwnerEntity { get { return GetEntity<TEntity>(); } }
    }
}
