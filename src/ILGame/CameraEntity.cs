/*
 * Wraps a camera whose Transform sits two levels below a root Transform, then fits that root with
 * a main camera module plus follow, look-at and vertical-follow modules that all share it. The
 * entity's Awake must run before the component's Setup, because Setup reads the three Transforms
 * stored by Awake.
 */
using Zero;
using BrinoVex;

namespace ILGame
{
    public class CameraEntity : EntityBase
    {
        public UnityEngine.Transform CameraRoot { get; private set; }
        
        public UnityEngine.Transform CameraContainer { get; private set; }

        public UnityEngine.Transform CameraTransform { get; private set; }
        
        /// <summary>
        /// initData must be the camera Transform and must have a parent and a grandparent; if it is
        /// not a Transform, the as-cast gives null and reading parent throws.
        /// </summary>
        public override void Awake(object initData)
        {
            base.Awake(initData);
            CameraTransform = initData as UnityEngine.Transform;
            CameraContainer = CameraTransform.parent;
            CameraRoot = CameraContainer.parent;
        }
    }
    
    public class ModularCameraComponent : EntityComponent<CameraEntity>
    {
        public override void Setup(object _cameraPivot)
        {
            var cameraEntity = OwnerEntity;
            
            // The main module is added first because each later module is given a reference to it;
            // all four modules sit on the root GameObject.
            var main = cameraEntity.CameraRoot.gameObject.AddComponent<CameraModules.Camera_Main>();

            main.follower    = (UnityEngine.Transform)_cameraPivot;
            main.container   = cameraEntity.CameraContainer;
            main.realCamera  = cameraEntity.CameraTransform;

            var follow = cameraEntity.CameraRoot.gameObject.AddComponent<CameraModules.Camera_Follow>();
            
            follow.main = main;
            follow.responsiveness = 2f;
            
            var lookAt = cameraEntity.CameraRoot.gameObject.AddComponent<CameraModules.Camera_LookAt>();
            
            lookAt.main = main;
            lookAt.offset = new UnityEngine.Vector3(0f, 4f, 0f);
            lookAt.easiness = 1f;
            lookAt.fast = false;
            
            var followY = cameraEntity.CameraRoot.gameObject.AddComponent<CameraModules.Camera_FollowY>();
            
            followY.main = main;
            followY.y_relax = 0.5f;
            
        }
    }
}
