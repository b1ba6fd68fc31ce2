// Stand-in for Google.Protobuf: MessageParser<T>, builds a message from its wire bytes.
using System;

namespace Google.Protobuf
{
    public class MessageParser<T> where T : IMessage
    {
        private readonly Func<T> m_factory;

        public MessageParser(Func<T> factory)
        {
            m_factory = factory;
        }

        public T CreateTemplate()
        {
            return m_factory();
        }

        /// <summary>
        /// Unlike Google.Protobuf, data is not checked for null before the stream is built.
        /// </summary>
        public T ParseFrom(byte[] data)
        {
            T message = m_factory();
            message.MergeFrom(new CodedInputStream(data));
            return message;
        }
    }
}
