/*
 * Holds a scene object's type code, id, cell position and BaseData record, and keeps the position
 * and record in step. setData adopts a record, and setPosition and updateLuaPosition write
 * coordinates to both places; updateLuaPosition also reports them to ThingMgr. dispose drops the
 * record and id.
 */
using UnityEngine;

namespace ILGame 
{
    // 暂时是客户端自己用的结构，由于需要集成新的程序框架
    internal class TData
    {
        /// <summary>
        /// A null record is stored but leaves mId and mPosition unchanged; otherwise mId becomes
        /// roleId and setPosition writes the same x and y back into the record.
        /// </summary>
        public virtual void setData(BaseData data)
        {
            mData = data;
            if (mData!=null) {
                mId = mData.roleId;
                setPosition(mData.x, mData.y);
            }
        }

        // 获得对象id
        public int getId()
        {
            // Reads roleId from the record, not mId, so it returns 0 whenever no record is held,
            // even if mId was set.
            if (mData!=null) {
                return mData.roleId;
            }
            return 0;
        }

        // 各种属性
        public string getName()
        {
            if(mData!=null)
            {
                return mData.roleName;
            }
            return "";
        }

        public int mType { get; set; }

        public int mId { get; set; }

        public void setName(string name)
        {
            if (mData!=null) {
                mData.roleName = name;
            }
        }
        // 场景对象坐标
        public Vector3Int mPosition;

        public Vector3Int Position
        {
            get
            {
                return mPosition;
            }
            set
            {
                mPosition = value;
            }
        }

        // 放置在游戏性格的其他元数据，这个类型需要转型，不同的类型，转型成不同的类型
        public BaseData mData;

        public virtual void updateLuaPosition(int x, int y, int dir)
        {
            // mPosition is changed field by field because Vector3Int is a struct; assigning
            // through the Position getter would only change a copy.
            mPosition.x = x;
            mPosition.y = y;
            // 回写luaBaseData
            if (mData!=null) {
                mData.x = x;
                mData.y = y;
                // A dir of -1 keeps the stored direction, but the report built below still carries
                // -1.
                if(dir != -1)
                    mData.dir = dir;
            }
            // The report to ThingMgr holds only mId, x, y and dir, and is sent even when mData is
            // null.
            BaseData baseData = new BaseData();
            baseData.roleId = mId;
            baseData.x = x;
            baseData.y = y;
            baseData.dir = dir;
            BrinoVex.HotSingleton<ThingMgr>.Ins.updatePlayerDropPetDir(baseData);
        }

        public virtual void setPosition(int x, int y)
        {
            mPosition.x = x;
            mPosition.y = y;
            // 回写luaBaseData
            if (mData!=null) {
                mData.x = x;
                mData.y = y;

            }
        }

        public TData()
        {
            mType = 0;
            mId = 0;
        }

        /// <summary>
        /// 不要创建一个显示实体对象，走到这里就可以回收了
        /// </summary>
        public void dispose()
        { 
            // mType and mPosition are kept; only the record and id are cleared.
            mData = null;
            mId = 0;
        }

    }
}
