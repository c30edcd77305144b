using System;
using System.Collections.Generic;
using Xunit;

public unsafe class ContainerTests
{
    [Fact]
    public void IntVectorBecomesList()
    {
        // Both the order and the negative value must survive the conversion to a managed list.
        Assert.Equal(new[] { 3, -1, 7 }, Module1.IntVectorToList(Native.IntVector(3, -1, 7)));
    }

    [Fact]
    public void StringVectorIsWalkedAndFreed()
    {
        std.vector_string* vector = Native.StringVector("alpha", "größe", "gamma");
        std.vector_string_const_iterator it, first, end;
        Module1.VectorBegin(vector, &it);
        Module1.VectorBegin(vector, &first);
        Module1.VectorEnd(vector, &end);
        List<string> read = new List<string>();
        // The loop stops when IteratorsDiffer reports that the walking iterator has reached end;
        // end itself is never dereferenced.
        for (; Module1.IteratorsDiffer(&it, &end); Module1.Increment(&it))
        {
            read.Add(Module1.GetString(Module1.Dereference(&it)));
        }

        Assert.Equal(new[] { "alpha", "größe", "gamma" }, read);
        Assert.Equal(3u, Module1.VectorSize(vector));
        // MaxSize is uint.MaxValue divided by the 28-byte native string size, 4294967295 / 28 =
        // 153391689.
        Assert.Equal(uint.MaxValue / 28u, Module1.MaxSize(vector));
        // With three elements, begin and end hold different element words, so they compare
        // unequal.
        Assert.False(Module1.IteratorsEqual(&first, &end));
    }

    [Fact]
    public void IntVectorKeepsSizeCapacityAndIterators()
    {
        std.vector_int* vector = Native.Container<std.vector_int>();
        Assert.True(Module1.AllocateStorage(vector, 5u));
        // AllocateStorage(5) sets first at +12. Moving last at +16 to first + 3 marks three ints
        // as in use without writing them, which gives size 3 while capacity stays 5.
        int* first = (int*)*(int*)((nint)vector + 12);
        *(int*)((nint)vector + 16) = (int)(first + 3);
        std.vector_int_iterator begin, end;
        Module1.VectorBegin(vector, &begin);
        Module1.VectorEnd(vector, &end);
        std.vector_int_const_iterator b, e, last;
        Module1.VectorBegin(vector, &b);
        Module1.VectorEnd(vector, &e);
        // An iterator built at first + 3 points at the same element as last, so it must compare
        // equal to the end iterator.
        Module1.ConstructIterator(&last, first + 3, (std._Container_base_aux*)vector);

        Assert.Equal(3u, Module1.VectorSize(vector));
        Assert.Equal(5u, Module1.VectorCapacity(vector));
        Assert.Equal(uint.MaxValue / 4u, Module1.MaxSize(vector));
        // Word +4 of a vector iterator is the element pointer, so begin holds first and end holds
        // first + 3.
        Assert.Equal((int)first, *(int*)((nint)(&begin) + 4));
        Assert.Equal((int)(first + 3), *(int*)((nint)(&end) + 4));
        Assert.True(Module1.IteratorsEqual(&last, &e));
        Assert.True(Module1.IteratorsDiffer(&b, &e));
        // After Tidy the capacity reads 0, and the storage block at first must be freed.
        Module1.Tidy(vector);
        Assert.Equal(0u, Module1.VectorCapacity(vector));
        Assert.True(Native.Freed(first));
    }

