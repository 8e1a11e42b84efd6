using Base.Net;
using Xunit;

namespace Tests
{
    public class NetTests
    {
        [Fact]
        public void LengthFieldsAreBigEndianAndReadBack()
        {
            byte[] frame = new byte[6];
            ByteUtil.Number2Bytes(0x1234, frame, 0, 2);
            ByteUtil.UShort2Bytes(0xABCD, frame, 2);
            Assert.Equal(new byte[] { 0x12, 0x34, 0xAB, 0xCD, 0, 0 }, frame);
            Assert.Equal(0x1234, ByteUtil.Byte2Int(new byte[] { frame[0], frame[1] }));
            Assert.Equal((ushort)0xABCD, ByteUtil.Bytes2UShort(new byte[] { frame[2], frame[3] }));
            Assert.Equal(new byte[] { 0, 1, 0 }, ByteUtil.Number2Bytes(256, 3));
        }
    }
}
