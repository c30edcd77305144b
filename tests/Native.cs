// Test helper: makes native data in the stand-in heap, in the layouts that stubs/ describe.
using System.Runtime.InteropServices;
using System.Text;

internal static unsafe class Native
{
    internal static void SetString(std.bf* s, string text)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(text);
        byte* data = (byte*)Module1.@new((uint)bytes.Length + 1u);
        Marshal.Copy(bytes, 0, (nint)data, bytes.Length);
        *(int*)s = (int)data;
        *(int*)((nint)s + 4) = bytes.Length;
    }

    internal static std.bf* String(string text)
    {
        std.bf* result = (std.bf*)Module1.@new(28u);
        SetString(result, text);
        return result;
    }
}
