// Stand-in for Google.Protobuf: MessageExtensions, ToByteArray, a whole message as bytes.
namespace Google.Protobuf
{
    public static class MessageExtensions
    {
        public static byte[] ToByteArray(this IMessage message)
        {
            byte[] result = new byte[message.CalculateSize()];
            CodedOutputStream output = new CodedOutputStream(result);
            message.WriteTo(output);
            output.CheckNoSpaceLeft();
            return result;
        }
    }
}
