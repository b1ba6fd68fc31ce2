using System;

namespace QL
{
    /// <summary>
    /// Marks a config row class for the hot-update tooling; it carries no behaviour at run time.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class HotFixAttribute : Attribute
    {
        public HotFixAttribute(bool arg0, bool arg1)
        {
        }
    }
}
