internal partial class Module1
{
    /// <summary>
    /// Destruction passes down a cast chain, slot4 to slot4_base to slot_base, and the slot_base
    /// overload does the work. Each cast keeps the same address, so the base part starts at offset
    /// 0 of each derived slot.
    /// </summary>
    internal static unsafe void DestroySlot(sigc.slot4* e)
    {
        DestroySlot((sigc.slot4_base*)e);
    }

    internal static unsafe void DestroyKeyInfo(mdc.KeyInfo* e)
    {
        // The string member of KeyInfo starts 4 bytes in, after the int at offset 0 that the copy
        // overload copies. Only the string part goes to DestroyString. The int word is left as it
        // is.
        DestroyString((std.basic_string*)((nint)e + 4));
    }

    internal static unsafe void DestroySlot(sigc.slot4_base* e)
    {
        DestroySlot((sigc.slot_base*)e);
    }

    internal static unsafe mdc.KeyInfo* ConstructKeyInfo(mdc.KeyInfo* e)
    {
        // Only the string at +4 is constructed here. The int word at offset 0 is not written, so
        // it holds whatever was in memory until a caller sets it.
        ConstructString((std.basic_string*)((nint)e + 4));
        return e;
    }

    /// <summary>
    /// The int at offset 0 is copied directly, and the part at +4 is copied through ConstructString,
    /// so both fields of the copy match f.
    /// </summary>
    internal static unsafe mdc.KeyInfo* ConstructKeyInfo(mdc.KeyInfo* e, mdc.KeyInfo* f)
    {
        *(int*)e = *(int*)f;
        ConstructString((std.basic_string*)((nint)e + 4), (std.basic_string*)((nint)f + 4));
        return e;
    }

    /// <summary>
    /// The functor is handed to the slot4_base overload at the same address. The helper returns e,
    /// as the other Construct* helpers do, so a caller can use the result in place of the pointer
    /// it passed.
    /// </summary>
    internal static unsafe sigc.slot4* ConstructSlot(sigc.slot4* e, sigc.pointer_functor4* _A_func)
    {
        ConstructSlot((sigc.slot4_base*)e, _A_func);
        return e;
    }

    internal static unsafe void CallSlotFunctor(sigc.@internal.slot_rep* rep, int* _A_arg1, int* _A_arg2, int* _A_arg3, int* _A_arg4)
    {
        // The stored functor sits 24 bytes into the slot_rep. The four int pointers are passed on
        // unchanged: adaptor_functor4 first, then pointer_functor4 through the cast in the next
        // overload.
        CallFunctor((sigc.adaptor_functor4*)((nint)rep + 24), _A_arg1, _A_arg2, _A_arg3, _A_arg4);
    }

    internal static unsafe void CallFunctor(sigc.adaptor_functor4* e, int* _A_arg1, int* _A_arg2, int* _A_arg3, int* _A_arg4)
    {
        // The adaptor is read as a pointer_functor4 at the same address, so the wrapped functor is
        // at offset 0 of the adaptor.
        CallFunctor((sigc.pointer_functor4*)e, _A_arg1, _A_arg2, _A_arg3, _A_arg4);
    }

    /// <summary>
    /// The visit chain runs adaptor_functor4, then pointer_functor4 with the same address, then
    /// VisitEachType, then ApplyVisitor. ApplyVisitor has an empty body for pointer_functor4, so
    /// the whole chain returns without side effects. The dd overloads follow the same path.
    /// </summary>
    internal static unsafe void VisitEach(sigc.@internal.dc* _A_action, sigc.adaptor_functor4* _A_target)
    {
        VisitEach(_A_action, (sigc.pointer_functor4*)_A_target);
    }

    internal static unsafe void VisitEach(sigc.@internal.dd* _A_action, sigc.adaptor_functor4* _A_target)
    {
        VisitEach(_A_action, (sigc.pointer_functor4*)_A_target);
    }

    internal static unsafe void VisitEach(sigc.@internal.dc* _A_action, sigc.pointer_functor4* _A_functor)
    {
        VisitEachType(_A_action, _A_functor);
    }

    internal static unsafe void VisitEach(sigc.@internal.dd* _A_action, sigc.pointer_functor4* _A_functor)
    {
        VisitEachType(_A_action, _A_functor);
    }

    /// <summary>
    /// VisitEachType only swaps the argument order, target first and action second, to match
    /// ApplyVisitor.
    /// </summary>
    internal static unsafe void VisitEachType(sigc.@internal.dc* _A_action, sigc.pointer_functor4* _A_type)
    {
        ApplyVisitor(_A_type, _A_action);
    }

    internal static unsafe void VisitEachType(sigc.@internal.dd* _A_action, sigc.pointer_functor4* _A_type)
    {
        ApplyVisitor(_A_type, _A_action);
    }

    internal static unsafe void ApplyVisitor(sigc.pointer_functor4* _A_type, sigc.@internal.dc* _A_action)
    {
    }

    internal static unsafe void ApplyVisitor(sigc.pointer_functor4* _A_type, sigc.@internal.dd* _A_action)
    {
    }

    /// <summary>
    /// The two states are combined with bitwise OR, so a flag set in either input stays set. For
    /// example (EventState)1 combined with (EventState)4 gives (EventState)5, and OR-ing a state
    /// with itself returns it unchanged.
    /// </summary>
    internal static mdc.EventState CombineEventStates(mdc.EventState s1, mdc.EventState s2)
    {
        mdc.EventState result = s1 | s2;
        return result;
    }

    /// <summary>
    /// slot0 follows the same destruction chain as slot4: slot0, then slot0_base, then slot_base,
    /// each at the same address.
    /// </summary>
    internal static unsafe void DestroySlot(sigc.slot0* e)
    {
        DestroySlot((sigc.slot0_base*)e);
    }

    internal static unsafe void ApplyVisitor(sigc.pointer_functor0* _A_type, sigc.@internal.dd* _A_action)
    {
    }

    internal static unsafe void VisitEachType(sigc.@internal.dd* _A_action, sigc.pointer_functor0* _A_type)
    {
        ApplyVisitor(_A_type, _A_action);
    }

