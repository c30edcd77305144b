/*
 * Checks that slots and functors built around static handlers forward their arguments, and that
 * slot copy, assignment and destruction manage the slot's rep block. The handlers can't capture
 * state, so they record into the static fields received and pings, which the tests overwrite or
 * reset before asserting. A slot's word 0 is its rep pointer; Call reads it and passes each
 * argument by address.
 */
using Xunit;

public unsafe class SlotTests
{
    static int[] received;
    static int pings;

    static void Handler(int a, int b, int c, int d) => received = new[] { a, b, c, d };

    static void Ping() => pings++;

    static sigc.slot4* NewSlot()
    {
        sigc.pointer_functor4 functor;
        functor.function = &Handler;
        return Module1.ConstructSlot((sigc.slot4*)Module1.@new((uint)sizeof(sigc.slot4)), &functor);
    }

    static void Call(void* slot, int a, int b, int c, int d)
    {
        Module1.CallSlotFunctor((sigc.@internal.slot_rep*)*(int*)slot, &a, &b, &c, &d);
    }

    [Fact]
    public void SlotsCallTheirHandlers()
    {
        sigc.slot4* slot = NewSlot();
        Call(slot, 1, 2, 3, 4);
        Assert.Equal(new[] { 1, 2, 3, 4 }, received);

        sigc.pointer_functor4 functor;
        functor.function = &Handler;
        int a = 5, b = 6, c = 7, d = 8;
        Module1.CallFunctor((sigc.adaptor_functor4*)(&functor), &a, &b, &c, &d);
        Assert.Equal(new[] { 5, 6, 7, 8 }, received);

        sigc.pointer_functor0 ping;
        ping.function = &Ping;
        sigc.slot0* noArgs = Module1.ConstructSlot((sigc.slot0*)Module1.@new((uint)sizeof(sigc.slot0)), &ping);
        pings = 0;
        Module1.CallSlotFunctor((sigc.@internal.slot_rep*)*(int*)noArgs);
        Module1.CallFunctor((sigc.adaptor_functor0*)(&ping));
        sigc.@internal.dc visit;
        sigc.@internal.dd visitAll;
        // Visiting the functors calls no handler: pings stays 2 and received keeps the last
        // arguments.
        Module1.VisitEach(&visit, (sigc.adaptor_functor4*)(&functor));
        Module1.VisitEach(&visitAll, (sigc.adaptor_functor4*)(&functor));
        Module1.VisitEach(&visit, (sigc.adaptor_functor0*)(&ping));
        Module1.VisitEach(&visitAll, (sigc.adaptor_functor0*)(&ping));
        Assert.Equal(2, pings);
        Assert.Equal(new[] { 5, 6, 7, 8 }, received);


        void* rep = (void*)*(int*)slot;
        Module1.DestroySlot(slot);
        Module1.DestroySlot(noArgs);
        // Destroying clears the slot's rep pointer and frees the rep block that was read out
        // beforehand.
        Assert.Equal(0, *(int*)slot);
        Assert.True(Native.Freed(rep));

        nint impl = (nint)Module1.@new(4u);
        *(int*)impl = 2;
        sigc.ed* signal = (sigc.ed*)Module1.@new((uint)sizeof(sigc.ed));
        *(int*)((nint)signal + 4) = (int)impl;
        Module1.DestroySignal(signal);
        Assert.Equal(1, *(int*)impl);
        Module1.DestroySignal((sigc.ee*)signal);
        Assert.True(Native.Freed((void*)impl));
    }

    [Fact]
    public void CopiedAndAssignedSlotsOutliveTheOriginal()
    {
        sigc.slot4* original = NewSlot();
        sigc.fx* copy = Module1.CopySlot((sigc.fx*)Module1.@new((uint)sizeof(sigc.fx)), (sigc.fx*)original);
        sigc.pointer_functor0 ping;
        ping.function = &Ping;
        sigc.slot0* assigned = Module1.ConstructSlot((sigc.slot0*)Module1.@new((uint)sizeof(sigc.slot0)), &ping);
        void* oldRep = (void*)*(int*)assigned;
        // Assignment releases the previous rep of assigned; afterwards copy and assigned still
        // reach Handler once original is destroyed, so neither depends on original's lifetime.
        Module1.AssignSlot(assigned, (sigc.slot0*)original);
        Module1.DestroySlot(original);

        Assert.True(Native.Freed(oldRep));
        Call(copy, 9, 8, 7, 6);
        Assert.Equal(new[] { 9, 8, 7, 6 }, received);
        Call(assigned, 4, 3, 2, 1);
        Assert.Equal(new[] { 4, 3, 2, 1 }, received);
    }
}
