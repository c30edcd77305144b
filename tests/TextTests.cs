using Xunit;

public unsafe class TextTests
{
    [Fact]
    public void NativeTextReadsBackWithWindowsLineEnds()
    {
        std.bf* text = Native.String("line1\nline2");

        Assert.Equal("line1\r\nline2", Module1.GetString(text));
        Assert.Equal("line1\nline2", Module1.CppStringToNative(text));
    }
}