    internal static unsafe void VisitEach(sigc.@internal.dd* _A_action, sigc.pointer_functor0* _A_functor)
    {
        VisitEachType(_A_action, _A_functor);
    }

    /// <summary>
    /// These overloads repeat the four-argument visit chain for zero-argument functors. Every path
    /// ends in an ApplyVisitor with an empty body.
    /// </summary>
    internal static unsafe void VisitEach(sigc.@internal.dd* _A_action, sigc.adaptor_functor0* _A_target)
    {
        VisitEach(_A_action, (sigc.pointer_functor0*)_A_target);
    }

    internal static unsafe void ApplyVisitor(sigc.pointer_functor0* _A_type, sigc.@internal.dc* _A_action)
    {
    }

    internal static unsafe void VisitEachType(sigc.@internal.dc* _A_action, sigc.pointer_functor0* _A_type)
    {
        ApplyVisitor(_A_type, _A_action);
    }

    internal static unsafe void VisitEach(sigc.@internal.dc* _A_action, sigc.pointer_functor0* _A_functor)
    {
        VisitEachType(_A_action, _A_functor);
    }

    internal static unsafe void VisitEach(sigc.@internal.dc* _A_action, sigc.adaptor_functor0* _A_target)
    {
        VisitEach(_A_action, (sigc.pointer_functor0*)_A_target);
    }

    internal static unsafe void CallFunctor(sigc.adaptor_functor0* e)
    {
        // This is the zero-argument counterpart of the four-argument call. The adaptor is
        // reinterpreted as the pointer_functor0 it wraps at offset 0.
        CallFunctor((sigc.pointer_functor0*)e);
    }

    internal static unsafe void CallSlotFunctor(sigc.@internal.slot_rep* rep)
    {
        // As in the four-argument overload, the functor inside the slot_rep begins 24 bytes in.
        CallFunctor((sigc.adaptor_functor0*)((nint)rep + 24));
    }

    internal static unsafe void DestroySlot(sigc.slot0_base* e)
    {
        DestroySlot((sigc.slot_base*)e);
    }

    /// <summary>
    /// The zero-argument slot is built through its slot0_base part at the same address, and e is
    /// returned for chaining.
    /// </summary>
    internal static unsafe sigc.slot0* ConstructSlot(sigc.slot0* e, sigc.pointer_functor0* _A_func)
    {
        ConstructSlot((sigc.slot0_base*)e, _A_func);
        return e;
    }

    /// <summary>
    /// Both signal chains end at the signal_base overload. ed goes through ct and ee goes through
    /// cv, each cast keeping the same address.
    /// </summary>
    internal static unsafe void DestroySignal(sigc.ct* e)
    {
        DestroySignal((sigc.signal_base*)e);
    }

    internal static unsafe void DestroySignal(sigc.ed* e)
    {
        DestroySignal((sigc.ct*)e);
    }

    internal static unsafe void DestroySignal(sigc.cv* e)
    {
        DestroySignal((sigc.signal_base*)e);
    }

    internal static unsafe void DestroySignal(sigc.ee* e)
    {
        DestroySignal((sigc.cv*)e);
    }

    internal static unsafe string GetString(std.basic_string* str)
    {
        // Decodes StringSize(str) bytes, not characters, as UTF-8, so a multi-byte character gives
        // one char for several bytes. Every "\n" then becomes "\r\n", one longer per line break:
        // "a\nb" (3 chars) comes back as "a\r\nb" (4 chars).
        string text = new string(StringData(str), 0, (int)StringSize(str), System.Text.Encoding.UTF8);
        return text.Replace("\n", "\r\n");
    }

    /// <summary>
    /// The container address is stored as an int word at offset 0. All pointers in this file are
    /// kept as int-sized words, which is why the fields sit at 4-byte offsets such as 4, 12, 16 and
    /// 20.
    /// </summary>
    internal static unsafe std._Aux_cont* InitAuxCont(std._Aux_cont* e, std._Container_base_aux* _Pcont)
    {
        *(int*)e = (int)_Pcont;
        return e;
    }

    internal static unsafe std._Container_base_aux* GetContainer(std._Aux_cont* e)
    {
        // This reverses InitAuxCont by reading the int word at offset 0 back as a container
        // pointer.
        std._Container_base_aux* result = (std._Container_base_aux*)*(int*)e;
        return result;
    }

    /// <summary>
    /// Construction does no work here, and the object is returned unchanged.
    /// </summary>
    internal static unsafe std._Container_base_aux* InitContainerBase(std._Container_base_aux* e)
    {
        return e;
    }

    internal static unsafe void OrphanAll(std._Container_base_aux* _Pcont)
    {
    }

    /// <summary>
    /// The container word is zeroed, so HasContainer reports false until AdoptContainer writes a
    /// non-zero word.
    /// </summary>
    internal static unsafe std._Iterator_base_aux* InitIteratorBase(std._Iterator_base_aux* e)
    {
        *(int*)e = 0;
        return e;
    }

    /// <summary>
    /// The iterator's word receives the first word of _Pcont, not the address _Pcont itself.
    /// IsCompatible and HasContainer then compare and test that copied word.
    /// </summary>
    internal static unsafe void AdoptContainer(std._Iterator_base_aux* e, std._Container_base_aux* _Pcont)
    {*(int*)e = *(int*)_Pcont;}
    
    internal static unsafe bool IsCompatible(std._Iterator_base_aux* e, std._Iterator_base_aux* 
    _Other)
    {
        // Iterators count as compatible when their container words are equal. Two iterators that
        // both hold 0 therefore also pass this test.
        bool result = *(int*)e == *(int*)_Other;
        return result;
    }
    
    internal static unsafe bool HasContainer(std._Iterator_base_aux* e)
    {
        // A zero word means no container. Any non-zero value, even one not set by AdoptContainer,
        // counts as attached.
        bool result = *(int*)e != 0;
        return result;
    }

    /// <summary>
    /// Placement form: no memory is allocated, size is not read, and the caller's _Where address
    /// comes back as the result.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where)
    {
        void* result = _Where;
        
        return result;
    }
    
    /// <summary>
    /// The placement counterpart has an empty body, so no memory is freed.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* _Where)
    {
    }