    [Fact]
    public void ListsAreWalkedAndTidied()
    {
        std.list_string* list = Native.StringList("first", "zweite ü");
        std.list_string.const_iterator it, end;
        Module1.ListBegin(list, &it);
        Module1.ListEnd(list, &end);
        List<string> read = new List<string>();
        for (; Module1.IteratorsDiffer(&it, &end); Module1.Increment(&it))
        {
            read.Add(Module1.GetString(Module1.Dereference(&it)));
        }
        // The head node sits at +20, and its word 0 (next) is the first real node, which ListBegin
        // must return at iterator word +4.
        int head = *(int*)((nint)list + 20);
        int firstNode = *(int*)head;
        std.list_string.iterator iteratorBegin, iteratorEnd;
        Module1.ListBegin(list, &iteratorBegin);
        Module1.ListEnd(list, &iteratorEnd);

        Assert.Equal(new[] { "first", "zweite ü" }, read);
        Assert.Equal(firstNode, *(int*)((nint)(&iteratorBegin) + 4));
        Assert.Equal(head, *(int*)((nint)(&iteratorEnd) + 4));
        Module1.TidyList(list);
        // TidyList zeroes the head word and frees both the head and the nodes.
        Assert.Equal(0, *(int*)((nint)list + 20));
        Assert.True(Native.Freed((void*)head));
        Assert.True(Native.Freed((void*)firstNode));

        // Native.List and Native.AddNode build the other list type with two bare nodes; node is
        // the first one, so the begin iterators must hold it.
        std.bu* otherList = Native.List<std.bu>();
        std.hf._Node* node = Native.AddNode(otherList);
        Native.AddNode(otherList);
        head = *(int*)((nint)otherList + 20);
        std.bu.bw begin;
        std.bu.bv otherBegin, otherEnd;
        Module1.ListBegin(otherList, &begin);
        Module1.ListBegin(otherList, &otherBegin);
        Module1.ListEnd(otherList, &otherEnd);
        Assert.Equal((int)node, *(int*)((nint)(&begin) + 4));
        Assert.Equal((int)node, *(int*)((nint)(&otherBegin) + 4));
        Assert.Equal(head, *(int*)((nint)(&otherEnd) + 4));
        Module1.TidyList(otherList);
        Assert.True(Native.Freed((void*)head));
        Assert.True(Native.Freed(node));
    }

    [Fact]
    public void ContainersAdoptIteratorsAndFreeTheirAuxBlocks()
    {
        std.vector_string* vector = Native.Container<std.vector_string>();
        std._Container_base_aux* container = (std._Container_base_aux*)vector;
        std.vector_string_const_iterator a, b;
        *(int*)(&a) = *(int*)(&b) = 1;
        Module1.InitIteratorBase((std._Iterator_base_aux*)(&a));
        Module1.ConstructIteratorBase((std.hn*)(&b));

        // A container's aux block holds the container's address, so GetContainer on the vector's
        // own aux pointer leads back to the vector.
        Assert.True(Module1.GetContainer((std._Aux_cont*)*(int*)vector) == container);
        Assert.True(Module1.InitContainerBase(container) == container);
        Module1.OrphanAll(container);
        Assert.False(Module1.HasContainer((std._Iterator_base_aux*)(&a)));
        Assert.False(Module1.HasContainer((std._Iterator_base_aux*)(&b)));
        Module1.AdoptContainer((std._Iterator_base_aux*)(&a), container);
        Assert.True(Module1.HasContainer((std._Iterator_base_aux*)(&a)));
        // a and b are compatible only once both have adopted the same container.
        Assert.False(Module1.IsCompatible((std._Iterator_base_aux*)(&a), (std._Iterator_base_aux*)(&b)));
        Module1.AdoptContainer((std._Iterator_base_aux*)(&b), container);
        Assert.True(Module1.IsCompatible((std._Iterator_base_aux*)(&a), (std._Iterator_base_aux*)(&b)));
        Assert.True(Module1.ConstructAllocator((std.allocator_string*)vector) == (std.allocator_string*)vector);
        Assert.True(Module1.ConstructAllocator((std.allocator_int*)vector, (std.allocator_int*)vector) == (std.allocator_int*)vector);

        // The aux pointer is read before destroy runs, because afterwards only Native.Freed can
        // tell that the block was released. Each DestroyContainer overload gets its own fresh
        // container.
        void FreesAux(Action<nint> destroy)
        {
            nint c = (nint)Native.Container<std.vector_string>();
            void* aux = (void*)*(int*)c;
            destroy(c);
            Assert.True(Native.Freed(aux));
        }
        FreesAux(c => Module1.DestroyContainer((std.gm*)c));
        FreesAux(c => Module1.DestroyContainer((std.gn*)c));
        FreesAux(c => Module1.DestroyContainer((std.gv*)c));
        FreesAux(c => Module1.DestroyContainer((std.hb*)c));
        FreesAux(c => Module1.DestroyContainer((std.hc*)c));
        FreesAux(c => Module1.DestroyContainer((std.hd*)c));
        FreesAux(c => Module1.DestroyContainer((std.hf*)c));
        FreesAux(c => Module1.DestroyContainer((std.hg*)c));
    }

