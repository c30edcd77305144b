// Stand-in for boost's shared counts. A count word is 0 or the address of a count block: the use
// count at +0, the weak count at +4 (all uses together hold one weak count), the owned object at +8.
internal static partial class Module1
{
    internal static unsafe void AddSharedRef(int count)
    {
        ++*(int*)count;
    }

    internal static unsafe void AddWeakRef(int count)
    {
        ++*(int*)((nint)count + 4);
    }

    internal static unsafe void ReleaseSharedRef(int count)
    {
        if (--*(int*)count == 0)
        {
            delete((void*)*(int*)((nint)count + 8));
            if (--*(int*)((nint)count + 4) == 0)
            {
                delete((void*)count);
            }
        }
    }

    internal static unsafe void DestroySharedPtr(boost.shared_ptr_Recordset* e)
    {
        ReleaseSharedCount((boost.detail.shared_count*)((nint)e + 4));
    }
}
