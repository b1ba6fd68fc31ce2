// Stand-in for Google.Protobuf: IMessage, the non-generic message shape that the ProtoVO classes implement.
namespace Google.Protobuf
{
    public interface IMessage
    {
        void MergeFrom(CodedInputStream input);
        void WriteTo(CodedOutputStream output);
        int CalculateSize();
    }
}
