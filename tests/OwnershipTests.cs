/*
 * Checks how the native reference-counting code keeps and releases ownership, against objects and
 * count blocks laid out by hand in the heap. NewObject builds an object whose word 0 is its count
 * and whose word at +4 leads to a class block holding the class name and, at +28, a parent class
 * block. NewSharedPtr builds an owned block, a three-word count block and the pointer pair that
 * refers to both. Each test drives the Module1 calls in order, reads the counts straight from
 * memory after each step, and uses Native.Freed to see which blocks were released.
 */
using Xunit;

public unsafe class OwnershipTests
{
    /// <summary>
    /// An object with a zero count whose class has the given name and a parent class.
    /// </summary>
    static grt.@internal.Object* NewObject(string className, string parentName)
    {
        nint parent = (nint)Module1.@new(32u);
        Native.SetString((std.basic_string*)parent, parentName);
        nint klass = (nint)Module1.@new(32u);
        Native.SetString((std.basic_string*)klass, className);
        *(int*)(klass + 28) = (int)parent;
        nint result = (nint)Module1.@new(8u);
        *(int*)(result + 4) = (int)klass;
        return (grt.@internal.Object*)result;
    }

    /// <summary>
    /// A count block with one use, the one weak count that the uses hold, and an owned object.
    /// </summary>
    static boost.shared_ptr_Recordset_data_storage* NewSharedPtr(out void* owned, out int* count)
    {
        owned = Module1.@new(4u);
        count = (int*)Module1.@new(12u);
        // Word 0 is the use count and word 1 the weak count; with a single use the weak count is
        // 1, not 0, because the uses together hold one weak reference.
        count[0] = count[1] = 1;
        count[2] = (int)owned;
        boost.shared_ptr_Recordset_data_storage* result = (boost.shared_ptr_Recordset_data_storage*)Module1.@new((uint)sizeof(boost.shared_ptr_Recordset_data_storage));
        *(int*)result = (int)owned;
        *(int*)((nint)result + 4) = (int)count;
        return result;
    }

    [Fact]
    public void ObjectRefsCountTheirObject()
    {
        grt.@internal.Object* obj = NewObject("db.Table", "GrtObject");
        grt.ObjectRef* held = (grt.ObjectRef*)Module1.@new((uint)sizeof(grt.ObjectRef));
        *(int*)held = -1;
        Module1.ConstructObjectRef(held);
        Assert.Equal(0, *(int*)held);
        Module1.ConstructObjectRef(held, obj);
        grt.ev* copy = Module1.CopyRef((grt.ev*)Module1.@new((uint)sizeof(grt.ev)), (grt.ev*)held);
        grt.ez* other = Module1.CopyRef((grt.ez*)Module1.@new((uint)sizeof(grt.ez)), (grt.ez*)held);

        // The count reaches 3: one for held and one for each of the two copies.
        Assert.Equal(3, *(int*)obj);
        Assert.True(Module1.GetObject(held) == obj);
        Assert.Equal("db.Table", Module1.GetString(Module1.GetClassName(held)));
        Module1.DestroyObjectRef((grt.ObjectRef*)copy);
        Module1.DestroyObjectRef((grt.ObjectRef*)other);
        // Destroying both copies takes the count from 3 back to 1, which is held's own reference.
        Assert.Equal(1, *(int*)obj);
        // Flag 1 frees the ref block as well, and dropping the last reference frees the object.
        Module1.DeleteValueRef((grt.ValueRef*)held, 1u);
        Assert.True(Native.Freed(obj));
        Assert.True(Native.Freed(held));
    }

    [Fact]
    public void InstanceOfFollowsParentClasses()
    {
        grt.ObjectRef* held = Module1.ConstructObjectRef((grt.ObjectRef*)Module1.@new((uint)sizeof(grt.ObjectRef)), NewObject("db.Table", "GrtObject"));

        Assert.True(Module1.IsInstanceOf(held, Native.String("db.Table")));
        // True through the parent pointer at +28 of the class block, not only for the exact class
        // name.
        Assert.True(Module1.IsInstanceOf(held, Native.String("GrtObject")));
        Assert.False(Module1.IsInstanceOf(held, Native.String("db.View")));
    }