    /// <summary>
    /// The message text sits 12 bytes into the logic_error object, and StringData reads it from there.
    /// </summary>
    internal static unsafe sbyte* What(std.logic_error* e)
    {
        sbyte* result = StringData((std.basic_string*)((nint)e+12));
        return result;
    }

    internal static unsafe void DestroyObjectRef(grt.ObjectRef* e)
    {
        // An ObjectRef is torn down as the ValueRef at the same address. There is no
        // ObjectRef-specific cleanup.
        DestroyValueRef((grt.ValueRef*)e);
    }

    internal static unsafe sigc.slot0* AssignSlot(sigc.slot0* e, sigc.slot0* f)
    {
        // Assignment is done by the slot0_base overload, which passes it on to slot_base. e is
        // returned for chaining.
        AssignSlot((sigc.slot0_base*)e, (sigc.slot0_base*)f);
        sigc.slot0* result = e;
        return result;
    }
    
    internal static unsafe void ReleaseSharedCount(boost.detail.shared_count* e)
    {
        // A zero count word means an empty pointer, so only a non-zero count is passed to
        // ReleaseSharedRef.
        if(*(int*)e != 0) { ReleaseSharedRef(*(int*)e); }
    }
    
    /// <summary>
    /// The count word is copied first, then passed to AddSharedRef only when non-zero, so an empty
    /// source stays empty with no call.
    /// </summary>
    internal static unsafe boost.detail.shared_count* CopySharedCount(boost.detail.shared_count* e, 
    boost.detail.shared_count* r)
    {
        *(int*)e = *(int*)r;
        if(*(int*)e != 0) { AddSharedRef(*(int*)e); }
        return e;
    }
    
    /// <summary>
    /// Same rule as CopySharedCount: a zero weak count is copied with no AddWeakRef call.
    /// </summary>
    internal static unsafe boost.detail.weak_count* CopyWeakCount(boost.detail.weak_count* e, 
    boost.detail.weak_count* r)
    {
        *(int*)e = *(int*)r;
        if(*(int*)e != 0) { AddWeakRef(*(int*)e); }
        return e;
    }

    internal static unsafe string ConvertString(std.basic_string* str)
    {
        // Same conversion as GetString. StringSize(str) is a byte count, and each "\n" grows to
        // "\r\n", so the managed length can differ from the byte count in either direction.
        string text = new string(StringData(str), 0, (int)StringSize(str), System.Text.Encoding.UTF8);
        return text.Replace("\n", "\r\n");
    }

    internal static unsafe void* DeleteValueRef(grt.ValueRef* e, 
    uint flags)
    {
        // The value is always destroyed first, and bit 0 of flags then decides whether the memory
        // is also freed. With flags 1 it is destroyed and freed, with flags 0 it is destroyed
        // only. The address is returned either way.
        DestroyValueRef(e);
        if((flags&1u) != 0u) { delete(e); }
        void* result = e;
        return result;
    }

    /// <summary>
    /// The int and bool conversions in both directions return their input unchanged.
    /// </summary>
    internal static int ToManaged(int input)
    {
        int result = input;
        return result;
    }

    /// <summary>
    /// Strings go through ConvertString, so a managed result has each "\n" expanded to "\r\n".
    /// </summary>
    internal static unsafe string ToManaged(std.basic_string* input)
    {
        string result = ConvertString(input);
        return result;
    }

    internal static int ToNative(int input)
    {
        int result = input;
        return result;
    }

    internal static bool ToNative(bool input)
    {
        bool result = input;
        return result;
    }

    /// <summary>
    /// Each of these DestroySlot chains ends at the slot_base overload with no offset: fl through
    /// fm, fn through fo, ch through fu, and bg through fv.
    /// </summary>
    internal static unsafe void DestroySlot(sigc.fl* e)
    {
        DestroySlot((sigc.fm*)e);
    }

    internal static unsafe void DestroySlot(sigc.fm* e)
    {
        DestroySlot((sigc.slot_base*)e);
    }

    internal static unsafe void DestroySlot(sigc.fn* e)
    {
        DestroySlot((sigc.fo*)e);
    }

    internal static unsafe void DestroySlot(sigc.fo* e)
    {
        DestroySlot((sigc.slot_base*)e);
    }

    internal static unsafe void DestroySlot(sigc.ch* e)
    {
        DestroySlot((sigc.fu*)e);
    }

    internal static unsafe void DestroySlot(sigc.bg* e)
    {
        DestroySlot((sigc.fv*)e);
    }

    /// <summary>
    /// Assignment for bg is passed through fv to slot_base at the same addresses, and e is
    /// returned.
    /// </summary>
    internal static unsafe sigc.bg* AssignSlot(sigc.bg* e, sigc.bg* f)
    {
        AssignSlot((sigc.fv*)e, (sigc.fv*)f);
        sigc.bg* result = e;
        return result;
    }

    internal static unsafe void DestroySlot(sigc.fu* e)
    {
        DestroySlot((sigc.slot_base*)e);
    }

    internal static unsafe void DestroySlot(sigc.fv* e)
    {
        DestroySlot((sigc.slot_base*)e);
    }

    /// <summary>
    /// The shared pointer has two words: the object pointer at offset 0 and the shared_count at +4.
    /// The pointer word is copied first. CopySharedCount then copies the count and adds a reference
    /// only when it is non-zero.
    /// </summary>
    internal static unsafe boost.shared_ptr_Recordset_data_storage* CopySharedPtr(boost.shared_ptr_Recordset_data_storage* e, boost.shared_ptr_Recordset_data_storage* f)
    {
        *(int*)e = *(int*)f;
        CopySharedCount((boost.detail.shared_count*)((nint)e + 4), (boost.detail.shared_count*)((nint)f + 4));
        return e;
    }

    internal static unsafe void DestroySharedPtr(boost.shared_ptr_Recordset_data_storage* e)
    {
        // Only the count at +4 is released, and it is skipped when zero. The object pointer word
        // at offset 0 is not cleared.
        ReleaseSharedCount((boost.detail.shared_count*)((nint)e + 4));
    }

