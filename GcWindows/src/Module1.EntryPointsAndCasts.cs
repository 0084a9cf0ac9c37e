internal partial class Module1
{
    /// <summary>
    /// Reinterprets the same address as a GcString without any type or null check, so a null
    /// argument comes back as null.
    /// </summary>
    internal static unsafe GcString* CastToGcString(AbuBase* _Val)
    {
        return ((GcString*)(_Val));
    }
    
    /// <summary>
    /// Writes the address of _Where into the first 8 bytes of the iterator and returns that
    /// iterator so the call can be chained. self is not read.
    /// </summary>
    internal static unsafe StringIterator* StoreLongPointer(AbzSource* self, StringIterator* iterator, AcbSlot* _Where)
    {
        *((long*)(iterator)) = (long)(_Where);
        return iterator;
    }
    
    internal static unsafe std.acs* CastToStdIterator(FloatHolder* self)
    {
        return ((std.acs*)(self));
    }
    
    /// <summary>
    /// Reads the slot's first four bytes as a float, so the slot must start with a float field.
    /// AsFloatPointer below returns the address of that same field instead of its value.
    /// </summary>
    internal static unsafe float ReadFloat(StringSlot* self)
    {
        return *((float*)(self));
    }
    
    /// <summary>
    /// Returns a fixed element-count limit without reading self. GetMaxAciVectorSize returns the
    /// same constant.
    /// </summary>
    internal static unsafe ulong GetMaxVectorSize(AbzSource* self)
    {
        return 256204778801521550ul;
    }
    
    /// <summary>
    /// The guard holds a single pointer in its first 8 bytes. hbj runs on it only when that pointer
    /// is nonzero, so a zeroed guard does nothing here. The stored value is not cleared afterwards.
    /// </summary>
    internal static unsafe void ReleaseClearGuard(StringSlot._Clear_guard* self)
    {
        ulong _Ptr = ((ulong)(*((long*)(self))));
        if ((_Ptr != 0))
        {
            hbj(_Ptr);
        }
    }
    
    /// <summary>
    /// Arms the guard by storing the target's address. ReleaseClearGuard acts on whatever address
    /// is stored when it runs.
    /// </summary>
    internal static unsafe StringSlot._Clear_guard* SetClearGuardTarget(StringSlot._Clear_guard* self, StringSlot* _Target_)
    {
        *((long*)(self)) = (long)(_Target_);
        return self;
    }
    
    /// <summary>
    /// Reads the pointer held in the slot's first 8 bytes and adds 16 to it, skipping a 16-byte
    /// header. For example, a stored address 0x1000 gives 0x1010. A zero slot gives 16, not null.
    /// </summary>
    internal static unsafe AbuBase* GetDataPointer(AboSlot* self)
    {
        return ((AbuBase*)((*((long*)(self))) + 16));
    }
    
    /// <summary>
    /// Compares only the addresses held in the first 8 bytes of both slots, so two slots pointing
    /// at equal but distinct objects count as different. EqualPointers below returns exactly the
    /// opposite result.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NotEqualPointers(AcfSlot* self, AcfSlot* _Right)
    {
        return !(((*((long*)(self))) == (*((long*)(_Right)))));
    }
    
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EqualPointers(AcfSlot* self, AcfSlot* _Right)
    {
        return ((*((long*)(self))) == (*((long*)(_Right))));
    }
    
    /// <summary>
    /// Same header skip as GetDataPointer: the stored address plus 16 bytes, with no null check.
    /// </summary>
    internal static unsafe AbuBase* GetHeaderDataPointer(AcfSlot* self)
    {
        return ((AbuBase*)((*((long*)(self))) + 16));
    }
    
    /// <summary>
    /// Returns a fixed length limit and ignores self. GetMaxAchVectorSize returns the same value.
    /// </summary>
    internal static unsafe ulong GetMaxStringLength(StringValue* self)
    {
        return 0x1FFFFFFFFFFFFFFF;
    }
    
    internal static unsafe float* AsFloatPointer(StringSlot* self)
    {
        return ((float*)(self));
    }
    
    internal static unsafe AciAllocator* AsAciPointer(AbzSource* self)
    {
        return ((AciAllocator*)(self));
    }
    
    internal static unsafe ulong GetMaxAciVectorSize(AciAllocator* allocator)
    {
        return 256204778801521550ul;
    }
    
    internal static unsafe AchBase* AsAchPointer(AchSource* self)
    {
        return ((AchBase*)(self));
    }
    
    internal static unsafe ulong GetMaxAchVectorSize(AchBase* allocator)
    {
        return 0x1FFFFFFFFFFFFFFF;
    }
    
    internal static unsafe AciAllocator* AsAciFromAck(std.NativeBlock16G* self)
    {
        return ((AciAllocator*)(self));
    }
    
    internal static unsafe float* AsFloatFromAcc(FloatSlot* self)
    {
        return ((float*)(self));
    }
    
    /// <summary>
    /// Copies the float that value points to into the first four bytes of self. The tag only
    /// selects this overload and is never read. value is dereferenced unconditionally, so it must
    /// not be null.
    /// </summary>
    internal static unsafe std.acu* AssignFloatValue(std.acu* self, std._Zero_then_variadic_args_t tag, float* value)
    {
        *((float*)(self)) = *value;
        return self;
    }
    
    /// <summary>
    /// Returns the allocator unchanged and ignores iteratorBase. ReturnAchSelf works the same way.
    /// </summary>
    internal static unsafe AciAllocator* ReturnSelfAci(AciAllocator* self, AcdBase* iteratorBase)
    {
        return self;
    }
    
    /// <summary>
    /// Identity pass-through. Every Return* helper in this class with a single argument hands that
    /// argument back unchanged.
    /// </summary>
    internal static unsafe GcString* ReturnGcString(GcString* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe EffectivePropertyInfo** ReturnPropertyInfoPointer(EffectivePropertyInfo** _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe GcString* ReturnGcStringAlt(GcString* _Arg)
    {
        return _Arg;
    }
    
    /// <summary>
    /// Stores the GcString address in the first 8 bytes of the tuple. SetTupleThisArg and
    /// SetTupleExactArgs do the same, and GetTupleGcString reads the address back.
    /// </summary>
    internal static unsafe NativeWord8A* SetTupleValue(NativeWord8A* self, GcString* value)
    {
        *((long*)(self)) = (long)(value);
        return self;
    }
    
    internal static unsafe NativeValue* ReturnAcx(NativeValue* self)
    {
        return self;
    }
    
    /// <summary>
    /// The body is empty, so any range leaves memory untouched, whether it is empty, reversed or
    /// full. NoOpAcbInit likewise does nothing.
    /// </summary>
    internal static unsafe void NoOpRangeInit(AboSlot** _First, AboSlot** _Last)
    {
    }
    
    internal static unsafe AbuBase* ReturnAbu(AbuBase* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe AcdBase* ReturnAcd(AcdBase* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe void NoOpAcbInit(AcbSlot** _Obj)
    {
    }
    
    internal static unsafe float* ReturnFloatPointer(float* _Arg)
    {
        return _Arg;
    }
    
    /// <summary>
    /// The allocator is ignored. The buffer is reinterpreted as a GcString and handed to jmk.
    /// </summary>
    internal static unsafe void ReleaseAciBuffer(AciAllocator* allocator, AbuBase* _Ptr)
    {
        jmk(((GcString*)(_Ptr)));
    }
    
    internal static unsafe AcbSlot** ReturnAcbPointer(AcbSlot** _Val)
    {
        return _Val;
    }
    
    internal static unsafe AcbSlot** ReturnAcbPointerAlt(AcbSlot** _Arg)
    {
        return _Arg;
    }
    
    /// <summary>
    /// Puts the new pointer in place and returns the previous one. If *_Val held A and *_New_val
    /// held B, *_Val holds B afterwards and A is returned. *_New_val itself is left unchanged.
    /// </summary>
    internal static unsafe AcbSlot* ExchangeAcbValue(AcbSlot** _Val, void** _New_val)
    {
        long _Old_val = *((long*)(_Val));
        *((long*)(_Val)) = *((long*)(_New_val));
        return (AcbSlot*)(_Old_val);
    }
    
    /// <summary>
    /// Copies only the pointer value, so afterwards both locations refer to the same object.
    /// </summary>
    internal static unsafe void CopyAcbValue(AcbSlot** _Obj, AcbSlot** source)
    {
        *((long*)(_Obj)) = *((long*)(source));
    }
    
    internal static unsafe AceSlot* ReturnAce(AceSlot* _Val)
    {
        return _Val;
    }
    
    /// <summary>
    /// Negates jqw on the two keys. self is not used. EqualGcStrings below returns jqw directly, so
    /// the two helpers always disagree on the same input.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NotEqualGcStrings(FloatSlot* self, GcString* _Keyval1, GcString* _Keyval2)
    {
        return !(jqw(_Keyval1, _Keyval2));
    }
    
    /// <summary>
    /// Runs jmk on the object first and frees its 56-byte block only when bit 0 of flags is set.
    /// With flags 0 the memory stays allocated. self is returned either way, and after a free that
    /// address must not be dereferenced.
    /// </summary>
    internal static unsafe void* DeleteGcStringBuffer(AbuBase* self, uint flags)
    {
        jmk(((GcString*)(self)));
        if (((flags & 1) 
                    != 0))
        {
            delete(((void*)(self)), 56);
        }
        return ((void*)(self));
    }
    
    internal static unsafe std.acz* CastToAcz(std.acu* self)
    {
        return ((std.acz*)(self));
    }
    
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EqualGcStrings(std.acz* self, GcString* _Left, GcString* _Right)
    {
        return jqw(_Left, _Right);
    }
    
    internal static unsafe AchBase* ReturnAchSelf(AchBase* self, AcdBase* iteratorBase)
    {
        return self;
    }
    
    internal static unsafe NativeWord8A* SetTupleThisArg(NativeWord8A* self, GcString* _This_arg)
    {
        *((long*)(self)) = (long)(_This_arg);
        return self;
    }
    
    internal static unsafe std.piecewise_construct_t* ReturnPiecewiseTag(std.piecewise_construct_t* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe NativeWord8A* ReturnAcwAlt(NativeWord8A* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe NativeValue* ReturnAcxAlt(NativeValue* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe AcbSlot** ReturnAcbPointerTwo(AcbSlot** _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe StringIterator* ReturnAbv(StringIterator* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe AboSlot* ReturnAbo(AboSlot* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe AcbSlot** ReturnAcbPointerThree(AcbSlot** _Arg)
    {
        return _Arg;
    }
    
    /// <summary>
    /// The _Exact_args_t tag only picks the overload. The store is identical to SetTupleValue.
    /// </summary>
    internal static unsafe NativeWord8A* SetTupleExactArgs(NativeWord8A* self, std._Exact_args_t tag, GcString* _This_arg)
    {
        *((long*)(self)) = (long)(_This_arg);
        return self;
    }
    
    internal static unsafe AboSlot* ReturnAboAlt(AboSlot* _Val)
    {
        return _Val;
    }
    
    internal static unsafe NativeValue* ReturnAcxExact(NativeValue* self, std._Exact_args_t tag)
    {
        return self;
    }
    
    /// <summary>
    /// Stores the GcString address as the first 8-byte field of the ada value and returns it for
    /// chaining.
    /// </summary>
    internal static unsafe std.ada* SetAdaValue(std.ada* self, GcString* _Arg)
    {
        *((long*)(self)) = (long)(_Arg);
        return self;
    }
    
    /// <summary>
    /// Reads back the address that the SetTuple* helpers wrote. A tuple that was never set yields
    /// whatever its first field holds.
    /// </summary>
    internal static unsafe GcString* GetTupleGcString(NativeWord8A* _Tuple)
    {
        return (GcString*)(*((long*)(_Tuple)));
    }
    
    internal static unsafe NativeWord8A* ReturnAcwTwo(NativeWord8A* _Arg)
    {
        return _Arg;
    }
    
    /// <summary>
    /// Marked SpecialName so it serves as the assignment operator. It leaves self as it is, never
    /// reads other, and returns self for chaining.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeValue* AssignAcx(NativeValue* self, NativeValue* other)
    {
        return self;
    }
    
    /// <summary>
    /// Compares the two values as unsigned 64-bit numbers and returns the pointer to the larger
    /// one, or _Left on a tie. For example, 3 and 8 give _Right. The ulong casts keep values above
    /// long.MaxValue from comparing as negative.
    /// </summary>
    internal static unsafe ulong* MaxULongPointer(ulong* _Left, ulong* _Right)
    {
        return ((ulong*)(((((ulong)(*((long*)(_Left)))) 
                        < ((ulong)(*((long*)(_Right))))) 
                        ? _Right : _Left)));
    }
    
    /// <summary>
    /// Passes _Value - 1 to jqx and adds one to the result. For example, _Value 8 passes 7 to jqx.
    /// </summary>
    internal static uint GetBitCeilingIndex(ulong _Value)
    {
        return (jqx((_Value - 1)) + 1);
    }
    
    /// <summary>
    /// self is ignored, and the hash comes from jqy on the key alone.
    /// </summary>
    internal static unsafe ulong GetKeyHash(std.acs* self, GcString* key)
    {
        return jqy(key);
    }
    
    /// <summary>
    /// Placement form: returns _Where unchanged and allocates nothing. size and tag only match the
    /// call shape. The other PlacementNew overloads differ only in the tag type.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong size, void* _Where, ee.__clr_placement_new_t tag)
    {
        return _Where;
    }
    
    internal static unsafe Dalvivo.ErrorStatus assertLivePreviewSafe(GcApDocument* pDoc)
    {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }
    
    /// <summary>
    /// The explicit cast throws if the bound object is of another type, so the null check covers
    /// only an absent object. RaiseAllSystemVariablesChanged repeats this logic for the ribbon
    /// service.
    /// </summary>
    internal static void daltaniaRaiseAllPropertyChanged()
    {
        Solvania.Renvevel.Windows.Data.SystemVariables systemVariables = ((Solvania.Renvevel.Windows.Data.SystemVariables)(Solvania.Renvevel.ApplicationServices.Application.UIBindings.SystemVariables));
        if ((systemVariables != null))
        {
            systemVariables.RaiseAllPropertyChanged();
        }
    }
    
    /// <summary>
    /// The application is initialized before the objects from hve and hrx are registered in service
    /// slots 161 and 160. UninitializeModule must undo these steps.
    /// </summary>
    internal static unsafe void InitializeModule(DaltaniaModule* self)
    {
        Solvania.Renvevel.ApplicationServices.Application.Initialize();
        gcrxSetService(161, ((GcRxObject*)(hve())));
        gcrxSetService(160, ((GcRxObject*)(hrx())));
    }
    
    /// <summary>
    /// Undoes InitializeModule in reverse order: slots 160 and 161 are set to null before the
    /// application cleanup runs.
    /// </summary>
    internal static unsafe void UninitializeModule(DaltaniaModule* self)
    {
        gcrxSetService(160, null);
        gcrxSetService(161, null);
        Solvania.Renvevel.ApplicationServices.Application.CleanUp();
    }
    
    /// <summary>
    /// Ignores msg and pkt and reports kRetOK for every message.
    /// </summary>
    internal static unsafe GcRx.AppRetCode HandleAppMessage(DaltaniaModule* self, GcRx.AppMsgCode msg, void* pkt)
    {
        return GcRx.AppRetCode.kRetOK;
    }
    
    /// <summary>
    /// Builds the module object once and caches it in cwh. The first call passes the handle to hhw
    /// and zeroes the caller's handle. Later calls return the cached object and leave hModule
    /// untouched, until deleteModuleObject nulls cwh.
    /// </summary>
    internal static unsafe GcRxModule* gcrxCreateModuleObject(HINSTANCE__** hModule)
    {
        if ((cwh == null))
        {
            cwh = ((GcRxModule*)(hhw((*((long*)(hModule))))));
            *((long*)(hModule)) = 0;
        }
        return cwh;
    }
    
    internal static unsafe void gcrxGetApiVersion(int* nMajorVersion, int* nMinorVersion, int* nMajorBuildVersion, int* nMinorBuildVersion)
    {
        *nMajorVersion = 27;
        *nMinorVersion = 0;
        *nMajorBuildVersion = 0;
        *nMinorBuildVersion = 0;
    }
    
    /// <summary>
    /// Only forgets the cached pointer and frees nothing itself. The next gcrxCreateModuleObject
    /// call therefore builds a new object.
    /// </summary>
    internal static unsafe void deleteModuleObject()
    {
        cwh = null;
    }
    
    /// <summary>
    /// A wrapper counts as holding an element when its first 8-byte field is nonzero. The Has*
    /// helpers below apply the same test to the other wrapper types.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasXmlElement(XmlElementPtr* self)
    {
        return ((*((long*)(self))) != 0);
    }
    
    /// <summary>
    /// Returns the held interface pointer, or raises a fixed COM error when it is zero. The
    /// trailing null return matters only if _com_issue_error returns.
    /// </summary>
    internal static unsafe MSXML2.IXMLDOMElement* GetXmlElementOrThrow(XmlElementPtr* self)
    {
        ulong p = ((ulong)(*((long*)(self))));
        if ((p != 0))
        {
            return (MSXML2.IXMLDOMElement*)(p);
        }
        _com_issue_error(-2147467261);
        return null;
    }
    
    /// <summary>
    /// Unlike GetXmlElementOrThrow, this does no check and can return null. GetXmlNodeRaw behaves
    /// the same.
    /// </summary>
    internal static unsafe MSXML2.IXMLDOMElement* GetXmlElementRaw(XmlElementPtr* self)
    {
        return (MSXML2.IXMLDOMElement*)(*((long*)(self)));
    }
    
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasXmlDocument(XmlDocumentPtr* self)
    {
        return ((*((long*)(self))) != 0);
    }
    
    /// <summary>
    /// Same check-or-raise pattern as GetXmlElementOrThrow, applied to the document pointer. The
    /// named-node-map, node-list and node getters below repeat it.
    /// </summary>
    internal static unsafe MSXML2.IXMLDOMDocument* GetXmlDocumentOrThrow(XmlDocumentPtr* self)
    {
        ulong p = ((ulong)(*((long*)(self))));
        if ((p != 0))
        {
            return (MSXML2.IXMLDOMDocument*)(p);
        }
        _com_issue_error(-2147467261);
        return null;
    }
    
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasXmlNamedNodeMap(XmlNamedNodeMapPtr* self)
    {
        return ((*((long*)(self))) != 0);
    }
    
    internal static unsafe MSXML2.IXMLDOMNamedNodeMap* GetXmlNamedNodeMapOrThrow(XmlNamedNodeMapPtr* self)
    {
        ulong p = ((ulong)(*((long*)(self))));
        if ((p != 0))
        {
            return (MSXML2.IXMLDOMNamedNodeMap*)(p);
        }
        _com_issue_error(-2147467261);
        return null;
    }
    
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasXmlNodeList(XmlNodeListPtr* self)
    {
        return ((*((long*)(self))) != 0);
    }
    
    internal static unsafe MSXML2.IXMLDOMNodeList* GetXmlNodeListOrThrow(XmlNodeListPtr* self)
    {
        ulong p = ((ulong)(*((long*)(self))));
        if ((p != 0))
        {
            return (MSXML2.IXMLDOMNodeList*)(p);
        }
        _com_issue_error(-2147467261);
        return null;
    }
    
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasXmlNode(XmlNodePtr* self)
    {
        return ((*((long*)(self))) != 0);
    }
    
    internal static unsafe MSXML2.IXMLDOMNode* GetXmlNodeOrThrow(XmlNodePtr* self)
    {
        ulong p = ((ulong)(*((long*)(self))));
        if ((p != 0))
        {
            return (MSXML2.IXMLDOMNode*)(p);
        }
        _com_issue_error(-2147467261);
        return null;
    }
    
    internal static unsafe MSXML2.IXMLDOMNode* GetXmlNodeRaw(XmlNodePtr* self)
    {
        return (MSXML2.IXMLDOMNode*)(*((long*)(self)));
    }
    
    /// <summary>
    /// Both this and DestroyModule reinterpret their argument as a GcRxExtendModule and pass it to
    /// jrd.
    /// </summary>
    internal static unsafe void DestroyNativeStateBlock(NativeStateBlock* self)
    {
        jrd(((GcRxExtendModule*)(self)));
    }
    
    internal static unsafe void DestroyModule(DaltaniaModule* self)
    {
        jrd(((GcRxExtendModule*)(self)));
    }
    
    /// <summary>
    /// self is zeroed before hiy runs, so the wrapper starts from null whatever it held before. A
    /// negative HRESULT is raised, except -2147467262. That code is tolerated, and self is returned
    /// as hiy left it.
    /// </summary>
    internal static unsafe XmlNodePtr* AttachXmlNode(XmlNodePtr* self, IUnknown* p)
    {
        *((long*)(self)) = 0;
        int hr = hiy(self, p);
        if (((hr 
                    < 0) 
                    && (hr != -2147467262)))
        {
            _com_issue_error(hr);
        }
        return self;
    }
    
    /// <summary>
    /// Same zero-then-attach sequence as AttachXmlNode, using hja and tolerating the same single
    /// failure code.
    /// </summary>
    internal static unsafe XmlElementPtr* AttachXmlElement(XmlElementPtr* self, IUnknown* p)
    {
        *((long*)(self)) = 0;
        int hr = hja(self, p);
        if (((hr 
                    < 0) 
                    && (hr != -2147467262)))
        {
            _com_issue_error(hr);
        }
        return self;
    }
    
    /// <summary>
    /// Moves the pointer out of cp. A cp holding P leaves self holding P and cp holding 0, so only
    /// one wrapper refers to P. Whatever self held before is overwritten without being read.
    /// </summary>
    internal static unsafe XmlNodePtr* MoveXmlNode(XmlNodePtr* self, XmlNodePtr* cp)
    {
        *((long*)(self)) = *((long*)(cp));
        *((long*)(cp)) = 0;
        return self;
    }
    
    internal static unsafe void* PlacementNew(ulong size, void* _Where, oa.__clr_placement_new_t tag)
    {
        return _Where;
    }
    
    /// <summary>
    /// With fCopy, self is initialized and VariantCopy duplicates varSrc, which stays intact; a
    /// failure is raised. Without it, self and varSrc are passed to hjq with size 24, the size of a
    /// 64-bit VARIANT. varSrc's vt field is then set to 0 (VT_EMPTY), so clearing varSrc later
    /// releases nothing.
    /// </summary>
    internal static unsafe _variant_t* AttachVariant(_variant_t* self, tagVARIANT* varSrc, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool fCopy)
    {
        if (fCopy)
        {
            VariantInit(((tagVARIANT*)(self)));
            int hr = VariantCopy(((tagVARIANT*)(self)), varSrc);
            if ((hr < 0))
            {
                _com_issue_error(hr);
            }
        }
        else
        {
            hjq(((void*)(self)), 24, ((void*)(varSrc)), 24);
            *((short*)(varSrc)) = 0;
        }
        return self;
    }
    
    internal static unsafe _variant_t* InitVariant(_variant_t* self)
    {
        VariantInit(((tagVARIANT*)(self)));
        return self;
    }
    
    /// <summary>
    /// VariantClear frees whatever the variant holds and leaves it empty.
    /// </summary>
    internal static unsafe void ClearVariant(_variant_t* self)
    {
        VariantClear(((tagVARIANT*)(self)));
    }
    
    /// <summary>
    /// Only negative HRESULTs count as failures, so zero and positive success codes such as S_FALSE
    /// pass silently.
    /// </summary>
    internal static void ThrowIfFailed(int hr)
    {
        if ((hr < 0))
        {
            _com_issue_error(hr);
        }
    }
    
    /// <summary>
    /// A null pSrc means convert in place. The conversion is skipped only when converting in place
    /// to the type self already has. For example, self with vt 3, vartype 3 and pSrc null does
    /// nothing. A distinct pSrc is always converted.
    /// </summary>
    internal static unsafe void ChangeVariantType(_variant_t* self, ushort vartype, _variant_t* pSrc)
    {
        if ((pSrc == null))
        {
            pSrc = self;
        }
        if ((((nint)(self) != (nint)(pSrc)) 
                    || (vartype != *((ushort*)(self)))))
        {
            int hr = VariantChangeType(((tagVARIANT*)(self)), ((tagVARIANT*)(pSrc)), 0, vartype);
            if ((hr < 0))
            {
                _com_issue_error(hr);
            }
        }
    }
    
    /// <summary>
    /// Allocates a 24-byte Data_t and builds it with hkh. If hkh throws, _Success stays false and
    /// the finally block frees the block. A null allocation leaves data null. self is assigned
    /// before the check, so it holds null when the error is raised.
    /// </summary>
    internal static unsafe _bstr_t* AttachBstr(_bstr_t* self, char* bstr, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool fCopy)
    {
        _bstr_t.Data_t* data;
        _bstr_t.Data_t* _This = ((_bstr_t.Data_t*)(@new(24)));
        bool _Success = false;
        try
        {
            if ((_This != null))
            {
                data = hkh(_This, bstr, fCopy);
                _Success = true;
            }
            else
            {
                data = null;
                _Success = true;
            }
        }
        finally
        {
            if (!_Success)
            {
                delete(((void*)(_This)), 24);
            }
        }
        *((long*)(self)) = (long)(data);
        if ((data == null))
        {
            _com_issue_error(-2147024882);
        }
        return self;
    }
    
    /// <summary>
    /// The first field is the BSTR itself. A null BSTR counts as length 0. Otherwise SysStringLen
    /// reads the stored length prefix, so embedded null characters are counted.
    /// </summary>
    internal static unsafe uint GetBstrLength(_bstr_t.Data_t* self)
    {
        ulong s = ((ulong)(*((long*)(self))));
        if ((s != 0))
        {
            return SysStringLen((char*)s);
        }
        else
        {
            return 0;
        }
    }
    
    /// <summary>
    /// The strings are equal exactly when hkm returns 0.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EqualBstr(_bstr_t* self, _bstr_t* str)
    {
        return (hkm(self, str) == 0);
    }
    
    internal static unsafe void* AllocateBytes2(ulong sz)
    {
        return @new(sz);
    }
    
    internal static unsafe void ReleaseBstrData(_bstr_t.Data_t* self)
    {
        hkx(self);
    }
    
    /// <summary>
    /// Runs hkx first and frees the 24-byte block only when bit 0 of flags is set. self is returned
    /// either way, matching DeleteGcStringBuffer's pattern.
    /// </summary>
    internal static unsafe void* DeleteBstrData(_bstr_t.Data_t* self, uint flags)
    {
        hkx(self);
        if (((flags & 1) 
                    != 0))
        {
            delete(((void*)(self)), 24);
        }
        return ((void*)(self));
    }
    
    /// <summary>
    /// Passes the held data to hla and zeroes the field, so a second call does nothing.
    /// ReleaseBstrAlt is identical.
    /// </summary>
    internal static unsafe void ReleaseBstr(_bstr_t* self)
    {
        ulong _Old = ((ulong)(*((long*)(self))));
        if ((_Old != 0))
        {
            hla(_Old);
            *((long*)(self)) = 0;
        }
    }
    
    internal static unsafe void ReleaseBstrAlt(_bstr_t* self)
    {
        ulong _Old = ((ulong)(*((long*)(self))));
        if ((_Old != 0))
        {
            hla(_Old);
            *((long*)(self)) = 0;
        }
    }
    
    /// <summary>
    /// Returns the address of the first field, where the BSTR pointer lives.
    /// </summary>
    internal static unsafe char** GetBstrCharPointer(_bstr_t.Data_t* self)
    {
        return ((char**)(self));
    }
    
    internal static unsafe void* PlacementNew(ulong size, void* _Where, dk.__clr_placement_new_t tag)
    {
        return _Where;
    }
    
    /// <summary>
    /// Does nothing on an empty record. Otherwise it is reinterpreted and passed to hmm.
    /// ReleasePointerRef and ReleaseAdqRef follow this pattern with hmp and hms.
    /// </summary>
    internal static unsafe void ReleaseObjectRef(HandleRecordE* self)
    {
        if ((*((long*)(self)) != 0))
        {
            hmm(((HandleRecordN*)(self)));
        }
    }
    
    internal static unsafe void ReleasePointerRef(HandleRecordD* self)
    {
        if ((*((long*)(self)) != 0))
        {
            hmp(((HandleRecordM*)(self)));
        }
    }
    
    internal static unsafe void ReleaseAdqRef(HandleRecordA* self)
    {
        if ((*((long*)(self)) != 0))
        {
            hms(((HandleRecordI*)(self)));
        }
    }
    
    /// <summary>
    /// Forwards the whole request to hml on the reinterpreted record and returns its status
    /// unchanged.
    /// </summary>
    internal static unsafe Dalvivo.ErrorStatus OpenObjectRef(HandleRecordE* self, GcDbObjectId objId, GcDb.OpenMode mode, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool openErased)
    {
        return hml(((HandleRecordN*)(self)), objId, mode, openErased);
    }
    
    internal static unsafe void ReleaseAdrRef(HandleRecordN* self)
    {
        if ((*((long*)(self)) != 0))
        {
            hmm(self);
        }
    }
    
    internal static unsafe GcDbSun* GetAdrObject(HandleRecordN* self)
    {
        return (GcDbSun*)(*((long*)(self)));
    }
    
    /// <summary>
    /// Reports eNullObjectPointer for an empty record instead of calling hmm. Otherwise it runs hmm
    /// and returns eOk. CloseAdsObject does the same with hmp.
    /// </summary>
    internal static unsafe Dalvivo.ErrorStatus CloseAdrObject(HandleRecordN* self)
    {
        if ((*((long*)(self)) == 0))
        {
            return Dalvivo.ErrorStatus.eNullObjectPointer;
        }
        hmm(self);
        return Dalvivo.ErrorStatus.eOk;
    }
    
    internal static unsafe void ReleaseAdsRef(HandleRecordM* self)
    {
        if ((*((long*)(self)) != 0))
        {
            hmp(self);
        }
    }
    
    internal static unsafe GcDbObject* GetAdsObject(HandleRecordM* self)
    {
        return (GcDbObject*)(*((long*)(self)));
    }
    
    internal static unsafe Dalvivo.ErrorStatus CloseAdsObject(HandleRecordM* self)
    {
        if ((*((long*)(self)) == 0))
        {
            return Dalvivo.ErrorStatus.eNullObjectPointer;
        }
        hmp(self);
        return Dalvivo.ErrorStatus.eOk;
    }
    
    internal static unsafe Dalvivo.ErrorStatus OpenAdqObject(HandleRecordA* self, GcDbObjectId objId, GcDb.OpenMode mode, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool openErased)
    {
        return hmr(((HandleRecordI*)(self)), objId, mode, openErased);
    }
    
    internal static unsafe void ReleaseAdtRef(HandleRecordI* self)
    {
        if ((*((long*)(self)) != 0))
        {
            hms(self);
        }
    }
    
    internal static unsafe GcDbBackground* GetAdtBackground(HandleRecordI* self)
    {
        return (GcDbBackground*)(*((long*)(self)));
    }
    
    /// <summary>
    /// Convenience overload that passes 0 as the fifth argument of the full gcdbOpenObject.
    /// </summary>
    internal static unsafe Dalvivo.ErrorStatus gcdbOpenObject(GcDbObject** pObj, GcDbObjectId id, GcDb.OpenMode mode, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool openErased)
    {
        return gcdbOpenObject(pObj, id, mode, openErased, 0);
    }
    
    /// <summary>
    /// Null-safe checked downcast. It returns null for a null input or when jmn(inPtr, jrj()) is
    /// false, and the same address otherwise. AsViewportTableRecord does the same with jrl.
    /// </summary>
    internal static unsafe GcDbViewport* AsViewport(GcRxObject* inPtr)
    {
        if (((inPtr != null) 
                    && jmn(inPtr, jrj())))
        {
            return ((GcDbViewport*)(inPtr));
        }
        else
        {
            return null;
        }
    }
    
    internal static unsafe GcDbViewportTableRecord* AsViewportTableRecord(GcRxObject* inPtr)
    {
        if (((inPtr != null) 
                    && jmn(inPtr, jrl())))
        {
            return ((GcDbViewportTableRecord*)(inPtr));
        }
        else
        {
            return null;
        }
    }
    
    /// <summary>
    /// An object id is null exactly when its first 8-byte field, the pointer GetDbStub returns, is
    /// zero.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNullObjectId(GcDbObjectId* self)
    {
        return ((*((long*)(self))) == 0);
    }
    
    internal static unsafe char* GetWcharPointer(StringToWchar* self)
    {
        return ((char*)(*((long*)(self))));
    }
    
    /// <summary>
    /// The string(char*) constructor copies up to the first null character and returns an empty
    /// string for a null pointer.
    /// </summary>
    internal static unsafe string WcharToString(char* value)
    {
        return new string(value);
    }
    
    /// <summary>
    /// Hands out the held pointer and zeroes the holder, so a later ReleaseAdvRef on this holder
    /// will not touch that object.
    /// </summary>
    internal static unsafe GcDbObject* DetachGcDbObject(adv* self)
    {
        ulong _Temp = ((ulong)(*((long*)(self))));
        *((long*)(self)) = 0;
        return (GcDbObject*)(_Temp);
    }
    
    internal static unsafe OpaqueBlockO* ResetWe(OpaqueBlockO* self)
    {
        gyo(self, 0);
        return self;
    }
    
    /// <summary>
    /// Elements are 48 bytes apart from the stored base. For example, index 2 gives base + 96.
    /// There is no bounds check. GetGcStringByIndex is identical.
    /// </summary>
    internal static unsafe GcString* GetGcStringAt(OpaqueBlockAc* self, int index)
    {
        return (GcString*)((index * 48) 
                + *((long*)(self)));
    }
    
    /// <summary>
    /// jmk always runs. Memory is freed only when bit 0 is set; bit 2 (value 4) then selects delete
    /// with size 48 instead of jrp. For example, flags 1 uses jrp, flags 5 uses delete, and flags 0
    /// or 4 free nothing.
    /// </summary>
    internal static unsafe void* DeleteGcString(GcString* self, uint flags)
    {
        jmk(self);
        if (((flags & 1) 
                    != 0))
        {
            if (((flags & 4) 
                        == 0))
            {
                jrp(((void*)(self)));
            }
            else
            {
                delete(((void*)(self)), 48);
            }
        }
        return ((void*)(self));
    }
    
    internal static unsafe void CopyStringBuffer([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSameBuffer, GcString* pDest, int nBufLen, GcString* pSource, int nCount)
    {
    }
    
    /// <summary>
    /// Calls gcrxRelease once on a nonzero pointer and zeroes the holder, so repeated calls are
    /// harmless. ReleaseAdvRefAlt is the same.
    /// </summary>
    internal static unsafe void ReleaseAdvRef(adv* self)
    {
        ulong p = ((ulong)(*((long*)(self))));
        if ((p != 0))
        {
            gcrxRelease(p);
            *((long*)(self)) = 0;
        }
    }
    
    internal static unsafe void ReleaseAdvRefAlt(adv* self)
    {
        ulong p = ((ulong)(*((long*)(self))));
        if ((p != 0))
        {
            gcrxRelease(p);
            *((long*)(self)) = 0;
        }
    }
    
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gcedCmdLookup(char* cmdStr, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool globalLookup, GcEdCommandStruc* retStruc, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool skipUndef)
    {
        // flags is 2048 when skipUndef is false and 2560 (2048 plus the 512 bit) when true. The
        // result is then forwarded to gcedCmdLookup2 unchanged.
        int flags;
        if (!(skipUndef))
        {
            flags = 2048;
        }
        else
        {
            flags = 2560;
        }
        int flagsCopy = flags;
        return gcedCmdLookup2(cmdStr, globalLookup, retStruc, flagsCopy);
    }
    
    internal static unsafe CObject* ReturnCObject(CObject* self)
    {
        return self;
    }
    
    /// <summary>
    /// Empty bodies: destroying, serializing, validating or dumping a CObject through these helpers
    /// has no effect.
    /// </summary>
    internal static unsafe void DestroyCObject(CObject* self)
    {
    }
    
    internal static unsafe void DeleteRawPointer(void* p)
    {
        delete(p);
    }
    
    internal static unsafe void SerializeCObject(CObject* self, CArchive* ar)
    {
    }
    
    internal static unsafe void AssertValidCObject(CObject* self)
    {
    }
    
    internal static unsafe void DumpCObject(CObject* self, CDumpContext* dc)
    {
    }
    
    /// <summary>
    /// The icon type is stored as the control's first int field.
    /// </summary>
    internal static unsafe void SetIconType(GcTrayItemBubbleWindowControl* self, int nIconType)
    {
        *((int*)(self)) = nIconType;
    }
    
    /// <summary>
    /// The checks run in a fixed order. A zero size returns 0 even with null pointers. A null
    /// destination or source then sets errno to 22 and returns 22. A too-small destination returns
    /// 34 with nothing copied; for example, size 8 against 16. Otherwise memmove copies, which is
    /// correct for overlapping buffers.
    /// </summary>
    internal static unsafe int SafeMemoryMove(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        if ((_SourceSize == 0))
        {
            return 0;
        }
        if ((_Destination == null))
        {
            *(_errno()) = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if ((_Source == null))
        {
            *(_errno()) = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if ((_DestinationSize < _SourceSize))
        {
            *(_errno()) = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    internal static unsafe tagRECT* AsTagRect(CRect* self)
    {
        return ((tagRECT*)(self));
    }
    
    /// <summary>
    /// CopyRect fills self from the source rectangle, and self is returned for chaining.
    /// </summary>
    internal static unsafe CRect* CopyRectTo(CRect* self, tagRECT* lpSrcRect)
    {
        CopyRect(((tagRECT*)(self)), lpSrcRect);
        return self;
    }
    
    /// <summary>
    /// Uses the current document context when there is one and falls back to the document manager
    /// context. gCurDocCtx is called twice, once to test and once to return.
    /// </summary>
    internal static unsafe CHcSessionContext* gCurSessionCtx()
    {
        if ((gCurDocCtx() == null))
        {
            return ((CHcSessionContext*)(gDocMgrCtx()));
        }
        else
        {
            return ((CHcSessionContext*)(gCurDocCtx()));
        }
    }
    
    internal static unsafe GcDbStub* GetDbStub(GcDbObjectId* self)
    {
        return (GcDbStub*)(*((long*)(self)));
    }
    
    /// <summary>
    /// Value types are compared by identity: equal only when both pointers refer to the same type
    /// object.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SameValueType(GcRxValueType* self, GcRxValueType* rhs)
    {
        return ((nint)(self) == (nint)(rhs));
    }
    
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool DifferentValueType(GcRxValueType* self, GcRxValueType* rhs)
    {
        return ((nint)(self) != (nint)(rhs));
    }
    
    /// <summary>
    /// Placement form: the storage at loc is returned as is and size is ignored. The matching
    /// delete does nothing, so freeing stays with loc's owner.
    /// </summary>
    internal static unsafe void* @new(ulong size, Storage* loc)
    {
        return ((void*)(loc));
    }
    
    internal static unsafe void delete(void* p, Storage* loc)
    {
    }
    
    /// <summary>
    /// The type pointer is copied first, then hpd carries over the value with realloc false.
    /// AssignTypedValue takes the type from its argument, and AssignValueWithRealloc passes its
    /// flag through.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe GcRxValue* AssignValue(GcRxValue* self, GcRxValue* rhs)
    {
        *((long*)(self)) = *((long*)(rhs));
        hpd(self, rhs, false);
        return self;
    }
    
    internal static unsafe GcRxValue* AssignTypedValue(GcRxValue* self, GcRxValueType* type, GcRxValue* value)
    {
        *((long*)(self)) = (long)(type);
        hpd(self, value, false);
        return self;
    }
    
    internal static unsafe GcRxValueType* GetValueType(GcRxValue* self)
    {
        return (GcRxValueType*)(*((long*)(self)));
    }
    
    /// <summary>
    /// Both IsValueOfType helpers delegate to jsg, one with juh() and one with jug().
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsValueOfTypeJuh(GcRxValue* self)
    {
        return jsg(self, juh());
    }
    
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsValueOfTypeJug(GcRxValue* self)
    {
        return jsg(self, jug());
    }
    
    internal static unsafe GcRxValue* AssignValueWithRealloc(GcRxValue* self, GcRxValue* rhs, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool realloc)
    {
        *((long*)(self)) = *((long*)(rhs));
        hpd(self, rhs, realloc);
        return self;
    }
    
    internal static unsafe GcGiToneOperatorParameters* GetToneOperatorParameters(ajc* self)
    {
        return (GcGiToneOperatorParameters*)(*((long*)(self)));
    }
    
    /// <summary>
    /// Drops one reference with gcrxRelease and zeroes the holder. An empty holder is left alone.
    /// ReleaseAjcRefAlt is identical.
    /// </summary>
    internal static unsafe void ReleaseAjcRef(ajc* self)
    {
        ulong _Pval = ((ulong)(*((long*)(self))));
        if ((_Pval != 0))
        {
            gcrxRelease(_Pval);
            *((long*)(self)) = 0;
        }
    }
    
    /// <summary>
    /// After jlp(self, pObject), whatever pointer self then holds gets one gcrxAddRef. A null
    /// pointer is skipped.
    /// </summary>
    internal static unsafe ajc* AssignAjcObject(ajc* self, GcGiToneOperatorParameters* pObject)
    {
        jlp(((GcBaseObjectPtr*)(self)), ((GcRxObject*)(pObject)));
        ulong p = ((ulong)(*((long*)(self))));
        if ((p != 0))
        {
            gcrxAddRef(p);
        }
        return self;
    }
    
    internal static unsafe void ReleaseAjcRefAlt(ajc* self)
    {
        ulong _Pval = ((ulong)(*((long*)(self))));
        if ((_Pval != 0))
        {
            gcrxRelease(_Pval);
            *((long*)(self)) = 0;
        }
    }
    
    internal static unsafe void AddRefAjc(ajc* self)
    {
        ulong p = ((ulong)(*((long*)(self))));
        if ((p != 0))
        {
            gcrxAddRef(p);
        }
    }
    
    internal static unsafe GcString* GetGcStringByIndex(OpaqueBlockAc* self, int index)
    {
        return (GcString*)((index * 48) 
                    + *((long*)(self)));
    }
    
    internal static unsafe void ReleaseRibbonService(IGcRibbonService* self)
    {
        jmp(((GcRxObject*)(self)));
    }
    
    internal static unsafe DaltaNiaRibbonService* ReturnRibbonService(DaltaNiaRibbonService* self, DaltaNiaRibbonService* other)
    {
        return self;
    }
    
    /// <summary>
    /// Looks up the ribbon services type and its static CreateRibbonPaletteSet method by name and
    /// invokes it with no arguments. Null type or method results make the call do nothing, but
    /// Assembly.Load throws rather than returning null when the assembly is missing.
    /// </summary>
    internal static unsafe void CreateRibbonPaletteSet(DaltaNiaRibbonService* self)
    {
        System.Reflection.MethodInfo method;
        System.Type ribbonType;
        System.Reflection.Assembly assembly = System.Reflection.Assembly.Load("GcWindows");
        if ((assembly != null))
        {
            ribbonType = assembly.GetType(string.Format("{0}.Ribbon.RibbonServices", "Solvania.Renvevel"));
            if ((ribbonType != null))
            {
                method = ribbonType.GetMethod("CreateRibbonPaletteSet");
                if ((method != null))
                {
                    method.Invoke(null, null);
                }
            }
        }
    }
    
    /// <summary>
    /// The native name is copied into a managed string, and isUnload is passed through unchanged to
    /// the event manager.
    /// </summary>
    internal static unsafe void FireLoadRibbon(DaltaNiaRibbonService* self, char* pszName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool isUnload)
    {
        Solvania.Renvevel.Internal.Reactors.CuiEventManager manager = Solvania.Renvevel.Internal.Reactors.CuiEventManager.Instance();
        string str = new string(pszName);
        manager.FireLoadRibbon(str, isUnload);
    }
    
    internal static unsafe void FireWorkspaceSettingSaved2(DaltaNiaRibbonService* self)
    {
        Solvania.Renvevel.Internal.Reactors.CuiEventManager.Instance().FireWorkspaceSettingSaved();
    }
    
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsRealShowRibbon(DaltaNiaRibbonService* self)
    {
        return Solvania.Renvevel.Ribbon.RibbonServices.IsRealShowRibbon();
    }
    
    internal static unsafe void RaiseAllSystemVariablesChanged(DaltaNiaRibbonService* self)
    {
        Solvania.Renvevel.Windows.Data.SystemVariables systemVariables = ((Solvania.Renvevel.Windows.Data.SystemVariables)(Solvania.Renvevel.ApplicationServices.Application.UIBindings.SystemVariables));
        if ((systemVariables != null))
        {
            systemVariables.RaiseAllPropertyChanged();
        }
    }
    
    /// <summary>
    /// Both window-move handlers run in turn, the ribbon services first.
    /// </summary>
    internal static unsafe void MainFrameWindowMove(DaltaNiaRibbonService* self)
    {
        Solvania.Renvevel.Ribbon.RibbonServices.MainFrmWindowMove();
        Solvania.Renvevel.Internal.GcWindowsService.MainFrmWindowMove();
    }
    
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsRibbonControlFocused(DaltaNiaRibbonService* self)
    {
        return Solvania.Renvevel.Ribbon.RibbonServices.IsRibbonControlFocus();
    }
    
    /// <summary>
    /// The parameter is copied to a managed string first. A null pointer arrives as an empty
    /// string.
    /// </summary>
    internal static unsafe void SyncRibbonData(DaltaNiaRibbonService* self, char* psParam)
    {
        Solvania.Renvevel.Ribbon.RibbonServices.syncData(new string(psParam));
    }
    
    internal static unsafe void ResetQuickAccessToolbarWidth(DaltaNiaRibbonService* self, double dWidth)
    {
        Solvania.Renvevel.Internal.Windows.QuickAccessToolbarService.ResetQuickAccessToolBarMaxWidth(dWidth);
    }
    
    internal static unsafe void SetApplicationButtonIcon(DaltaNiaRibbonService* self, HICON__* icon)
    {
        // Icon.FromHandle wraps the handle without taking ownership, so the native icon remains
        // the caller's to destroy.
        Solvania.Renvevel.Ribbon.RibbonServices.SetApplicationButtonIcon(System.Drawing.Icon.FromHandle(((System.IntPtr)(icon))));
    }
    
    /// <summary>
    /// The three native strings are copied to managed strings. The call passes text, command,
    /// tooltip, small icon and large icon in that order, so the parameter order matters.
    /// </summary>
    internal static unsafe void AddMainPanelButton(DaltaNiaRibbonService* self, char* pszText, char* pszCmd, char* pszTooltip, HICON__* hIconSmall, HICON__* hIconLarge)
    {
        string p1 = new string(pszText);
        System.IntPtr tmpRef_hIconLarge = ((System.IntPtr)(hIconLarge));
        string repVal4;
        string p3 = new string(pszCmd);
        repVal4 = new string(pszTooltip);
        System.IntPtr tmpRef_hIconSmall = ((System.IntPtr)(hIconSmall));
        Solvania.Renvevel.Ribbon.RibbonServices.AddMainPanelButton(p1, p3, repVal4, System.Drawing.Icon.FromHandle(tmpRef_hIconSmall), System.Drawing.Icon.FromHandle(tmpRef_hIconLarge));
    }
}
