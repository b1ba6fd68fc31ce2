// Stand-in for Google.Protobuf.Collections: RepeatedField<T>, a list that reads and writes itself as a repeated field.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Google.Protobuf.Collections
{
    /// <summary>
    /// A list that reads and writes itself as a repeated protobuf field, packed into one
    /// length-prefixed run when the codec says so, and backed here by a List&lt;T&gt;. Unlike the
    /// real RepeatedField, it implements only IList&lt;T&gt;, so it has no element-wise Equals and
    /// no Clone.
    /// </summary>
    public sealed class RepeatedField<T> : IList<T>
    {
        private readonly List<T> m_list = new List<T>();

        /// <summary>
        /// Reads the field whose tag was read last: a packed run when that tag is length-delimited
        /// and the elements are scalars, else one element.
        /// </summary>
        public void AddEntriesFrom(CodedInputStream input, FieldCodec<T> codec)
        {
            if (codec.Packable && WireFormat.GetTagWireType(input.LastTag) == WireFormat.WireType.LengthDelimited)
            {
                int oldLimit = input.PushLimit(input.ReadLength());
                while (!input.IsAtEnd)
                {
                    m_list.Add(codec.ValueReader(input));
                }
                input.PopLimit(oldLimit);
            }
            else
            {
                m_list.Add(codec.ValueReader(input));
            }
        }

        public int CalculateSize(FieldCodec<T> codec)
        {
            if (m_list.Count == 0)
            {
                return 0;
            }
            int tagSize = CodedOutputStream.ComputeTagSize(codec.Tag);
            int dataSize = 0;
            foreach (T v in m_list)
            {
                dataSize += codec.ValueSizeCalculator(v);
            }
            if (codec.IsPacked)
            {
                return tagSize + CodedOutputStream.ComputeLengthSize(dataSize) + dataSize;
            }
            return tagSize * m_list.Count + dataSize;
        }

        public void WriteTo(CodedOutputStream output, FieldCodec<T> codec)
        {
            if (m_list.Count == 0)
            {
                return;
            }
            if (codec.IsPacked)
            {
                int dataSize = 0;
                foreach (T v in m_list)
                {
                    dataSize += codec.ValueSizeCalculator(v);
                }
                output.WriteTag(codec.Tag);
                output.WriteLength(dataSize);
                foreach (T v in m_list)
                {
                    codec.ValueWriter(output, v);
                }
                return;
            }
            foreach (T v in m_list)
            {
                output.WriteTag(codec.Tag);
                codec.ValueWriter(output, v);
            }
        }

        public void Add(T item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            m_list.Add(item);
        }

        public void AddRange(IEnumerable<T> values)
        {
            foreach (T item in values)
            {
                Add(item);
            }
        }

        public T this[int index]
        {
            get { return m_list[index]; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                m_list[index] = value;
            }
        }

        public int Count { get { return m_list.Count; } }
        public bool IsReadOnly { get { return false; } }
        public void Clear() { m_list.Clear(); }
        public bool Contains(T item) { return m_list.Contains(item); }
        public void CopyTo(T[] array, int arrayIndex) { m_list.CopyTo(array, arrayIndex); }
        public int IndexOf(T item) { return m_list.IndexOf(item); }
        /// <summary>
        /// Insert takes null without a check in this stub, unlike Google.Protobuf, where Insert
        /// throws ArgumentNullException just as Add does.
        /// </summary>
        public void Insert(int index, T item) { m_list.Insert(index, item); }
        public bool Remove(T item) { return m_list.Remove(item); }
        public void RemoveAt(int index) { m_list.RemoveAt(index); }
        public IEnumerator<T> GetEnumerator() { return m_list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