    /// <summary>
    /// More same-address chains to slot_base: fw through fy, fx through fz, and ga through gb.
    /// </summary>
    internal static unsafe void DestroySlot(sigc.fw* e)
    {
        DestroySlot((sigc.fy*)e);
    }

    internal static unsafe void DestroySlot(sigc.fx* e)
    {
        DestroySlot((sigc.fz*)e);
    }

    internal static unsafe void DestroySlot(sigc.fy* e)
    {
        DestroySlot((sigc.slot_base*)e);
    }

    internal static unsafe void DestroySlot(sigc.fz* e)
    {
        DestroySlot((sigc.slot_base*)e);
    }

    /// <summary>
    /// bk is assigned through gd. The gd overload passes the assignment on to slot_base, and e is
    /// returned.
    /// </summary>
    internal static unsafe sigc.bk* AssignSlot(sigc.bk* e, sigc.bk* f)
    {
        AssignSlot((sigc.gd*)e, (sigc.gd*)f);
        sigc.bk* result = e;
        return result;
    }

    internal static unsafe void DestroySlot(sigc.ga* e)
    {
        DestroySlot((sigc.gb*)e);
    }

    /// <summary>
    /// fw is assigned through fy, and the fy overload forwards to slot_base.
    /// </summary>
    internal static unsafe sigc.fw* AssignSlot(sigc.fw* e, sigc.fw* f)
    {
        AssignSlot((sigc.fy*)e, (sigc.fy*)f);
        sigc.fw* result = e;
        return result;
    }

    internal static unsafe void DestroySlot(sigc.gb* e)
    {
        DestroySlot((sigc.slot_base*)e);
    }

    internal static unsafe std.vector_string_const_iterator* VectorBegin(std.vector_string* e, std.vector_string_const_iterator* f)
    {
        // vector_string layout used throughout: allocator at +8, first element at +12, one past
        // the last used element at +16, and end of capacity at +20. Begin is built from +12, with
        // the vector itself as the container.
        ConstructIterator(f, (std.basic_string*)*(int*)((nint)e + 12), (std._Container_base_aux*)e);
        std.vector_string_const_iterator* result = f;
        return result;
    }

    internal static unsafe std.vector_string_const_iterator* VectorEnd(std.vector_string* e, std.vector_string_const_iterator* f)
    {
        // End uses the +16 word. ConstructIterator accepts it because its upper bound check
        // includes the end position.
        ConstructIterator(f, (std.basic_string*)*(int*)((nint)e + 16), (std._Container_base_aux*)e);
        std.vector_string_const_iterator* result = f;
        return result;
    }

    internal static unsafe uint VectorSize(std.vector_string* e)
    {
        // The byte distance is divided by 28 because each string element takes 28 bytes. The same
        // size appears in Increment and AllocateStorage. For example, begin 1000 and end 1084
        // gives 84 / 28 = 3 elements.
        uint result = (uint)((*(int*)((nint)e + 16) - *(int*)((nint)e + 12)) / 28);
        return result;
    }

    internal static unsafe std.list_string.const_iterator* ListBegin(std.list_string* e, std.list_string.const_iterator* f)
    {
        // The list keeps its head node pointer at +20. Begin is the node reached through the
        // head's next pointer, which NextNodeRef finds at offset 0 of the node.
        ConstructIterator(f, *NextNodeRef((std.hf._Node*)*(int*)((nint)e + 20)), e);
        std.list_string.const_iterator* result = f;
        return result;
    }

    internal static unsafe std.list_string.const_iterator* ListEnd(std.list_string* e, std.list_string.const_iterator* f)
    {
        // End is the head node itself. Dereference and Increment both reject an iterator that
        // holds this node.
        ConstructIterator(f, (std.hf._Node*)*(int*)((nint)e + 20), e);
        std.list_string.const_iterator* result = f;
        return result;
    }

    internal static unsafe grt.ev* CopyRef(grt.ev* e, grt.ev* @ref)
    {
        // The copy is made by the ValueRef copy constructor at the same addresses.
        ConstructValueRef((grt.ValueRef*)e, (grt.ValueRef*)@ref);
        return e;
    }

    internal static unsafe grt.ObjectRef* ConstructObjectRef(grt.ObjectRef* e, grt.@internal.Object* obj)
    {
        // The object pointer is handed to ConstructValueRef as a Value at the same address.
        ConstructValueRef((grt.ValueRef*)e, (grt.@internal.Value*)obj);
        return e;
    }

    internal static unsafe std.basic_string* GetClassName(grt.ObjectRef* e)
    {
        // GetObject reads the object from the word at offset 0, and the class name is then taken
        // from that object.
        std.basic_string* result = GetClassName(GetObject(e));
        return result;
    }

    internal static unsafe bool IsInstanceOf(grt.ObjectRef* e, std.basic_string* klass)
    {
        // The type test is delegated to the underlying object, found through the ObjectRef's word
        // at offset 0.
        bool result = IsInstanceOf(GetObject(e), klass);
        return result;
    }

    internal static unsafe grt.ez* CopyRef(grt.ez* e, grt.ez* @ref)
    {
        ConstructValueRef((grt.ValueRef*)e, (grt.ValueRef*)@ref);
        return e;
    }

    internal static unsafe sigc.slot0_base* AssignSlot(sigc.slot0_base* e, sigc.slot0_base* src)
    {
        // Assignment is passed straight to the slot_base overload. e is returned so calls can be
        // chained.
        AssignSlot((sigc.slot_base*)e, (sigc.slot_base*)src);
        sigc.slot0_base* result = e;
        return result;
    }

    internal static unsafe std.vector_int_iterator* VectorBegin(std.vector_int* e, std.vector_int_iterator* f)
    {
        // vector_int uses the same offsets as vector_string (+8, +12, +16, +20), but each element
        // is a 4-byte int.
        ConstructIterator(f, (int*)*(int*)((nint)e + 12), (std._Container_base_aux*)e);
        std.vector_int_iterator* result = f;
        return result;
    }

    internal static unsafe std.vector_int_const_iterator* VectorBegin(std.vector_int* e, std.vector_int_const_iterator* f)
    {
        ConstructIterator(f, (int*)*(int*)((nint)e + 12), (std._Container_base_aux*)e);
        std.vector_int_const_iterator* result = f;
        return result;
    }

