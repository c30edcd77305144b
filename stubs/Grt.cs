// Stand-in for the object runtime grt. A ValueRef's word 0 is its value or 0; a value's word 0 is
// its reference count; an object's word at +4 leads to its class: the class name, a native string,
// at +0 and the parent class at +28 (or 0).
using System;

internal static partial class Module1
{
    internal static unsafe void ConstructValueRef(grt.ValueRef* e)
    {
        *(int*)e = 0;
    }

    internal static unsafe void ConstructValueRef(grt.ValueRef* e, grt.ValueRef* other)
    {
        ConstructValueRef(e, (grt.@internal.Value*)*(int*)other);
    }

    internal static unsafe void ConstructValueRef(grt.ValueRef* e, grt.@internal.Value* value)
    {
        *(int*)e = (int)value;
        if (value != null)
        {
            ++*(int*)value;
        }
    }

    internal static unsafe void DestroyValueRef(grt.ValueRef* e)
    {
        int value = *(int*)e;
        if (value != 0 && --*(int*)value == 0)
        {
            delete((void*)value);
        }
        *(int*)e = 0;
    }

    internal static unsafe std.basic_string* GetClassName(grt.@internal.Object* e)
    {
        std.basic_string* result = (std.basic_string*)*(int*)((nint)e + 4);
        return result;
    }

    internal static unsafe bool IsInstanceOf(grt.@internal.Object* e, std.basic_string* name)
    {
        ReadOnlySpan<byte> wanted = new ReadOnlySpan<byte>(StringData(name), (int)StringSize(name));
        for (int klass = *(int*)((nint)e + 4); klass != 0; klass = *(int*)((nint)klass + 28))
        {
            if (wanted.SequenceEqual(new ReadOnlySpan<byte>(StringData((std.basic_string*)klass), (int)StringSize((std.basic_string*)klass))))
            {
                return true;
            }
        }
        return false;
    }
}
