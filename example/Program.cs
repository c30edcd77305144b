// What the interop layer does with Module1: reads a native list and vector, calls a slot, and
// releases it all, on native data made in the stand-in heap.
using System;

static unsafe class Program
{
    static void Handler(int a, int b, int c, int d)
    {
        Console.WriteLine($"handler received {a}, {b}, {c}, {d}");
    }

    static void Main()
    {
        std.list_string* list = Native.StringList("alpha", "beta", "größe");
        std.list_string.const_iterator it, end;
        Module1.ListBegin(list, &it);
        Module1.ListEnd(list, &end);
        for (; Module1.IteratorsDiffer(&it, &end); Module1.Increment(&it))
        {
            Console.WriteLine("string: " + Module1.GetString(Module1.Dereference(&it)));
        }

        std.vector_int* vector = Native.IntVector(10, 20, 30);
        Console.WriteLine("ints: " + string.Join(", ", Module1.IntVectorToList(vector)));

        sigc.pointer_functor4 functor;
        functor.function = &Handler;
        sigc.slot4* slot = Module1.ConstructSlot((sigc.slot4*)Module1.@new((uint)sizeof(sigc.slot4)), &functor);
        int a = 1, b = 2, c = 3, d = 4;
        Module1.CallSlotFunctor((sigc.@internal.slot_rep*)*(int*)slot, &a, &b, &c, &d);

        Module1.TidyList(list);
        Module1.DestroyContainer((std.hf*)list);
        Module1.Tidy(vector);
        Module1.DestroyContainer((std.gm*)vector);
        Module1.DestroySlot(slot);
        Module1.delete(list);
        Module1.delete(vector);
        Module1.delete(slot);
    }
}
