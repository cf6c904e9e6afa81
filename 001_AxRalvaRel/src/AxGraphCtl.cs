/*
 * Hosts an ActiveX control, identified by a fixed CLSID, as a Windows Forms control and exposes
 * its COM interface as typed .NET properties, methods and one event. AttachInterfaces casts the
 * result of GetOcx to RalvaRel.IGraphCtl and stores it in ocx, the one piece of state that every
 * member shares. Each property and method first checks ocx and throws InvalidActiveXStateException
 * naming itself when it is null, then forwards to the COM object, converting between
 * System.Drawing.Color and OLE color values for the colour members. Events run the other way:
 * CreateSink advises a multicaster on the control's _IGraphCtlEvents connection point, clicks
 * reach RaiseOnOnClick, which invokes the OnClick subscribers, and DetachSink undoes the advise.
 */
namespace AxRalvaRel {
    /// <summary>
    /// ClsidAttribute tells the Windows Forms designer and AxHost which COM class this wrapper
    /// hosts, and its GUID must stay identical to the string passed to the base constructor below.
    /// DefaultEventAttribute makes OnClick the event the designer wires up when the control is
    /// double-clicked. DesignTimeVisibleAttribute(true) lets the control appear on a design
    /// surface.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{b80624f1-8369-4371-bb79-dd12f23d66fc}")]
    [System.ComponentModel.DefaultEventAttribute("OnClick")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class AxGraphCtl : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// COM interface pointer, assigned only in AttachInterfaces. While it is null, every public
        /// property and method throws InvalidActiveXStateException instead of forwarding. This
        /// covers the time before AxHost has created the control and the case where the interface
        /// cast failed.
        /// </summary>
        private RalvaRel.IGraphCtl ocx;
        
        /// <summary>
        /// Sink object created in CreateSink with a reference back to this host. Keeping it in a
        /// field keeps it reachable for as long as the connection-point advise it was handed to
        /// exists.
        /// </summary>
        private AxGraphCtlEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Handle to the advise made in CreateSink, and the only way DetachSink can disconnect it.
        /// It stays null when CreateSink failed, because the exception is swallowed before the
        /// assignment completes.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Backing delegate for OnClick, combined and split by the event accessors. It is null
        /// whenever no handler is subscribed, and RaiseOnOnClick checks for that before invoking.
        /// </summary>
        private System.EventHandler onClickHandler;
        
        /// <summary>
        /// Passes the CLSID as a brace-less string, which AxHost parses into a Guid. No COM object
        /// exists yet when this constructor returns, so ocx stays null until AxHost later calls
        /// AttachInterfaces. Reading any property before then throws.
        /// </summary>
        public AxGraphCtl() : 
                base("b80624f1-8369-4371-bb79-dd12f23d66fc") {
        }
        
        /// <summary>
        /// DesignerSerializationVisibility.Hidden keeps the designer from writing this value into
        /// generated initialisation code. The property is therefore only read from and written to
        /// the live control at run time. DispId 1 is the COM dispatch identifier recorded for it.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual int bFrame {
            // Each read goes straight to the COM object. This wrapper caches nothing, so the value
            // is whatever the control reports at the moment of the call.
            get {
                // The null check runs before any COM call. Callers therefore get an
                // InvalidActiveXStateException that carries the member name and PropertyGet,
                // rather than a NullReferenceException from the forwarding line.
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("bFrame", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.bFrame;
            }
            // The int is forwarded unchanged. No range or flag validation happens in this wrapper,
            // so any limit on accepted values can only come from the control itself.
            set {
                if ((this.ocx == null)) {
                    // The setter reports PropertySet as the invocation kind, so the exception
                    // shows whether a read or a write hit the invalid state.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("bFrame", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.bFrame = value;
            }
        }
        
        /// <summary>
        /// This property follows the same check-then-forward pattern as bFrame, with dispatch
        /// identifier 2. Every int property below repeats that pattern, and only the name string,
        /// the DispId and the forwarded member differ.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int bXYAxis {
            get {
                // The string passed to the exception is what names the failing member in the
                // error. It should be kept equal to the property name when this block is copied or
                // renamed.
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("bXYAxis", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.bXYAxis;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("bXYAxis", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.bXYAxis = value;
            }
        }
        
        /// <summary>
        /// Dispatch identifier 3. The property is virtual, like every member here, so a subclass
        /// can override it to validate or log before delegating to this base implementation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int bGridX {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("bGridX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.bGridX;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("bGridX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value reaches the control as a 32-bit signed int. Any value from
                // int.MinValue to int.MaxValue passes through this wrapper untouched.
                this.ocx.bGridX = value;
            }
        }
        
        /// <summary>
        /// Dispatch identifier 4, the last of the first four int properties (DispIds 1 to 4). Like
        /// the others, it is hidden from designer serialization, so it has to be set in code after
        /// the control is created.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int bGridY {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("bGridY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.bGridY;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("bGridY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.bGridY = value;
            }
        }
        
        /// <summary>
        /// Dispatch identifier 5. This int pass-through applies no check of its own, so zero or
        /// negative values reach the control as given.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int lDivX {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lDivX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lDivX;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lDivX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lDivX = value;
            }
        }
        
        /// <summary>
        /// Dispatch identifier 6. Reads and writes are two separate COM calls, and no lock or
        /// transaction ties a set to a following get.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int lDivY {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lDivY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lDivY;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lDivY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lDivY = value;
            }
        }
        
        /// <summary>
        /// Dispatch identifier 7. This wrapper does not relate this property to lMaxY, lDivX or any
        /// other property; each one is an independent call on ocx.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int lMaxX {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lMaxX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lMaxX;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lMaxX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lMaxX = value;
            }
        }
        
        /// <summary>
        /// Dispatch identifier 8, forwarded as a plain int in both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int lMaxY {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lMaxY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lMaxY;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lMaxY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lMaxY = value;
            }
        }
        
        /// <summary>
        /// Dispatch identifier 9. The getter and setter are the plain int pass-through with the
        /// usual null guard.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int lGraduationLength {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lGraduationLength", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lGraduationLength;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lGraduationLength", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lGraduationLength = value;
            }
        }
        
        /// <summary>
        /// Dispatch identifier 10. This wrapper does not tie the value to the sixteen numbered
        /// colour and width properties, or to the graph-number arguments of Enable, ClearData,
        /// AppendData and SetData. Any such link exists only inside the control.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int lGraphs {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lGraphs", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lGraphs;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lGraphs", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lGraphs = value;
            }
        }
        
        /// <summary>
        /// ComAliasName records that the COM-side type is an unsigned 32-bit OLE color, while the
        /// .NET surface is System.Drawing.Color. The getter and setter convert between the two at
        /// the boundary. Dispatch identifier 11 starts sixteen numbered colour properties that run
        /// to 26.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color clrGraph1 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph1", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // GetColorFromOleColor decodes the 0x00BBGGRR layout. For example, 0x000000FF
                // comes back as pure red (R=255, G=0, B=0), 0x00FF0000 as pure blue, and a value
                // with the high bit set as the corresponding system colour.
                return System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.clrGraph1);
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph1", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // GetOleColorFromColor packs the Color back into OLE form. Alpha has no slot
                // there, so a colour set with alpha 128 reads back fully opaque. A system colour
                // such as SystemColors.Window is stored as a system-colour reference rather than a
                // fixed RGB triple.
                this.ocx.clrGraph1 = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Dispatch identifier 12. This property repeats the conversion of clrGraph1 for the second
        /// numbered colour slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color clrGraph2 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph2", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.clrGraph2);
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph2", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The conversion happens before the COM call. A value rejected by the control
                // therefore fails after the Color has already been converted, and nothing is
                // stored on the .NET side either way.
                this.ocx.clrGraph2 = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Dispatch identifier 13, the third colour slot, with the same Color-to-OLE conversion in
        /// both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color clrGraph3 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph3", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.clrGraph3);
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph3", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.clrGraph3 = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Dispatch identifier 14. Setting Color.Empty here passes an OLE value of 0, so the
        /// property later reads back as opaque black, not as Empty.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color clrGraph4 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph4", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.clrGraph4);
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph4", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.clrGraph4 = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Dispatch identifier 15, the fifth colour slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color clrGraph5 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph5", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.clrGraph5);
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph5", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.clrGraph5 = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Dispatch identifier 16, the sixth colour slot. As with the others, the getter returns a
        /// fresh Color built from the control's current value on every call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color clrGraph6 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph6", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.clrGraph6);
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph6", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.clrGraph6 = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Dispatch identifier 17, the seventh colour slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color clrGraph7 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph7", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.clrGraph7);
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph7", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.clrGraph7 = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Dispatch identifier 18, the eighth colour slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color clrGraph8 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph8", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.clrGraph8);
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph8", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.clrGraph8 = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Dispatch identifier 19, the ninth colour slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color clrGraph9 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph9", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.clrGraph9);
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph9", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.clrGraph9 = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Dispatch identifier 20, the tenth colour slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color clrGraph10 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph10", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.clrGraph10);
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph10", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.clrGraph10 = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Dispatch identifier 21, the eleventh colour slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color clrGraph11 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph11", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.clrGraph11);
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph11", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.clrGraph11 = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Dispatch identifier 22, the twelfth colour slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color clrGraph12 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph12", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.clrGraph12);
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph12", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.clrGraph12 = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Dispatch identifier 23, the thirteenth colour slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color clrGraph13 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph13", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.clrGraph13);
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph13", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.clrGraph13 = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Dispatch identifier 24, the fourteenth colour slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color clrGraph14 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph14", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.clrGraph14);
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph14", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.clrGraph14 = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Dispatch identifier 25, the fifteenth colour slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color clrGraph15 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph15", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.clrGraph15);
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph15", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.clrGraph15 = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Dispatch identifier 26 closes the numbered colour series. A graph numbered above 16 has
        /// no dedicated property here and can only be reached through the indexed get_clrGraph and
        /// set_clrGraph methods.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color clrGraph16 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph16", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.clrGraph16);
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGraph16", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.clrGraph16 = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Dispatch identifier 27 starts sixteen numbered int properties that run to 42, one per
        /// slot. get_lWGraph and set_lWGraph instead take the number as an argument and reach the
        /// control through separate method calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int lWGraph1 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph1", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lWGraph1;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph1", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lWGraph1 = value;
            }
        }
        
        /// <summary>
        /// Dispatch identifier 28, second numbered int slot, forwarded unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int lWGraph2 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph2", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lWGraph2;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph2", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lWGraph2 = value;
            }
        }
        
        /// <summary>
        /// Dispatch identifier 29, third numbered int slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int lWGraph3 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph3", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lWGraph3;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph3", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lWGraph3 = value;
            }
        }
        
        /// <summary>
        /// Dispatch identifier 30, fourth numbered int slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int lWGraph4 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph4", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lWGraph4;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph4", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lWGraph4 = value;
            }
        }
        
        /// <summary>
        /// Dispatch identifier 31, fifth numbered int slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int lWGraph5 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph5", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lWGraph5;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph5", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lWGraph5 = value;
            }
        }
        
        /// <summary>
        /// Dispatch identifier 32, sixth numbered int slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int lWGraph6 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph6", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lWGraph6;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph6", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lWGraph6 = value;
            }
        }
        
        /// <summary>
        /// Dispatch identifier 33, seventh numbered int slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int lWGraph7 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph7", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lWGraph7;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph7", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lWGraph7 = value;
            }
        }
        
        /// <summary>
        /// Dispatch identifier 34, eighth numbered int slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int lWGraph8 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph8", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lWGraph8;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph8", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lWGraph8 = value;
            }
        }
        
        /// <summary>
        /// Dispatch identifier 35, ninth numbered int slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int lWGraph9 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph9", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lWGraph9;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph9", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lWGraph9 = value;
            }
        }
        
        /// <summary>
        /// Dispatch identifier 36, tenth numbered int slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int lWGraph10 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph10", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lWGraph10;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph10", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lWGraph10 = value;
            }
        }
        
        /// <summary>
        /// Dispatch identifier 37, eleventh numbered int slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int lWGraph11 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph11", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lWGraph11;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph11", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lWGraph11 = value;
            }
        }
        
        /// <summary>
        /// Dispatch identifier 38, twelfth numbered int slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int lWGraph12 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph12", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lWGraph12;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph12", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lWGraph12 = value;
            }
        }
        
        /// <summary>
        /// Dispatch identifier 39, thirteenth numbered int slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int lWGraph13 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph13", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lWGraph13;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph13", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lWGraph13 = value;
            }
        }
        
        /// <summary>
        /// Dispatch identifier 40, fourteenth numbered int slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int lWGraph14 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph14", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lWGraph14;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph14", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lWGraph14 = value;
            }
        }
        
        /// <summary>
        /// Dispatch identifier 41, fifteenth numbered int slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int lWGraph15 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph15", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lWGraph15;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph15", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lWGraph15 = value;
            }
        }
        
        /// <summary>
        /// Dispatch identifier 42 closes the numbered int series that started at lWGraph1.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int lWGraph16 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph16", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lWGraph16;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWGraph16", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lWGraph16 = value;
            }
        }
        
        /// <summary>
        /// Colour property outside the numbered series, dispatch identifier 43, converted the same
        /// way as clrGraph1. This is a COM property of the control and is separate from the
        /// BackColor that the AxHost base class exposes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color clrBackGround {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrBackGround", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.clrBackGround);
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrBackGround", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.clrBackGround = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Dispatch identifier 44, converted through OLE color like the other colour members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color clrGrid {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGrid", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.clrGrid);
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrGrid", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.clrGrid = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// The dispatch identifiers jump from 44 to 52 here. Each DispId is copied exactly as
        /// declared, so these numbers should not be renumbered to close the gap.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int lMaxPoint {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lMaxPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lMaxPoint;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lMaxPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lMaxPoint = value;
            }
        }
        
        /// <summary>
        /// The value crosses only as a 32-bit int. This wrapper does no marshalling, pinning or
        /// pointer conversion of it; whatever int the caller sets is exactly what the control
        /// receives.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int lAddrOfDataPtr {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lAddrOfDataPtr", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lAddrOfDataPtr;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lAddrOfDataPtr", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lAddrOfDataPtr = value;
            }
        }
        
        /// <summary>
        /// Dispatch identifier 56. It is an int pass-through like the earlier b-prefixed
        /// properties, with no conversion to bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int bCursor {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("bCursor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.bCursor;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("bCursor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.bCursor = value;
            }
        }
        
        /// <summary>
        /// Dispatch identifier 57, a colour property converted through OLE color, so alpha is
        /// dropped on the way in.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color clrCursor {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrCursor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.clrCursor);
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("clrCursor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.clrCursor = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Dispatch identifier 58, the highest used in this wrapper. The int is forwarded
        /// unchanged, and this wrapper does not compare it against lMaxPoint or any other property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int CursorPos {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CursorPos", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CursorPos;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CursorPos", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CursorPos = value;
            }
        }
        
        /// <summary>
        /// Custom accessors keep subscribers in the onClickHandler field instead of a
        /// compiler-generated one, so that RaiseOnOnClick can read and invoke the list directly.
        /// </summary>
        public event System.EventHandler OnClick {
            // MethodImplOptions.Synchronized locks on this instance for the whole accessor.
            // Concurrent add and remove calls therefore cannot lose each other's updates to the
            // combined delegate.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Delegate.Combine appends the handler. Adding the same handler twice puts it in
                // the list twice, so it runs twice per click.
                this.onClickHandler = ((System.EventHandler)(System.Delegate.Combine(this.onClickHandler, value)));
            }
            // The remove accessor takes the same instance lock as add, so the read-modify-write of
            // onClickHandler is serialised.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Delegate.Remove takes out only the last matching occurrence. Removing a handler
                // that was never added leaves the list unchanged, and removing the final one sets
                // the field back to null.
                this.onClickHandler = ((System.EventHandler)(System.Delegate.Remove(this.onClickHandler, value)));
            }
        }
        
        /// <summary>
        /// Both arguments are forwarded unchanged, and the int flag is not narrowed to a bool. Like
        /// every method here, a null ocx throws with MethodInvoke as the invocation kind.
        /// </summary>
        public virtual void Enable(int lGraphNum, int bEnable) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Enable", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Enable(lGraphNum, bEnable);
        }
        
        /// <summary>
        /// Forwards with no arguments. No property setter in this wrapper calls it, so whether a
        /// change shows immediately is decided by the control, not by this class.
        /// </summary>
        public virtual void Redraw() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Redraw", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Redraw();
        }
        
        /// <summary>
        /// Takes no graph number and forwards directly. Any clearing it performs is done entirely
        /// in the control.
        /// </summary>
        public virtual void ClearAllData() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearAllData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearAllData();
        }
        
        /// <summary>
        /// The graph number is not range-checked here. An out-of-range value reaches the control as
        /// given, and any resulting COM failure propagates to the caller uncaught.
        /// </summary>
        public virtual void ClearData(int lGraphNum) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearData(lGraphNum);
        }
        
        /// <summary>
        /// Only a Y value crosses here; no X coordinate or index is passed, unlike SetData. The
        /// float is forwarded exactly as given.
        /// </summary>
        public virtual void AppendData(int lGraphNum, float fY) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AppendData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AppendData(lGraphNum, fY);
        }
        
        /// <summary>
        /// Coordinates cross as 32-bit floats, so a double must be narrowed by the caller. For
        /// example, 0.1 becomes about 0.100000001. Unlike the properties, a COM error from this
        /// call is not caught and reaches the caller.
        /// </summary>
        public virtual void SetData(int lGraphNum, int lIndex, float fX, float fY) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetData(lGraphNum, lIndex, fX, fY);
        }
        
        /// <summary>
        /// Indexed form taking the slot number as an argument. The number is forwarded unchecked,
        /// so values below 1 or above 16 are passed through to the control.
        /// </summary>
        public virtual void set_lWGraph(int lNum, int pVal) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_lWGraph", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_lWGraph(lNum, pVal);
        }
        
        /// <summary>
        /// Returns the int the control reports for the given number, with no conversion. The null
        /// guard names it get_lWGraph, not the property form.
        /// </summary>
        public virtual int get_lWGraph(int lNum) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_lWGraph", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.get_lWGraph(lNum);
        }
        
        /// <summary>
        /// The setter forwards pVal as a raw uint without converting it from Color, while
        /// get_clrGraph converts its result to Color. A caller holding a Color must therefore turn
        /// it into an OLE color first. For example, red becomes 0x000000FF.
        /// </summary>
        public virtual void set_clrGraph(int lNum, uint pVal) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_clrGraph", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_clrGraph(lNum, pVal);
        }
        
        /// <summary>
        /// The raw value from the control is decoded with GetColorFromOleColor. It reads back in
        /// the same Color form as the numbered clrGraph properties.
        /// </summary>
        public virtual System.Drawing.Color get_clrGraph(int lNum) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_clrGraph", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.get_clrGraph(lNum));
        }
        
        /// <summary>
        /// AxHost calls this to hook up events. It builds the multicaster around this host and
        /// advises it on the control's _IGraphCtlEvents connection point. Any exception is
        /// swallowed, including one caused by a null ocx, which leaves cookie null and OnClick
        /// silent with no error reported.
        /// </summary>
        protected override void CreateSink() {
            try {
                // The multicaster must exist before the cookie is made, because it is the sink
                // object handed to the connection point. It reads ocx, so it depends on
                // AttachInterfaces having run first.
                this.eventMulticaster = new AxGraphCtlEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(RalvaRel._IGraphCtlEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Undoes the advise made in CreateSink. If CreateSink failed, cookie is null and the
        /// resulting exception is swallowed like any other, so detaching never throws. The cookie
        /// field itself is not cleared.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// AxHost calls this once the underlying COM object exists. The cast queries that object
        /// for the RalvaRel.IGraphCtl interface. A failing cast is swallowed and leaves ocx null,
        /// so the failure only surfaces later as InvalidActiveXStateException from the first member
        /// used.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((RalvaRel.IGraphCtl)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Invokes the OnClick subscribers with the sender and arguments exactly as given. With no
        /// subscribers, the null check turns the call into a no-op. It is declared internal, so
        /// code in this assembly can fire the event while users of the control can only subscribe.
        /// </summary>
        internal void RaiseOnOnClick(object sender, System.EventArgs e) {
            if ((this.onClickHandler != null)) {
                this.onClickHandler(sender, e);
            }
        }
    }
}
