namespace Zero
{
    /// <summary>
    /// res.json: the version (md5) and size of each resource file.
    /// </summary>
    public class ResVerVO
    {
        public Item[] items;

        public class Item
        {
            public string name;
            public string version;
            public long size;
        }
    }
}
