// Stand-in for Beebyte.Obfuscator (a build-time obfuscator; not on this machine): the attribute that keeps a name unobfuscated.
using System;

namespace Beebyte.Obfuscator
{
    [AttributeUsage(AttributeTargets.All)]
    public class SkipAttribute : Attribute
    {
    }
}
