#pragma warning disable 1591

namespace RalvaRel
{
    #region Event delegates
    
    /// <summary>
    /// ComVisible(false) keeps this delegate type out of any type library exported from the
    /// assembly. It takes no parameters and returns void, so a handler learns nothing from a click
    /// beyond the fact that it happened. Because it is a delegate, one instance can hold several
    /// combined handlers, and invoking it runs each of them in order.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IGraphCtlEvents_OnClickEventHandler();
    
    #endregion
    
    #region Event interface wrappers
    
    /// <summary>
    /// ClassInterfaceType.None means no class interface is produced, so COM reaches this sink only
    /// through _IGraphCtlEvents, calling OnClick by IDispatch with DISPID 1. The class is sealed
    /// and its constructor is internal, so only code inside this assembly can create a sink.
    /// </summary>
    [
        System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)
    ]
    public sealed class _IGraphCtlEvents_SinkHelper : _IGraphCtlEvents
    {
        /// <summary>
        /// Target of every click that OnClick forwards. While it is null, clicks are dropped. The
        /// field is public so the code that registers this sink can combine handlers into it or
        /// remove them from it directly.
        /// </summary>
        public _IGraphCtlEvents_OnClickEventHandler m_OnClickDelegate;
        /// <summary>
        /// Set to 0 by the constructor, and nothing in these declarations reads it. Because it is
        /// public, whatever connects this sink to the control can keep an int value alongside the
        /// sink.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Called by the control through the event interface. It returns at once with no effect
        /// when no delegate is set, and otherwise runs the stored delegate with no arguments.
        /// </summary>
        public void OnClick()
        {
            // The null check is needed because invoking a null delegate throws
            // NullReferenceException, which would then be thrown out of OnClick into the COM call.
            // Exceptions thrown by a handler are not caught here, so they also leave OnClick.
            if (this.m_OnClickDelegate != null) { this.m_OnClickDelegate(); return; };
        }
        /// <summary>
        /// Internal, so sinks are created only inside this assembly. A new sink holds no handler
        /// and a zero cookie until its owner fills the two public fields.
        /// </summary>
        internal _IGraphCtlEvents_SinkHelper()
        {
            // Both assignments equal the fields' default values, so a freshly built sink forwards
            // nothing until m_OnClickDelegate is given a handler.
            this.m_dwCookie = 0;
            this.m_OnClickDelegate = null;
        }
    }
    
    #endregion
    
    #region Interfaces
    
    /// <summary>
    /// Outgoing interface of the control. ComImport with InterfaceIsIDispatch means every call to
    /// it arrives through IDispatch::Invoke, so the DISPID, not the member's position, selects
    /// OnClick. Its GUID identifies the event interface to COM, and ComSourceInterfaces on
    /// GraphCtlClass points back to this type.
    /// </summary>
    [
        System.Runtime.InteropServices.ComImport(), 
        System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable), 
        System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), 
        System.Runtime.InteropServices.GuidAttribute("1C52856C-A810-4CBC-9742-1118DDE69F20")
    ]
    public interface _IGraphCtlEvents
    {
        
        /// <summary>
        /// DISPID 1 is the number the control passes to Invoke for a click. Changing it would stop
        /// clicks from reaching the sink's OnClick. InternalCall marks the body as supplied by the
        /// runtime, and the method has no arguments, matching the delegate type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnClick();
    }
    
    /// <summary>
    /// Main interface of the control. It has no InterfaceTypeAttribute, so the runtime treats it as
    /// dual: early-bound calls go through the vtable in declaration order, while late-bound callers
    /// use the DispId numbers. The GUID is the interface's IID and is shared with GraphCtl, the
    /// coclass interface below.
    /// </summary>
    [
        System.Runtime.InteropServices.ComImport(), 
        System.Runtime.InteropServices.TypeLibTypeAttribute(4160), 
        System.Runtime.InteropServices.GuidAttribute("03E334F3-508C-48A1-BB24-B21AB3A7DD1F")
    ]
    public interface IGraphCtl
    {
        /// <summary>
        /// The vtable layout starts here. After the seven IUnknown and IDispatch slots, each
        /// property takes two slots, getter then setter, so bFrame's getter is slot 7 and its
        /// setter slot 8, counting from zero. Moving, adding or removing any member shifts every
        /// later slot and sends early-bound calls to the wrong native method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int bFrame { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// bXYAxis, like bFrame, is declared int rather than bool, so a 32-bit value crosses
        /// unchanged in both directions and nothing here restricts it to 0 or 1. Its DISPID is 2
        /// and its getter takes slot 9.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int bXYAxis { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// bGridX and bGridY hold DISPIDs 3 and 4, with getters at slots 11 and 13. As with the
        /// other b-prefixed members, any int, including values other than 0 and 1, is passed
        /// through without conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int bGridX { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        int bGridY { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// lDivX and lDivY (DISPIDs 5 and 6) and lMaxX and lMaxY (DISPIDs 7 and 8) are plain int
        /// properties. The getter of the property at zero-based position p takes slot 7 + 2p, so
        /// lMaxY, at position 7, has its getter at 21 and its setter at 22.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        int lDivX { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        int lDivY { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        int lMaxX { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        int lMaxY { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// lGraduationLength has DISPID 9 and slots 23 and 24. No range check is made on this side
        /// for it or for any other int property, so a negative or zero value is handed to the
        /// control as it is.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        int lGraduationLength { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// lGraphs (DISPID 10, slots 25 and 26) closes the first block of ten properties, in which
        /// every DISPID equals the property's position + 1.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        int lGraphs { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// clrGraph1 to clrGraph16 are uint properties with DISPIDs 11 to 26, so clrGraphN has
        /// DISPID 10 + N. For example, clrGraph5 is 15 and clrGraph16 is 26. Their getters and
        /// setters fill slots 27 to 58 in pairs, with the getter of clrGraphN at 25 + 2N.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        uint clrGraph1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        uint clrGraph2 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        uint clrGraph3 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        uint clrGraph4 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        uint clrGraph5 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        uint clrGraph6 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        uint clrGraph7 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        uint clrGraph8 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        uint clrGraph9 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        uint clrGraph10 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        uint clrGraph11 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        uint clrGraph12 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        uint clrGraph13 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        uint clrGraph14 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        uint clrGraph15 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        uint clrGraph16 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// lWGraph1 to lWGraph16 are int properties with DISPIDs 27 to 42, so lWGraphN has DISPID
        /// 26 + N; for example, lWGraph3 is 29. The getter of lWGraphN sits at slot 57 + 2N, which
        /// puts lWGraph1's getter at 59 and lWGraph16's setter at 90.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        int lWGraph1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        int lWGraph2 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        int lWGraph3 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        int lWGraph4 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        int lWGraph5 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        int lWGraph6 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        int lWGraph7 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        int lWGraph8 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        int lWGraph9 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        int lWGraph10 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        int lWGraph11 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        int lWGraph12 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        int lWGraph13 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        int lWGraph14 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        int lWGraph15 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        int lWGraph16 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// clrBackGround and clrGrid are uint properties with DISPIDs 43 and 44 and getters at
        /// slots 91 and 93. After them the DISPIDs jump to 52, because 45 to 51 belong to methods
        /// declared further down, so from here on DISPID order and vtable order no longer agree.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        uint clrBackGround { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        uint clrGrid { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// lMaxPoint has DISPID 52 and its getter at slot 95. It is an int like the other numeric
        /// properties, and nothing here limits what may be set.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        int lMaxPoint { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// lAddrOfDataPtr is declared int, with DISPID 53 and its getter at slot 97, so any value
        /// read or written through it is 32 bits wide.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        int lAddrOfDataPtr { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// No member uses DISPID 55. The numbering resumes at 56 with bCursor, an int property
        /// whose getter is at slot 99.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        int bCursor { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// clrCursor is a uint property with DISPID 57 and its getter at slot 101, the same type as
        /// the other clr-prefixed members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        uint clrCursor { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// CursorPos is the last property. Its getter at slot 103 and setter at 104 end the
        /// property block, so the indexed methods that follow start at slot 105.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        int CursorPos { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// The colour of series lNum as an indexed property (DISPID 45, between the colour and the
        /// width properties; not proven by a caller).
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(45), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        uint get_clrGraph([System.Runtime.InteropServices.InAttribute()] int lNum);

        /// <summary>
        /// Setter half of the indexed member. C# cannot declare a non-default indexed property, so
        /// the member appears as get_/set_ methods sharing DISPID 45. As declared, get_clrGraph
        /// takes slot 105 and this method 106. lNum selects the entry and pVal is the uint to
        /// store; [In] matches the default for by-value arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(45), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_clrGraph([System.Runtime.InteropServices.InAttribute()] int lNum, [System.Runtime.InteropServices.InAttribute()] uint pVal);

        
        /// <summary>
        /// Getter of the indexed lWGraph member, with DISPID 46 and vtable slot 107. It takes lNum
        /// and returns an int. For late-bound calls the same DISPID serves both halves, which are
        /// told apart by a property-get or property-put invoke.
        /// </summary>
        [
            System.Runtime.InteropServices.DispIdAttribute(46), 
            System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)
        ]
        int get_lWGraph([System.Runtime.InteropServices.InAttribute()] int lNum);
        
        /// <summary>
        /// Setter paired with get_lWGraph under DISPID 46, at slot 108. Both arguments are by-value
        /// ints, and lNum reaches the control without any check here.
        /// </summary>
        [
            System.Runtime.InteropServices.DispIdAttribute(46), 
            System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)
        ]
        void set_lWGraph(
            [System.Runtime.InteropServices.InAttribute()] int lNum, 
            [System.Runtime.InteropServices.InAttribute()] int pVal);
        
        /// <summary>
        /// SetData has DISPID 47 and slot 109, and passes two ints and two floats by value. The
        /// floats are 32-bit, so a caller holding doubles must narrow them before the call. No
        /// check of lGraphNum or lIndex happens in managed code.
        /// </summary>
        [
            System.Runtime.InteropServices.DispIdAttribute(47), 
            System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)
        ]
        void SetData(
            int lGraphNum, 
            int lIndex, 
            float fX, 
            float fY);
        
        /// <summary>
        /// AppendData has DISPID 48 and slot 110. Unlike SetData it carries no index and no X
        /// value, only lGraphNum and one float, so where the value lands is decided by the control.
        /// </summary>
        [
            System.Runtime.InteropServices.DispIdAttribute(48), 
            System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)
        ]
        void AppendData(
            int lGraphNum, 
            float fY);
        
        /// <summary>
        /// ClearData has DISPID 49 and slot 111, and takes one int, lGraphNum, passed without
        /// validation.
        /// </summary>
        [
            System.Runtime.InteropServices.DispIdAttribute(49), 
            System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)
        ]
        void ClearData(int lGraphNum);
        
        /// <summary>
        /// ClearAllData has DISPID 50 and slot 112. It takes no arguments, unlike ClearData, which
        /// names one lGraphNum.
        /// </summary>
        [
            System.Runtime.InteropServices.DispIdAttribute(50), 
            System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)
        ]
        void ClearAllData();
        
        /// <summary>
        /// Redraw has DISPID 51 and slot 113, and takes no arguments or return value.
        /// </summary>
        [
            System.Runtime.InteropServices.DispIdAttribute(51), 
            System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)
        ]
        void Redraw();
        
        /// <summary>
        /// Enable has DISPID 54 and is the last member, so it takes the final slot, 114. bEnable is
        /// an int rather than a bool, so the 32-bit value is passed as given.
        /// </summary>
        [
            System.Runtime.InteropServices.DispIdAttribute(54), 
            System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)
        ]
        void Enable(
            int lGraphNum, 
            int bEnable);
    }
    
    /// <summary>
    /// The events of the control as the event provider adds and removes them, one method each.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface _IGraphCtlEvents_Event
    {
        /// <summary>
        /// Takes a parameterless handler of the delegate type declared above. Passing the same
        /// handler instance to remove_OnClick is how it is taken off again. Neither method belongs
        /// to IGraphCtl, so neither occupies a slot in its vtable.
        /// </summary>
        void add_OnClick(_IGraphCtlEvents_OnClickEventHandler handler);
        void remove_OnClick(_IGraphCtlEvents_OnClickEventHandler handler);
    }

    /// <summary>The control's coclass interface: its methods and properties with its events.</summary>
    [
        System.Runtime.InteropServices.ComImport(),
        System.Runtime.InteropServices.GuidAttribute("03E334F3-508C-48A1-BB24-B21AB3A7DD1F"),
        System.Runtime.InteropServices.CoClassAttribute(typeof(GraphCtlClass))
    ]
    public interface GraphCtl : IGraphCtl, _IGraphCtlEvents_Event
    {
    }
    
    #endregion
    
    #region CoClasses
    
    /// <summary>
    /// ComImport together with the GUID makes this the COM class. Constructing it, directly or
    /// through new GraphCtl(), asks COM to create the object registered under that CLSID, and
    /// creation throws if no such class is registered. ComSourceInterfaces names _IGraphCtlEvents
    /// as its event source, and FCanCreate marks the class as creatable. Casting an instance to an
    /// interface makes the runtime query the COM object for it.
    /// </summary>
    [
        System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None), 
        System.Runtime.InteropServices.ComSourceInterfacesAttribute(typeof(_IGraphCtlEvents)), 
        System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate), 
        System.Runtime.InteropServices.GuidAttribute("B80624F1-8369-4371-BB79-DD12F23D66FC")
    ]
    [System.Runtime.InteropServices.ComImport()]
    public class GraphCtlClass : IGraphCtl, GraphCtl, _IGraphCtlEvents_Event
    {
        /// <summary>
        /// Every member here is extern: the class supplies no bodies, and the runtime carries each
        /// call to the COM object through the interface member it implements. Each declaration must
        /// therefore match IGraphCtl in name, type and DispId. bFrame to lGraphs repeat DISPIDs 1
        /// to 10.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern int bFrame { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern int bXYAxis { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern int bGridX { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern int bGridY { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern int lDivX { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern int lDivY { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern int lMaxX { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern int lMaxY { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern int lGraduationLength { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern int lGraphs { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// clrGraph1 to clrGraph16 repeat the uint type and DISPIDs 11 to 26 from IGraphCtl, one
        /// for one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern uint clrGraph1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern uint clrGraph2 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern uint clrGraph3 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern uint clrGraph4 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern uint clrGraph5 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern uint clrGraph6 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        public virtual extern uint clrGraph7 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern uint clrGraph8 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        public virtual extern uint clrGraph9 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern uint clrGraph10 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual extern uint clrGraph11 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual extern uint clrGraph12 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        public virtual extern uint clrGraph13 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual extern uint clrGraph14 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        public virtual extern uint clrGraph15 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        public virtual extern uint clrGraph16 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// lWGraph1 to lWGraph16 repeat the int type and DISPIDs 27 to 42 from IGraphCtl.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        public virtual extern int lWGraph1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual extern int lWGraph2 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        public virtual extern int lWGraph3 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        public virtual extern int lWGraph4 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        public virtual extern int lWGraph5 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        public virtual extern int lWGraph6 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        public virtual extern int lWGraph7 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        public virtual extern int lWGraph8 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        public virtual extern int lWGraph9 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        public virtual extern int lWGraph10 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        public virtual extern int lWGraph11 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        public virtual extern int lWGraph12 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        public virtual extern int lWGraph13 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        public virtual extern int lWGraph14 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        public virtual extern int lWGraph15 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        public virtual extern int lWGraph16 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// clrBackGround and clrGrid keep DISPIDs 43 and 44 and their uint type, as on the
        /// interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        public virtual extern uint clrBackGround { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        public virtual extern uint clrGrid { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// lMaxPoint, lAddrOfDataPtr, bCursor, clrCursor and CursorPos repeat DISPIDs 52, 53, 56,
        /// 57 and 58, so 55 stays unused here as well.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        public virtual extern int lMaxPoint { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        public virtual extern int lAddrOfDataPtr { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        public virtual extern int bCursor { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        public virtual extern uint clrCursor { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        public virtual extern int CursorPos { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Implements IGraphCtl.get_clrGraph with the same DISPID 45 and the same int-in, uint-out
        /// signature.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern uint get_clrGraph([System.Runtime.InteropServices.InAttribute()] int lNum);

        /// <summary>
        /// Implements IGraphCtl.set_clrGraph. Its parameters must keep the interface's order, lNum
        /// before pVal, for the method to match.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_clrGraph([System.Runtime.InteropServices.InAttribute()] int lNum, [System.Runtime.InteropServices.InAttribute()] uint pVal);

        /// <summary>
        /// add_OnClick and remove_OnClick implement _IGraphCtlEvents_Event. Unlike the members
        /// around them, they carry no DispId or MethodImpl attribute. Their place between the
        /// indexed members does not affect IGraphCtl's slots, which come from the interface
        /// declaration.
        /// </summary>
        public virtual extern void add_OnClick(_IGraphCtlEvents_OnClickEventHandler handler);

        public virtual extern void remove_OnClick(_IGraphCtlEvents_OnClickEventHandler handler);

        /// <summary>
        /// Implements IGraphCtl.get_lWGraph with DISPID 46, returning an int for the given lNum.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int get_lWGraph([System.Runtime.InteropServices.InAttribute()] int lNum);
        
        /// <summary>
        /// Implements IGraphCtl.set_lWGraph with DISPID 46. lNum comes first and the int value
        /// second, as on the interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_lWGraph([System.Runtime.InteropServices.InAttribute()] int lNum, [System.Runtime.InteropServices.InAttribute()] int pVal);
        
        /// <summary>
        /// Implements IGraphCtl.SetData with DISPID 47. Two ints and two 32-bit floats are passed
        /// by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetData(int lGraphNum, int lIndex, float fX, float fY);
        
        /// <summary>
        /// Implements IGraphCtl.AppendData with DISPID 48. It takes lGraphNum and a single float.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AppendData(int lGraphNum, float fY);
        
        /// <summary>
        /// Implements IGraphCtl.ClearData with DISPID 49 for one lGraphNum.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ClearData(int lGraphNum);
        
        /// <summary>
        /// Implements IGraphCtl.ClearAllData with DISPID 50. It takes no arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ClearAllData();
        
        /// <summary>
        /// Implements IGraphCtl.Redraw with DISPID 51. It takes no arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Redraw();
        
        /// <summary>
        /// Implements IGraphCtl.Enable with DISPID 54. Both arguments are ints, including bEnable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Enable(int lGraphNum, int bEnable);
    }
    
    #endregion
}
#pragma warning restore 1591
