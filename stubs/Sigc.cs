// Stand-in for the signal library sigc. A slot is +0 a pointer to its rep, +4 the blocked flag; a
// rep is a 24-byte header (unused here) followed by the functor, one function pointer to a static
// method. A signal's impl pointer at +4 leads to a block whose word 0 is its reference count.
internal static partial class Module1
{
    internal static unsafe void ConstructSlot(sigc.slot4_base* e, sigc.pointer_functor4* func)
    {
        sigc.@internal.typed_slot_rep4* rep = (sigc.@internal.typed_slot_rep4*)@new((uint)sizeof(sigc.@internal.typed_slot_rep4));
        rep->functor = *func;
        *(int*)e = (int)rep;
        *(int*)((nint)e + 4) = 0;
    }

    internal static unsafe void ConstructSlot(sigc.slot0_base* e, sigc.pointer_functor0* func)
    {
        sigc.@internal.typed_slot_rep0* rep = (sigc.@internal.typed_slot_rep0*)@new((uint)sizeof(sigc.@internal.typed_slot_rep0));
        rep->functor = *func;
        *(int*)e = (int)rep;
        *(int*)((nint)e + 4) = 0;
    }

    internal static unsafe void CallFunctor(sigc.pointer_functor4* e, int* a1, int* a2, int* a3, int* a4)
    {
        e->function(*a1, *a2, *a3, *a4);
    }

    internal static unsafe void CallFunctor(sigc.pointer_functor0* e)
    {
        e->function();
    }

    internal static unsafe void DestroySlot(sigc.slot_base* e)
    {
        delete((void*)*(int*)e);
        *(int*)e = 0;
    }

    /// <summary>
    /// Both rep types are the header and one function pointer, so one copy serves both.
    /// </summary>
    internal static unsafe void CopySlot(sigc.slot_base* e, sigc.slot_base* src)
    {
        int rep = *(int*)src;
        if (rep != 0)
        {
            sigc.@internal.typed_slot_rep4* copy = (sigc.@internal.typed_slot_rep4*)@new((uint)sizeof(sigc.@internal.typed_slot_rep4));
            *copy = *(sigc.@internal.typed_slot_rep4*)rep;
            rep = (int)copy;
        }
        *(int*)e = rep;
        *(int*)((nint)e + 4) = *(int*)((nint)src + 4);
    }

    internal static unsafe void AssignSlot(sigc.slot_base* e, sigc.slot_base* src)
    {
        if (e != src)
        {
            DestroySlot(e);
            CopySlot(e, src);
        }
    }

    internal static unsafe void DestroySignal(sigc.signal_base* e)
    {
        int impl = *(int*)((nint)e + 4);
        if (impl != 0 && --*(int*)impl == 0)
        {
            delete((void*)impl);
        }
    }
}
