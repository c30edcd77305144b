/*
 * Checks conversions between native strings and managed values, the copying of a key record, flag
 * combining and placement allocation. Strings are built as UTF-8 through Native, so the non-ASCII
 * text also tests decoding.
 */
using Xunit;

public unsafe class ValueTests
{
    [Fact]
    public void NativeTextReadsBackWithWindowsLineEnds()
    {
        std.basic_string* text = Native.String("größe\nline2");

        // Every reading here but CppStringToNative turns each \n into \r\n.
        Assert.Equal("größe\r\nline2", Module1.GetString(text));
        Assert.Equal("größe\r\nline2", Module1.ConvertString(text));
        Assert.Equal("größe\r\nline2", Module1.ToManaged(text));
        Assert.Equal("größe\r\nline2", Module1.CppStringToNativeMultiline(text));
        Assert.Equal("größe\r\nline2", Module1.CppTextToNative(text));
        Assert.Equal("größe\nline2", Module1.CppStringToNative(text));
    }

    [Fact]
    public void StoredCrLfGainsAnotherCr()
    {
        // A \r already standing before \n is not taken into account, so "a\r\nb" becomes
        // "a\r\r\nb".
        Assert.Equal("a\r\r\nb", Module1.GetString(Native.String("a\r\nb")));
    }

    [Fact]
    public void KeyInfoIsCopiedAndDestroyed()
    {
        mdc.KeyInfo* source = (mdc.KeyInfo*)Module1.@new((uint)sizeof(mdc.KeyInfo));
        *(int*)source = 42;
        Native.SetString((std.basic_string*)((nint)source + 4), "Ctrl+S");
        mdc.KeyInfo* copy = Module1.ConstructKeyInfo((mdc.KeyInfo*)Module1.@new((uint)sizeof(mdc.KeyInfo)), source);
        mdc.KeyInfo* empty = Module1.ConstructKeyInfo((mdc.KeyInfo*)Module1.@new((uint)sizeof(mdc.KeyInfo)));
        // Destroying the source before the reads shows that the copy owns its own string bytes.
        Module1.DestroyKeyInfo(source);

        Assert.Equal(42, *(int*)copy);
        Assert.Equal("Ctrl+S", Module1.GetString((std.basic_string*)((nint)copy + 4)));
        Assert.Equal("", Module1.GetString((std.basic_string*)((nint)empty + 4)));
        void* bytes = (void*)*(int*)((nint)copy + 4);
        Module1.DestroyKeyInfo(copy);
        // The word at +4 is the string's data pointer, so destroying the copy frees its bytes.
        Assert.True(Native.Freed(bytes));
    }

    [Fact]
    public void EventStatesCombineAsFlags()
    {
        // The states combine as bits: 1 | 4 gives 5, and 4 with itself stays 4.
        Assert.Equal((mdc.EventState)5, Module1.CombineEventStates((mdc.EventState)1, (mdc.EventState)4));
        Assert.Equal((mdc.EventState)4, Module1.CombineEventStates((mdc.EventState)4, (mdc.EventState)4));
    }

    [Fact]
    public void WhatReadsTheLogicErrorMessage()
    {
        std.logic_error* error = (std.logic_error*)Module1.@new((uint)sizeof(std.logic_error));
        // The message string sits at +12 in the error block.
        Native.SetString((std.basic_string*)((nint)error + 12), "vector<T> too long");

        Assert.Equal("vector<T> too long", new string(Module1.What(error)));
    }

    [Fact]
    public void PassThroughValuesAndPlacementStayUnchanged()
    {
        Assert.Equal(-7, Module1.ToManaged(-7));
        Assert.Equal(9, Module1.ToNative(9));
        Assert.True(Module1.ToNative(true));
        void* block = Module1.@new(8u);
        Assert.True(Module1.@new(8u, block) == block);
        // Placement delete doesn't free the block: Freed finds it still live and releases it.
        Module1.delete(block, block);
        Assert.False(Native.Freed(block));
    }
}