    internal static unsafe std.vector_int_const_iterator* VectorEnd(std.vector_int* e, std.vector_int_const_iterator* f)
    {
        ConstructIterator(f, (int*)*(int*)((nint)e + 16), (std._Container_base_aux*)e);
        std.vector_int_const_iterator* result = f;
        return result;
    }

    internal static unsafe uint VectorSize(std.vector_int* e)
    {
        // Subtraction binds tighter than >>, so the byte distance is divided by 4. For example,
        // begin 2000 and end 2012 gives 12 >> 2 = 3 elements.
        uint result = (uint)(*(int*)((nint)e + 16) - *(int*)((nint)e + 12) >> 2);
        return result;
    }

    internal static unsafe bool IteratorsDiffer(std.vector_int_const_iterator* e, std.vector_int_const_iterator* _Right)
    {
        // The inequality test is the negation of IteratorsEqual, so it runs the same container
        // checks.
        bool result = !IteratorsEqual(e, _Right);
        return result;
    }

    internal static unsafe std.basic_string* Dereference(std.list_string.const_iterator* e)
    {
        if (!HasContainer((std._Iterator_base_aux*)e))
        {
            _invalid_parameter_noinfo();
        }
        // The node word at +4 is compared with the container's head at +20. Dereferencing the end
        // position is rejected.
        if (*(int*)((nint)e + 4) == *(int*)((nint)GetContainer((std._Iterator_base_aux*)e) + 20))
        {
            _invalid_parameter_noinfo();
        }
        // The string value lies 8 bytes into the node, past the next pointer at offset 0.
        std.basic_string* result = NodeValue((std.hf._Node*)*(int*)((nint)e + 4));
        return result;
    }

    internal static unsafe bool IteratorsDiffer(std.list_string.const_iterator* e, std.list_string.const_iterator* _Right)
    {
        bool result = !IteratorsEqual(e, _Right);
        return result;
    }

    internal static unsafe std.basic_string* Dereference(std.vector_string_const_iterator* e)
    {
        if (!HasContainer((std._Iterator_base_aux*)e))
        {
            _invalid_parameter_noinfo();
        }
        // The check is unsigned and rejects any position at or past the container's +16 end. With
        // end 1084, a pointer of 1084 is rejected and 1056 is accepted.
        if ((uint)(*(int*)((nint)e + 4)) >= (uint)(*(int*)((nint)GetContainer((std._Iterator_base_aux*)e) + 16)))
        {
            _invalid_parameter_noinfo();
        }
        std.basic_string* result = (std.basic_string*)*(int*)((nint)e + 4);
        return result;
    }

    internal static unsafe bool IteratorsDiffer(std.vector_string_const_iterator* e, std.vector_string_const_iterator* _Right)
    {
        bool result = !IteratorsEqual(e, _Right);
        return result;
    }

    /// <summary>
    /// These AssignSlot overloads for fv, fy and gd each forward directly to slot_base at the same
    /// address.
    /// </summary>
    internal static unsafe sigc.fv* AssignSlot(sigc.fv* e, sigc.fv* src)
    {
        AssignSlot((sigc.slot_base*)e, (sigc.slot_base*)src);
        sigc.fv* result = e;
        return result;
    }

    /// <summary>
    /// The object pointer is read from the word at offset 0. The reference count at +4 is neither
    /// read nor changed.
    /// </summary>
    internal static unsafe Recordset_data_storage* GetPointer(boost.shared_ptr_Recordset_data_storage* e)
    {
        Recordset_data_storage* result = (Recordset_data_storage*)*(int*)e;
        return result;
    }

    internal static unsafe sigc.fy* AssignSlot(sigc.fy* e, sigc.fy* src)
    {
        AssignSlot((sigc.slot_base*)e, (sigc.slot_base*)src);
        sigc.fy* result = e;
        return result;
    }

    /// <summary>
    /// Copying fx goes through fz to slot_base, and copying ga goes through gb to slot_base. Each
    /// returns the destination.
    /// </summary>
    internal static unsafe sigc.fx* CopySlot(sigc.fx* e, sigc.fx* src)
    {
        CopySlot((sigc.fz*)e, (sigc.fz*)src);
        return e;
    }

    internal static unsafe sigc.gd* AssignSlot(sigc.gd* e, sigc.gd* src)
    {
        AssignSlot((sigc.slot_base*)e, (sigc.slot_base*)src);
        sigc.gd* result = e;
        return result;
    }

    internal static unsafe sigc.ga* CopySlot(sigc.ga* e, sigc.ga* src)
    {
        CopySlot((sigc.gb*)e, (sigc.gb*)src);
        return e;
    }

    /// <summary>
    /// DestroyContainer chains end at different bases: gm at hh, gn through hc and hf at hh, gv at
    /// hj, and hb through hd and hg at hk.
    /// </summary>
    internal static unsafe void DestroyContainer(std.gm* e)
    {
        DestroyContainer((std.hh*)e);
    }

    internal static unsafe void DestroyContainer(std.gn* e)
    {
        DestroyContainer((std.hc*)e);
    }

    internal static unsafe void DestroyContainer(std.gv* e)
    {
        DestroyContainer((std.hj*)e);
    }

    internal static unsafe void DestroyContainer(std.hb* e)
    {
        DestroyContainer((std.hd*)e);
    }

    internal static unsafe void DestroyContainer(std.hc* e)
    {
        DestroyContainer((std.hf*)e);
    }

    internal static unsafe void DestroyContainer(std.hd* e)
    {
        DestroyContainer((std.hg*)e);
    }

    internal static unsafe void DestroyContainer(std.hf* e)
    {
        DestroyContainer((std.hh*)e);
    }

    internal static unsafe void DestroyContainer(std.hg* e)
    {
        DestroyContainer((std.hk*)e);
    }

    /// <summary>
    /// The string allocator has nothing to initialise or copy, so both constructors simply return
    /// e.
    /// </summary>
    internal static unsafe std.allocator_string* ConstructAllocator(std.allocator_string* e)
    {
        return e;
    }

