// Stand-in for the native heap (the C++ runtime's operator new and operator delete).
// Module1 keeps every pointer in a 4-byte int word, so all native memory must lie below 2 GiB:
// one region is reserved with libc mmap at a low address and handed out from its start, 16-byte
// aligned and zero-filled. Freed blocks are not reused; freeing a block that is not live throws.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal static partial class Module1
{
    const nuint HeapSize = 64 << 20;
    static readonly object heapLock = new object();
    static readonly HashSet<nint> liveBlocks = new HashSet<nint>();
    static nint heapBase;
    static nint heapNext;

    [DllImport("libc")]
    static extern unsafe void* mmap(void* addr, nuint length, int prot, int flags, int fd, nint offset);

    internal static unsafe void* @new(uint size)
    {
        lock (heapLock)
        {
            if (heapBase == 0)
            {
                // PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS: the same on x86-64 and Arm64.
                nint region = (nint)mmap((void*)0x10000000, HeapSize, 0x3, 0x22, -1, 0);
                if (region == -1 || (nuint)region + HeapSize > 0x80000000u)
                {
                    throw new OutOfMemoryException("no native heap below 2 GiB");
                }
                heapBase = heapNext = region;
            }
            nint result = heapNext;
            if ((nuint)(result - heapBase) + size > HeapSize)
            {
                throw new OutOfMemoryException("native heap exhausted");
            }
            heapNext = result + (nint)((Math.Max(size, 1u) + 15u) & ~15u);
            liveBlocks.Add(result);
            return (void*)result;
        }
    }

    internal static unsafe void delete(void* p)
    {
        if (p == null)
        {
            return;
        }
        lock (heapLock)
        {
            if (!liveBlocks.Remove((nint)p))
            {
                throw new InvalidOperationException("delete of a block that is not live");
            }
        }
    }
}
