/*
 * Writes generated ProtoVO messages to bytes and parses them back. The first test checks that
 * zero, negative, non-ASCII, repeated and nested values survive, and that presence flags tell a
 * zero that was set from a field that never was. The second parses one message's bytes with
 * another message's parser, so a field whose wire type the reader does not expect has to be
 * skipped.
 */
using Google.Protobuf;
using ProtoVO;
using Xunit;

namespace Game.Tests
{
    public class ProtoTests
    {
        private static byte[] Write(IMessage message)
        {
            // The buffer is sized exactly by CalculateSize, and CheckNoSpaceLeft throws if WriteTo
            // left bytes unwritten, so any mismatch between size and write fails the test.
            byte[] bytes = new byte[message.CalculateSize()];
            CodedOutputStream output = new CodedOutputStream(bytes);
            message.WriteTo(output);
            output.CheckNoSpaceLeft();
            return bytes;
        }

        [Fact]
        public void RoundTripKeepsZeroScalarStringRepeatedAndNestedFields()
        {
            EquipItemInfo sent = new EquipItemInfo();
            // Index is set to its default value on purpose: IndexFlag_ must still come back true,
            // while Id, never set, must come back with IdFlag_ false.
            sent.Index = 0;
            sent.Name = "Dragon scale ☆";
            sent.RestTime = -7;
            sent.Magics.Add(new KeyValueMap { AttrKey = 3, AttrValue = 300 });
            sent.Magics.Add(new KeyValueMap { AttrKey = 4, AttrValue = 0 });
            sent.MythologyTrainProgress.Add(1);
            // 150 needs two varint bytes and -2 is negative, so the repeated field is tested past
            // the one-byte case.
            sent.MythologyTrainProgress.Add(150);
            sent.MythologyTrainProgress.Add(-2);
            // 70000 needs three varint bytes inside the nested message.
            sent.CampAttr = new KeyValueMap { AttrKey = 9, AttrValue = 70000 };

            EquipItemInfo got = EquipItemInfo.Parser.ParseFrom(Write(sent));

            Assert.True(got.IndexFlag_);
            Assert.Equal(0, got.Index);
            Assert.False(got.IdFlag_);
            Assert.Equal("Dragon scale ☆", got.Name);
            Assert.Equal(-7, got.RestTime);
            Assert.Equal(2, got.Magics.Count);
            Assert.Equal(3, got.Magics[0].AttrKey);
            Assert.Equal(300, got.Magics[0].AttrValue);
            Assert.True(got.Magics[1].AttrValueFlag_);
            Assert.Equal(0, got.Magics[1].AttrValue);
            Assert.Equal(new[] { 1, 150, -2 }, got.MythologyTrainProgress);
            Assert.Equal(9, got.CampAttr.AttrKey);
            Assert.Equal(70000, got.CampAttr.AttrValue);
        }

        [Fact]
        public void SkipLastFieldStepsOverAFieldTheReaderLacks()
        {
            // PBTalentAllocationScheme: 1 Id, 2 Name, 3 TalentsScheme (a message), 4 Vit.
            // PBElementScheme has 1 Id, 2 Name and 4 Water, but field 3 only as a varint.
            PBTalentAllocationScheme sent = new PBTalentAllocationScheme();
            sent.Id = 1234;
            sent.Name = "plan";
            sent.TalentsScheme = new PBTalentsScheme { SchemeId = 2, Vit = 300 };
            // Field 4 on both messages, so 12 must come back as Water after the reader skips field
            // 3.
            sent.Vit = 12;

            // Field 3 arrives length-delimited, but this parser knows field 3 only as a varint, so
            // it has to step over those bytes for fields 1, 2 and 4 to line up.
            PBElementScheme got = PBElementScheme.Parser.ParseFrom(Write(sent));

            Assert.Equal(1234, got.Id);
            Assert.Equal("plan", got.Name);
            Assert.False(got.EarthFlag_);
            Assert.Equal(12, got.Water);
        }
    }
}
