using System.IO;
using Xunit;

public class XorStreamTests
{
    [Fact]
    public void MasksByPositionAndRestoresOnRead()
    {
        var plain = new byte[] { 0x00, 0xFF, 0x41 };
        var written = (byte[])plain.Clone();
        var baseStream = new MemoryStream();
        new XorStream(baseStream, 0x112).Write(written, 0, 3);

        // Write leaves the caller's buffer unmasked.
        Assert.Equal(plain, written);
        // With key 0x112, even positions are masked with 0x12 and odd ones with 0x13.
        Assert.Equal(new byte[] { 0x12, 0xFF ^ 0x13, 0x41 ^ 0x12 }, baseStream.ToArray());

        baseStream.Position = 0;
        var reader = new XorStream(baseStream, 0x112);
        var read = new byte[3];
        Assert.Equal(3, reader.Read(read, 0, 3));
        Assert.Equal(plain, read);
        Assert.Equal(0, reader.Read(read, 0, 3));
    }
}