    [Fact]
    public void SharedPointersShareOwnership()
    {
        boost.shared_ptr_Recordset_data_storage* first = NewSharedPtr(out void* owned, out int* count);
        boost.shared_ptr_Recordset_data_storage* second = Module1.CopySharedPtr((boost.shared_ptr_Recordset_data_storage*)Module1.@new((uint)sizeof(boost.shared_ptr_Recordset_data_storage)), first);
        boost.detail.shared_count third;
        boost.detail.weak_count weak;
        // Copying the count at +4 raises the use count from 2 to 3; copying it as a weak count
        // raises the weak count from 1 to 2.
        Module1.CopySharedCount(&third, (boost.detail.shared_count*)((nint)first + 4));
        Module1.CopyWeakCount(&weak, (boost.detail.weak_count*)((nint)first + 4));

        Assert.Equal(3, count[0]);
        Assert.Equal(2, count[1]);
        Assert.True(Module1.GetPointer(second) == (Recordset_data_storage*)owned);
        // The same pointer pair, read through other shared_ptr types, still yields the owned
        // block.
        Assert.True(Module1.GetPointer((boost.shared_ptr_Recordset*)first) == (Recordset*)owned);
        Assert.True(Module1.GetPointer((boost.shared_ptr_Sql_editor*)first) == (Sql_editor*)owned);
        Module1.ReleaseSharedCount(&third);
        Module1.DeleteSharedPtr(second, 1u);
        // Releasing third and deleting second leave first as the only use.
        Assert.Equal(1, count[0]);
        Assert.True(Native.Freed(second));
        // Dropping the last use frees the owned block; the uses then give up their shared weak
        // reference, so the weak count falls from 2 to 1, held only by weak.
        Module1.DeleteSharedPtr((boost.shared_ptr_Recordset*)first, 1u);
        Assert.True(Native.Freed(owned));
        Assert.True(Native.Freed(first));
        Assert.Equal(1, count[1]);
    }

    [Fact]
    public void CountsCopyEmptyReleaseLastAndFreeByFlag()
    {
        boost.detail.shared_count empty = default, shared;
        boost.detail.weak_count emptyWeak = default, weak;
        *(int*)(&shared) = *(int*)(&weak) = 1;
        Module1.CopySharedCount(&shared, &empty);
        Module1.CopyWeakCount(&weak, &emptyWeak);
        Assert.Equal(0, *(int*)(&shared) | *(int*)(&weak));

        boost.shared_ptr_Recordset_data_storage* pointer = NewSharedPtr(out void* owned, out int* count);
        // With one use and a weak count of 1, releasing frees the owned block and, as the weak
        // count reaches 0, the count block too.
        Module1.ReleaseSharedCount((boost.detail.shared_count*)((nint)pointer + 4));
        Assert.True(Native.Freed(owned));
        Assert.True(Native.Freed(count));

        boost.shared_ptr_Recordset_data_storage* kept = NewSharedPtr(out _, out _);
        boost.shared_ptr_Recordset* keptRecordset = (boost.shared_ptr_Recordset*)NewSharedPtr(out _, out _);
        // Flag 0 runs the destructor but keeps the block; Freed returning false shows the block
        // was still live, and that call then frees it.
        Module1.DeleteSharedPtr(kept, 0u);
        Module1.DeleteSharedPtr(keptRecordset, 0u);
        Assert.False(Native.Freed(kept));
        Assert.False(Native.Freed(keptRecordset));
        grt.ValueRef* held = (grt.ValueRef*)Module1.ConstructObjectRef((grt.ObjectRef*)Module1.@new((uint)sizeof(grt.ObjectRef)), NewObject("a", "b"));
        Module1.DeleteValueRef(held, 0u);
        Assert.False(Native.Freed(held));
    }
}
