using FairyGUI;
using UnityEngine;

namespace GameStone
{
    /// <summary>
    /// A character standing on the map or in a battle: its grid place, facing and action, and the
    /// name plate and head marks above it. Drawing, colours and effects are not done here.
    /// </summary>
    public class ThingObj : ThingBase
    {
        public long uId;
        public int thingType;
        public float topOffset;
        public GObject thingUI;
        /// <summary>The name plate above the thing (name, title, server, family boss bar).</summary>
        public GComponent nameLable = UIPackage.CreateObject("UI_Common", "Lb_Name").asCom;
        /// <summary>The mark above the head (team leader, trade); its "contrullor" picks the mark.</summary>
        public GComponent headStatueComponent = HeadStatue();
        public GComponent mheadStatueComponent;
        /// <summary>The title shown above the name (an image or a text on a background).</summary>
        public GComponent titleHeadStatueComponent = UIPackage.CreateObject("UI_Components", "TitleHead").asCom;
        public ThingAnimator animator = new ThingAnimator();
        public SyncModule syncModule = new SyncModule();

        private int m_direction;
        private int m_animationType;
        private uint m_aniId;

        public long UniqueId { get { return uId; } }

        public uint animationDataId { get { return m_aniId; } }

        public SpriteRenderer spriteRenderer { get { return animator.spriteRenderer; } }

        static GComponent HeadStatue()
        {
            var com = new GComponent();
            com.AddController(new Controller("contrullor", new[] { "0", "1" }));
            return com;
        }

        public void InitAnimation(uint aniId)
        {
            m_aniId = aniId;
        }

        /// <summary>
        /// Puts the thing on grid cell (x, y), its transform on the cell's corner.
        /// </summary>
        public void SetPosWithLocationXY(int x, int y)
        {
            pox = x;
            poy = y;
            Vector2 pos = XSingleton<SceneMgr>.Singleton.MapLayer.GetTileDrawPos(x, y);
            transform.localPosition = new Vector3(pos.x, pos.y, transform.localPosition.z);
        }

        public void setPosWithLocation(int x, int y)
        {
            SetPosWithLocationXY(x, y);
        }

        public void SyncMovement(int x, int y, SyncType syncType)
        {
            SetPosWithLocationXY(x, y);
        }

        public void ResetMovement()
        {
        }

        public void setPlayerPosionZ(float z)
        {
            Vector3 pos = transform.localPosition;
            transform.localPosition = new Vector3(pos.x, pos.y, z);
        }

        public void SetPlayerPosZ(float z)
        {
            setPlayerPosionZ(z);
        }

        public Direction direction { get { return (Direction)m_direction; } }

        public int getDirection()
        {
            return m_direction;
        }

        public int getAnimationType()
        {
            return m_animationType;
        }

        /// <summary>
        /// A negative action or direction keeps the current one.
        /// </summary>
        public void ChangeActionDirection(int action, int dir)
        {
            if (action >= 0)
            {
                m_animationType = action;
            }
            if (dir >= 0)
            {
                m_direction = dir;
            }
        }

        /// <summary>
        /// Turns the model one facing clockwise.
        /// </summary>
        public void Rotate()
        {
            m_direction = (m_direction + 1) % 8;
        }

        public void SetBreathLight(bool state)
        {
        }

        public void SetBreathLinghtColor(Color color)
        {
        }

        public void SetWalkAni()
        {
        }

        public GameObject CreatChatBubble(string text)
        {
            GameObject bubble = new GameObject("ChatBubble");
            bubble.transform.SetParent(transform);
            return bubble;
        }

        public void showVSStatue()
        {
        }

        public void showVSWatchState()
        {
        }

        public void showTeamStatue()
        {
        }

        public void showBuyStatue()
        {
        }

        public void hideNameLabel()
        {
            if (nameLable != null)
            {
                nameLable.visible = false;
            }
        }

        public void hideHeadStatue()
        {
            if (headStatueComponent != null)
            {
                headStatueComponent.visible = false;
            }
        }

        public void hideTitleHeadStatue()
        {
            if (titleHeadStatueComponent != null)
            {
                titleHeadStatueComponent.visible = false;
            }
        }

        public void hidehaemalObj()
        {
        }

        public void setSellModelColor(bool state = true)
        {
        }

        public void setFightColor(bool state)
        {
        }

        public void CreationEffect(uint effectId)
        {
        }

        public void RemoveEffect()
        {
        }
    }
}