    internal static unsafe std.allocator_string* ConstructAllocator(std.allocator_string* e, std.allocator_string* f)
    {
        return e;
    }

    internal static unsafe void Deallocate(std.allocator_string* e, std.basic_string* _Ptr, uint count)
    {
        // The count is not used. The whole block starting at _Ptr is freed in one delete call.
        delete(_Ptr);
    }

    internal static unsafe std.basic_string* Allocate(std.allocator_string* e, uint _Count)
    {
        // The element count is passed to AllocateStrings, with 0 as the second argument.
        std.basic_string* result = AllocateStrings(_Count, 0);
        return result;
    }

    internal static unsafe uint MaxSize(std.vector_string* e)
    {
        // The size limit comes from the allocator stored 8 bytes into the vector.
        uint result = MaxSize((std.allocator_string*)((nint)e + 8));
        return result;
    }

    internal static unsafe bool AllocateStorage(std.vector_string* e, uint _Capacity)
    {
        *(int*)((nint)e + 12) = 0;
        *(int*)((nint)e + 16) = 0;
        *(int*)((nint)e + 20) = 0;
        bool result;
        // The three pointer words are cleared before this test. A zero capacity therefore leaves
        // an empty vector with null pointers and returns false.
        if (_Capacity == 0u)
        {
            result = false;
        }
        else
        {
            // Storage is allocated only when the request fits within MaxSize. On success, end
            // equals begin, and the capacity end is begin + capacity * 28. For example, capacity 3
            // at address 5000 gives end 5000 and limit 5084.
            if (MaxSize(e) < _Capacity)
            {
                StringVectorTooLong();
            }
            else
            {
                *(int*)((nint)e + 12) = (int)Allocate((std.allocator_string*)((nint)e + 8), _Capacity);
                *(int*)((nint)e + 16) = *(int*)((nint)e + 12);
                *(int*)((nint)e + 20) = *(int*)((nint)e + 12) + (int)_Capacity * 28;
            }
            result = true;
        }
        return result;
    }

    internal static unsafe void DestroyRange(std.vector_string* e, std.basic_string* _First, std.basic_string* _Last)
    {
        DestroyRange(_First, _Last, (std.allocator_string*)((nint)e + 8));
    }

    internal static unsafe void Tidy(std.vector_string* e)
    {
        // Destruction and freeing happen only when begin is non-null. The freed count is (limit -
        // begin) / 28. All three words are then cleared, so a second call finds a null begin and
        // does nothing.
        if (*(int*)((nint)e + 12) != 0)
        {
            DestroyRange(e, (std.basic_string*)*(int*)((nint)e + 12), (std.basic_string*)*(int*)((nint)e + 16));
            Deallocate((std.allocator_string*)((nint)e + 8), (std.basic_string*)*(int*)((nint)e + 12), (uint)((*(int*)((nint)e + 20) - *(int*)((nint)e + 12)) / 28));
        }
        *(int*)((nint)e + 12) = 0;
        *(int*)((nint)e + 16) = 0;
        *(int*)((nint)e + 20) = 0;
    }

    internal static unsafe std.hf._Node** NextNodeRef(std.hf._Node* _Pnode)
    {
        // The next pointer is at offset 0 of a node, so the node address itself serves as the
        // address of that field.
        return (std.hf._Node**)_Pnode;
    }

    internal static unsafe std.basic_string* NodeValue(std.hf._Node* _Pnode)
    {
        std.basic_string* result = (std.basic_string*)((nint)_Pnode + 8);
        return result;
    }

    internal static unsafe std.list_string.iterator* ListBegin(std.list_string* e, std.list_string.iterator* f)
    {
        // This overload passes the next node as an int word rather than as a node pointer.
        ConstructIterator(f, *(int*)NextNodeRef((std.hf._Node*)*(int*)((nint)e + 20)), e);
        std.list_string.iterator* result = f;
        return result;
    }

    internal static unsafe std.list_string.iterator* ListEnd(std.list_string* e, std.list_string.iterator* f)
    {
        ConstructIterator(f, *(int*)((nint)e + 20), e);
        std.list_string.iterator* result = f;
        return result;
    }

    /// <summary>
    /// Deallocate releases the head with a count of 1 only after both Destroy calls that read through
    /// it. The head pointer is then zeroed so the list no longer refers to freed memory.
    /// </summary>
    internal static unsafe void TidyList(std.list_string* e)
    {
        // ClearList runs before the head's next and previous fields are touched by the two Destroy
        // calls.
        ClearList(e);
        Destroy((std.allocator_string_node_pointer*)((nint)e + 12), NextNodeRef((std.hf._Node*)*(int*)((nint)e + 20)));
        Destroy((std.allocator_string_node_pointer*)((nint)e + 12), PrevNodeRef(*(int*)((nint)e + 20)));
        Deallocate((std.allocator_string_node*)((nint)e + 8), *(int*)((nint)e + 20), 1u);
        *(int*)((nint)e + 20) = 0;
    }

    internal static unsafe grt.ObjectRef* ConstructObjectRef(grt.ObjectRef* e)
    {
        ConstructValueRef((grt.ValueRef*)e);
        return e;
    }

    /// <summary>
    /// The wrapped object pointer is the ObjectRef's word at offset 0.
    /// </summary>
    internal static unsafe grt.@internal.Object* GetObject(grt.ObjectRef* e)
    {
        grt.@internal.Object* result = (grt.@internal.Object*)*(int*)e;
        return result;
    }

    internal static unsafe std.allocator_int* ConstructAllocator(std.allocator_int* e, std.allocator_int* f)
    {
        return e;
    }