    [Fact]
    public void CheckedIteratorsRejectMisuse()
    {
        std.vector_string* vector = Native.StringVector("a");
        std.vector_string* other = Native.StringVector("b");
        std.vector_string_const_iterator* end = (std.vector_string_const_iterator*)Module1.@new((uint)sizeof(std.vector_string_const_iterator));
        std.vector_string_const_iterator* otherBegin = (std.vector_string_const_iterator*)Module1.@new((uint)sizeof(std.vector_string_const_iterator));
        Module1.VectorEnd(vector, end);
        Module1.VectorBegin(other, otherBegin);
        // An end iterator can be neither dereferenced nor incremented, and iterators from two
        // different vectors can't be compared.
        Assert.Throws<ArgumentException>(() => Module1.Dereference(end));
        Assert.Throws<ArgumentException>(() => Module1.Increment(end));
        Assert.Throws<ArgumentException>(() => Module1.IteratorsEqual(end, otherBegin));

        std.list_string* list = Native.StringList("a");
        std.list_string.const_iterator* listEnd = (std.list_string.const_iterator*)Module1.@new((uint)sizeof(std.list_string.const_iterator));
        Module1.ListEnd(list, listEnd);
        Assert.Throws<ArgumentException>(() => Module1.Dereference(listEnd));
        Assert.Throws<ArgumentException>(() => Module1.Increment(listEnd));

        std.vector_int* ints = Native.IntVector(1, 2);
        int* first = (int*)*(int*)((nint)ints + 12);
        std.vector_int_const_iterator* it = (std.vector_int_const_iterator*)Module1.@new((uint)sizeof(std.vector_int_const_iterator));
        // For a two-element vector, valid positions run from first to first + 2 (end). A null
        // container, first - 1 and first + 3 are rejected, while first + 2 is accepted.
        Assert.Throws<ArgumentException>(() => Module1.ConstructIterator(it, first, null));
        Assert.Throws<ArgumentException>(() => Module1.ConstructIterator(it, first - 1, (std._Container_base_aux*)ints));
        Assert.Throws<ArgumentException>(() => Module1.ConstructIterator(it, first + 3, (std._Container_base_aux*)ints));
        Module1.ConstructIterator(it, first + 2, (std._Container_base_aux*)ints);
    }

    [Fact]
    public void StorageIsRefusedOrTidied()
    {
        std.vector_string* vector = Native.StringVector("a", "b");
        // Element 0 at +12 is a native string whose word 0 is its byte block; Tidy must free both
        // the element storage and those bytes.
        void* storage = (void*)*(int*)((nint)vector + 12);
        void* bytes = (void*)*(int*)storage;
        Module1.Tidy(vector);
        Assert.True(Native.Freed(storage));
        Assert.True(Native.Freed(bytes));
        // The second Tidy on the emptied vector is expected not to throw, even though delete
        // throws on a block that is not live.
        Module1.Tidy(vector);

        *(int*)((nint)vector + 12) = *(int*)((nint)vector + 16) = *(int*)((nint)vector + 20) = 1;
        // With junk 1s in first, last and end, AllocateStorage(0) returns false and zeroes all
        // three words.
        Assert.False(Module1.AllocateStorage(vector, 0u));
        Assert.Equal(0, *(int*)((nint)vector + 12) | *(int*)((nint)vector + 16) | *(int*)((nint)vector + 20));
        // One past MaxSize throws: 153391689 + 1 for strings and 1073741823 + 1 for ints.
        Assert.Throws<ArgumentOutOfRangeException>(() => Module1.AllocateStorage(vector, uint.MaxValue / 28u + 1u));
        Assert.Throws<ArgumentOutOfRangeException>(() => Module1.AllocateStorage(Native.Container<std.vector_int>(), uint.MaxValue / 4u + 1u));
    }
}
