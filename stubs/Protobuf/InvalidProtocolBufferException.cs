// Stand-in for Google.Protobuf: InvalidProtocolBufferException, thrown on malformed wire data.
using System.IO;

namespace Google.Protobuf
{
    public class InvalidProtocolBufferException : IOException
    {
        public InvalidProtocolBufferException(string message) : base(message)
        {
        }
    }
}