    /// <summary>
    /// As with strings, the count is not used and the whole block is freed with delete.
    /// </summary>
    internal static unsafe void Deallocate(std.allocator_int* e, int* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static unsafe int* Allocate(std.allocator_int* e, uint _Count)
    {
        // The count is passed to AllocateInts, with 0 as the second argument.
        int* result = AllocateInts(_Count, 0);
        return result;
    }

    /// <summary>
    /// No state is copied, and the destination is returned unchanged.
    /// </summary>
    internal static unsafe std.go* ConstructAllocator(std.go* e, std.go* f)
    {
        return e;
    }

    internal static unsafe uint VectorCapacity(std.vector_int* e)
    {
        int capacity;
        // A null begin reports capacity 0. Otherwise the byte span from begin to limit is divided
        // by 4: begin 2000 and limit 2040 give 10.
        if (*(int*)((nint)e + 12) == 0)
        {
            capacity = 0;
        }
        else
        {
            capacity = *(int*)((nint)e + 20) - *(int*)((nint)e + 12) >> 2;
        }
        uint result = (uint)capacity;
        return result;
    }

    internal static unsafe std.vector_int_iterator* VectorEnd(std.vector_int* e, std.vector_int_iterator* f)
    {
        ConstructIterator(f, (int*)*(int*)((nint)e + 16), (std._Container_base_aux*)e);
        std.vector_int_iterator* result = f;
        return result;
    }

    internal static unsafe uint MaxSize(std.vector_int* e)
    {
        uint result = MaxSize((std.allocator_int*)((nint)e + 8));
        return result;
    }

    internal static unsafe bool AllocateStorage(std.vector_int* e, uint _Capacity)
    {
        *(int*)((nint)e + 12) = 0;
        *(int*)((nint)e + 16) = 0;
        *(int*)((nint)e + 20) = 0;
        bool result;
        if (_Capacity == 0u)
        {
            result = false;
        }
        else
        {
            // Same shape as the string version, with 4-byte elements: capacity 10 at address 3000
            // gives end 3000 and limit 3040.
            if (MaxSize(e) < _Capacity)
            {
                IntVectorTooLong();
            }
            else
            {
                *(int*)((nint)e + 12) = (int)Allocate((std.allocator_int*)((nint)e + 8), _Capacity);
                *(int*)((nint)e + 16) = *(int*)((nint)e + 12);
                *(int*)((nint)e + 20) = *(int*)((nint)e + 12) + (int)_Capacity * 4;
            }
            result = true;
        }
        return result;
    }

    internal static unsafe void DestroyRange(std.vector_int* e, int* _First, int* _Last)
    {
        DestroyRange(_First, _Last, (std.allocator_int*)((nint)e + 8));
    }

    internal static unsafe void Tidy(std.vector_int* e)
    {
        // Elements are destroyed and the block freed only when begin is non-null. The count is
        // (limit - begin) >> 2, and all three words are cleared afterwards.
        if (*(int*)((nint)e + 12) != 0)
        {
            DestroyRange(e, (int*)*(int*)((nint)e + 12), (int*)*(int*)((nint)e + 16));
            Deallocate((std.allocator_int*)((nint)e + 8), (int*)*(int*)((nint)e + 12), (uint)(*(int*)((nint)e + 20) - *(int*)((nint)e + 12) >> 2));
        }
        *(int*)((nint)e + 12) = 0;
        *(int*)((nint)e + 16) = 0;
        *(int*)((nint)e + 20) = 0;
    }

    internal static unsafe std.vector_int_iterator* ConstructIterator(std.vector_int_iterator* e, int* _Ptr, std._Container_base_aux* _Pvector)
    {
        // The mutable iterator is built by the const overload at the same address, so both
        // iterator types share one layout.
        ConstructIterator((std.vector_int_const_iterator*)e, _Ptr, _Pvector);
        return e;
    }

    internal static unsafe std.vector_int_const_iterator* ConstructIterator(std.vector_int_const_iterator* e, int* _Ptr, std._Container_base_aux* _Pvector)
    {
        ConstructIteratorBase((std.hl*)e);
        // The target must lie between the container's begin (+12) and end (+16), both included, so
        // an end iterator is allowed. With begin 2000 and end 2012, 2012 passes and 2016 fails. A
        // null container also fails.
        if (_Pvector == null || (uint)(*(int*)((nint)_Pvector + 12)) > (nuint)_Ptr || (nuint)_Ptr > (uint)(*(int*)((nint)_Pvector + 16)))
        {
            _invalid_parameter_noinfo();
        }
        // ConstructIteratorBase runs first, so the base word is set up before AdoptContainer
        // overwrites it. The position word is then stored at +4.
        AdoptContainer((std._Iterator_base_aux*)e, _Pvector);
        *(int*)((nint)e + 4) = (int)_Ptr;
        return e;
    }

    internal static unsafe bool IteratorsEqual(std.vector_int_const_iterator* e, std.vector_int_const_iterator* _Right)
    {
        // Only e must have a container, and the two iterators must share the same container word.
        // Positions are then compared by their +4 words.
        if (!HasContainer((std._Iterator_base_aux*)e) || !IsCompatible((std._Iterator_base_aux*)e, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        bool result = *(int*)((nint)e + 4) == *(int*)((nint)_Right + 4);
        return result;
    }

    internal static unsafe std.bu.bw* ListBegin(std.bu* e, std.bu.bw* f)
    {
        // The head at +20 and the next-node link are read the same way as for list_string, here
        // through NextNodeWord.
        ConstructIterator(f, *(int*)NextNodeWord(*(int*)((nint)e + 20)), e);
        std.bu.bw* result = f;
        return result;
    }

    internal static unsafe std.bu.bv* ListBegin(std.bu* e, std.bu.bv* f)
    {
        ConstructIterator(f, *(int*)NextNodeWord(*(int*)((nint)e + 20)), e);
        std.bu.bv* result = f;
        return result;
    }

    internal static unsafe std.bu.bv* ListEnd(std.bu* e, std.bu.bv* f)
    {
        // End is the head word at +20, matching the list_string layout.
        ConstructIterator(f, *(int*)((nint)e + 20), e);
        std.bu.bv* result = f;
        return result;
    }

    /// <summary>
    /// Same order as the other TidyList: the two Destroy calls read through the head before
    /// Deallocate releases it, and +20 is cleared last.
    /// </summary>
    internal static unsafe void TidyList(std.bu* e)
    {
        ClearList(e);
        Destroy((std.hx*)((nint)e + 12), NextNodeWord(*(int*)((nint)e + 20)));
        Destroy((std.hx*)((nint)e + 12), PrevNodeWord(*(int*)((nint)e + 20)));
        Deallocate((std.hw*)((nint)e + 8), *(int*)((nint)e + 20), 1u);
        *(int*)((nint)e + 20) = 0;
    }

    internal static unsafe std.gw* ConstructAllocator(std.gw* e, std.gw* f)
    {
        return e;
    }

    internal static unsafe std.list_string.const_iterator* ConstructIterator(std.list_string.const_iterator* e, std.hf._Node* _Pnode, std.list_string* _Plist)
    {
        // The node is stored before the null check on _Plist. No range check is made, so any node
        // word is accepted.
        ConstructIteratorBase((std.hm*)e);
        *(int*)((nint)e + 4) = (int)_Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        AdoptContainer((std._Iterator_base_aux*)e, (std._Container_base_aux*)_Plist);
        return e;
    }

    internal static unsafe std.list_string.const_iterator* Increment(std.list_string.const_iterator* e)
    {
        // Advancing needs a container and must not start from the head node. The new position is
        // read from the next pointer at offset 0 of the current node.
        if (!HasContainer((std._Iterator_base_aux*)e))
        {
            _invalid_parameter_noinfo();
        }
        if (*(int*)((nint)e + 4) == *(int*)((nint)GetContainer((std._Iterator_base_aux*)e) + 20))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((nint)e + 4) = *(int*)NextNodeRef((std.hf._Node*)*(int*)((nint)e + 4));
        std.list_string.const_iterator* result = e;
        return result;
    }

    internal static unsafe bool IteratorsEqual(std.list_string.const_iterator* e, std.list_string.const_iterator* _Right)
    {
        if (!HasContainer((std._Iterator_base_aux*)e) || !IsCompatible((std._Iterator_base_aux*)e, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        bool result = *(int*)((nint)e + 4) == *(int*)((nint)_Right + 4);
        return result;
    }

    internal static unsafe std.vector_string_const_iterator* ConstructIterator(std.vector_string_const_iterator* e, std.basic_string* _Ptr, std._Container_base_aux* _Pvector)
    {
        // Same bounds rule as the int version: the position must lie in [begin, end] of the
        // container, end included.
        ConstructIteratorBase((std.hn*)e);
        if (_Pvector == null || (uint)(*(int*)((nint)_Pvector + 12)) > (nuint)_Ptr || (nuint)_Ptr > (uint)(*(int*)((nint)_Pvector + 16)))
        {
            _invalid_parameter_noinfo();
        }
        AdoptContainer((std._Iterator_base_aux*)e, _Pvector);
        *(int*)((nint)e + 4) = (int)_Ptr;
        return e;
    }

    internal static unsafe std.vector_string_const_iterator* Increment(std.vector_string_const_iterator* e)
    {
        if (!HasContainer((std._Iterator_base_aux*)e))
        {
            _invalid_parameter_noinfo();
        }
        // An iterator at or past end cannot advance. Otherwise the position moves by one 28-byte
        // string element.
        if ((uint)(*(int*)((nint)e + 4)) >= (uint)(*(int*)((nint)GetContainer((std._Iterator_base_aux*)e) + 16)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((nint)e + 4) = *(int*)((nint)e + 4) + 28;
        std.vector_string_const_iterator* result = e;
        return result;
    }

    internal static unsafe bool IteratorsEqual(std.vector_string_const_iterator* e, std.vector_string_const_iterator* _Right)
    {
        // Equality needs a container on e and a matching container word on _Right. The positions
        // at +4 are then compared.
        if (!HasContainer((std._Iterator_base_aux*)e) || !IsCompatible((std._Iterator_base_aux*)e, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        bool result = *(int*)((nint)e + 4) == *(int*)((nint)_Right + 4);
        return result;
    }

    /// <summary>
    /// Both overloads forward the copy to slot_base at the same addresses and return the
    /// destination.
    /// </summary>
    internal static unsafe sigc.fz* CopySlot(sigc.fz* e, sigc.fz* src)
    {
        CopySlot((sigc.slot_base*)e, (sigc.slot_base*)src);
        return e;
    }

    internal static unsafe sigc.gb* CopySlot(sigc.gb* e, sigc.gb* src)
    {
        CopySlot((sigc.slot_base*)e, (sigc.slot_base*)src);
        return e;
    }

    /// <summary>
    /// Each GetPointer returns the raw pointer word at offset 0 without touching the reference
    /// count.
    /// </summary>
    internal static unsafe Recordset* GetPointer(boost.shared_ptr_Recordset* e)
    {
        Recordset* result = (Recordset*)*(int*)e;
        return result;
    }

    internal static unsafe Sql_editor* GetPointer(boost.shared_ptr_Sql_editor* e)
    {
        Sql_editor* result = (Sql_editor*)*(int*)e;
        return result;
    }

    /// <summary>
    /// Each iterator base constructor forwards at the same address (hl to hp, hm to hq, hn to hr)
    /// and returns e.
    /// </summary>
    internal static unsafe std.hl* ConstructIteratorBase(std.hl* e)
    {
        ConstructIteratorBase((std.hp*)e);
        return e;
    }

    internal static unsafe std.hm* ConstructIteratorBase(std.hm* e)
    {
        ConstructIteratorBase((std.hq*)e);
        return e;
    }

    internal static unsafe std.hn* ConstructIteratorBase(std.hn* e)
    {
        ConstructIteratorBase((std.hr*)e);
        return e;
    }

    /// <summary>
    /// DestroySharedPtr runs before the optional free. Bit 0 of flags controls only the delete, and e
    /// is returned in both cases.
    /// </summary>
    internal static unsafe void* DeleteSharedPtr(boost.shared_ptr_Recordset* e, uint flags)
    {
        DestroySharedPtr(e);
        if ((flags & 1u) != 0u)
        {
            delete(e);
        }
        void* result = e;
        return result;
    }

    internal static unsafe void* DeleteSharedPtr(boost.shared_ptr_Recordset_data_storage* e, uint flags)
    {
        // Destroying a data_storage shared pointer releases only the count at +4. delete then runs
        // only when bit 0 of flags is set.
        DestroySharedPtr(e);
        if ((flags & 1u) != 0u)
        {
            delete(e);
        }
        void* result = e;
        return result;
    }
}
