// Stand-in for UnityEngine.BoundsInt (Unity isn't on this machine): an integer box, max edge excluded.
namespace UnityEngine
{
    /// <summary>
    /// An integer box held as a position and a size, with the max edge computed as position plus
    /// size and left out by Contains.
    /// </summary>
    public struct BoundsInt
    {
        private Vector3Int m_Position;
        private Vector3Int m_Size;

        public BoundsInt(int xMin, int yMin, int zMin, int sizeX, int sizeY, int sizeZ)
        {
            m_Position = new Vector3Int(xMin, yMin, zMin);
            m_Size = new Vector3Int(sizeX, sizeY, sizeZ);
        }
        public BoundsInt(Vector3Int position, Vector3Int size) { m_Position = position; m_Size = size; }

        public Vector3Int position { get => m_Position; set => m_Position = value; }
        public Vector3Int size { get => m_Size; set => m_Size = value; }
        public int x { get => m_Position.x; set => m_Position.x = value; }
        public int y { get => m_Position.y; set => m_Position.y = value; }
        public int z { get => m_Position.z; set => m_Position.z = value; }
        public int xMin => m_Position.x;
        public int yMin => m_Position.y;
        public int zMin => m_Position.z;
        public int xMax => m_Position.x + m_Size.x;
        public int yMax => m_Position.y + m_Size.y;
        public int zMax => m_Position.z + m_Size.z;
        public Vector3Int min => m_Position;
        public Vector3Int max => m_Position + m_Size;
        public Vector3 center => new Vector3(x + m_Size.x / 2f, y + m_Size.y / 2f, z + m_Size.z / 2f);

        public bool Contains(Vector3Int p) => p.x >= xMin && p.y >= yMin && p.z >= zMin && p.x < xMax && p.y < yMax && p.z < zMax;

        public override string ToString() => $"Position: {m_Position}, Size: {m_Size}";
    }
}
