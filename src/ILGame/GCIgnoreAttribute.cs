using System;

namespace ILGame
{
    /// <summary>
    /// Marks a field; it carries no behaviour at run time.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class GCIgnoreAttribute : Attribute
    {
    }
}
