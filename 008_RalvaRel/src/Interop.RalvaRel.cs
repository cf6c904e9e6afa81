#pragma warning disable 1591

namespace RalvaRel
{
    #region Event delegates
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [
        System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)
    ]
    public delegate void _IGraphCtlEvents_OnClickEventHandler();
    
    #endregion
    
    #region Event interface wrappers
    
    /// <summary>
    /// Receives the control's outgoing event calls and forwards them to managed code; only one
    /// click handler is held per sink, so a second subscriber needs its own sink instance.
    /// </summary>
    [
        System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)
    ]
    public sealed class _IGraphCtlEvents_SinkHelper : _IGraphCtlEvents
    {
        public _IGraphCtlEvents_OnClickEventHandler m_OnClickDelegate;
        /// <summary>
        /// Connection cookie returned when this sink is advised on the control's connection point;
        /// it must be kept to unadvise the same sink later, and 0 marks a sink not yet connected.
        /// </summary>
        public int m_dwCookie;
        public void OnClick()
        {
            // A click that arrives before a handler is attached, or after it is cleared, is
            // dropped rather than raising a null reference inside the COM callback.
            if (this.m_OnClickDelegate != null) { this.m_OnClickDelegate(); return; };
        }
        /// <summary>
        /// Internal so that only this assembly creates sinks, starting unconnected with no handler.
        /// </summary>
        internal _IGraphCtlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnClickDelegate = null;
        }
    }
    
    #endregion
    
    #region Interfaces
    
    /// <summary>
    /// Dispatch-only source interface: the control raises events through IDispatch by DISPID, so
    /// the DISPID must match the control's type library or clicks are never delivered.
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
        /// DISPID 1 is the number the control invokes for a click; renaming the method is harmless,
        /// changing this number is not.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnClick();
    }
    
    /// <summary>
    /// Member order and DISPIDs must mirror the native type library, since calls are bound by these
    /// numbers rather than by name.
    /// </summary>
    [
        System.Runtime.InteropServices.ComImport(), 
        System.Runtime.InteropServices.TypeLibTypeAttribute(4160), 
        System.Runtime.InteropServices.GuidAttribute("03E334F3-508C-48A1-BB24-B21AB3A7DD1F")
    ]
    public interface IGraphCtl
    {
        
        /// <summary>
        /// Getter and setter share DISPID 46 because they are the two accessors of one indexed
        /// property, so the series number lNum picks which line width is read.
        /// </summary>
        [
            System.Runtime.InteropServices.DispIdAttribute(46), 
            System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)
        ]
        int get_lWGraph([System.Runtime.InteropServices.InAttribute()] int lNum);
        
        /// <summary>
        /// Sets the line width pVal for series lNum; the new width is meant to appear after a
        /// Redraw.
        /// </summary>
        [
            System.Runtime.InteropServices.DispIdAttribute(46), 
            System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)
        ]
        void set_lWGraph(
            [System.Runtime.InteropServices.InAttribute()] int lNum, 
            [System.Runtime.InteropServices.InAttribute()] int pVal);
        
        /// <summary>
        /// Writes one point at position lIndex of series lGraphNum, taking both the X and the Y
        /// value.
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
        /// Adds a point to the end of series lGraphNum; only a Y value is passed, so the control
        /// supplies the X value itself.
        /// </summary>
        [
            System.Runtime.InteropServices.DispIdAttribute(48), 
            System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)
        ]
        void AppendData(
            int lGraphNum, 
            float fY);
        
        [
            System.Runtime.InteropServices.DispIdAttribute(49), 
            System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)
        ]
        void ClearData(int lGraphNum);
        
        [
            System.Runtime.InteropServices.DispIdAttribute(50), 
            System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)
        ]
        void ClearAllData();
        
        [
            System.Runtime.InteropServices.DispIdAttribute(51), 
            System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)
        ]
        void Redraw();
        
        /// <summary>
        /// bEnable is a plain integer flag rather than a managed bool, so callers pass 0 to turn a
        /// series off and a nonzero value to turn it on.
        /// </summary>
        [
            System.Runtime.InteropServices.DispIdAttribute(54), 
            System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)
        ]
        void Enable(
            int lGraphNum, 
            int bEnable);
    }
    
    #endregion
    
    #region CoClasses
    
    /// <summary>
    /// The runtime creates the native control from this CLSID; ComSourceInterfaces lets managed
    /// code attach click handlers through the event interface.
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
        /// Declarations here must keep the same DISPIDs as IGraphCtl, since the class forwards each
        /// call to the native object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int get_lWGraph([System.Runtime.InteropServices.InAttribute()] int lNum);
        
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_lWGraph([System.Runtime.InteropServices.InAttribute()] int lNum, [System.Runtime.InteropServices.InAttribute()] int pVal);
        
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetData(int lGraphNum, int lIndex, float fX, float fY);
        
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AppendData(int lGraphNum, float fY);
        
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ClearData(int lGraphNum);
        
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ClearAllData();
        
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Redraw();
        
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Enable(int lGraphNum, int bEnable);
    }
    
    #endregion
}
#pragma warning restore 1591
