/*
 * Wraps a COM ActiveX control for Windows Forms by deriving from AxHost, which creates the COM
 * object from the class ID passed to the base constructor. When AxHost calls AttachInterfaces, the
 * control's typed interface is stored in ocx. Every property and method after that forwards
 * straight to ocx once it has checked that ocx is not null. CreateSink hooks the control's event
 * interface to an event multicaster through a connection point cookie, and DetachSink disconnects
 * that cookie. Callers must wait until the underlying control has been created before touching any
 * member, or an InvalidActiveXStateException is thrown.
 */
namespace AxPIC_20108017 {
    using Microsoft.Win32;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    
    
    /// <summary>
    /// DesignTimeVisible lets the control appear in the designer. The ClsidAttribute GUID names the
    /// COM class and must stay identical to the string given to the base constructor below, apart
    /// from the braces.
    /// </summary>
    [DesignTimeVisible(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{10799ba0-13c7-4242-aecc-b1642dce7634}")]
    public class AxUserControl1 : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Typed interface onto the live COM object. It is null until AttachInterfaces succeeds,
        /// and every forwarding member below checks it before use.
        /// </summary>
        private PIC_20108017._UserControl1 ocx;
        
        /// <summary>
        /// Sink object handed to the COM connection point in CreateSink. A new instance is built on
        /// each CreateSink call, replacing any earlier one.
        /// </summary>
        private AxUserControl1EventMulticaster eventMulticaster;
        
        /// <summary>
        /// Handle returned when the sink is connected. DetachSink calls Disconnect on it to stop
        /// event delivery, so it must be the cookie from the most recent successful CreateSink.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// AxHost uses this class ID string to instantiate the COM control. If it is changed here
        /// without changing the ClsidAttribute, the two will disagree.
        /// </summary>
        public AxUserControl1() : 
                base("10799ba0-13c7-4242-aecc-b1642dce7634") {
        }
        
        /// <summary>
        /// Hidden serialization stops the Windows Forms designer from writing this value into
        /// generated code. The DispId ties the property to the member with the same dispatch ID in
        /// the COM type library. Every property below carries the same pair of attributes, each
        /// with its own ID, and none of the IDs may be altered without matching the type library.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1073938432)]
        public virtual bool IFClickPic {
            get {
                // Guards against use before the COM object exists or after it has been released.
                // The exception carries the member name and the kind of access (get, set or method
                // call), so a caller can see which access failed.
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IFClickPic", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IFClickPic;
            }
            // The setter runs the same null check but reports PropertySet. It then assigns
            // straight through to the COM property with no local copy kept, so a later get reads
            // back whatever value the control holds at that moment.
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IFClickPic", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.IFClickPic = value;
            }
        }
        
        /// <summary>
        /// A C# short is a 16-bit signed integer, so only values from -32768 to 32767 can be passed
        /// through here.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1073938433)]
        public virtual short RightValue {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RightValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RightValue;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RightValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.RightValue = value;
            }
        }
        
        /// <summary>
        /// Forwards a plain bool in both directions. Despite the name, this wrapper enforces
        /// nothing about the value; whatever the COM property accepts or rejects decides the
        /// outcome.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1073938434)]
        public virtual bool MustBeTrue {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MustBeTrue", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MustBeTrue;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MustBeTrue", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MustBeTrue = value;
            }
        }
        
        /// <summary>
        /// y2 is exposed as a typed double property, while x1, y1 and x2 are reached only through
        /// the get_/let_ method pairs further down, which deal in object.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1073938438)]
        public virtual double y2 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("y2", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.y2;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("y2", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.y2 = value;
            }
        }
        
        /// <summary>
        /// mousey is a double property, but its counterpart mousex is read through get_mousex as an
        /// untyped object, so code that handles both must treat them differently.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1073938440)]
        public virtual double mousey {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("mousey", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.mousey;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("mousey", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.mousey = value;
            }
        }
        
        /// <summary>
        /// my3 is a property, whereas my1, my2, mx1, mx2 and mx3 are reached only through get_/let_
        /// method pairs below.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1073938446)]
        public virtual double my3 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("my3", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.my3;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("my3", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.my3 = value;
            }
        }
        
        /// <summary>
        /// Same forwarding pattern as the other bool properties: null check first, then a direct
        /// read or write on ocx.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1073938449)]
        public virtual bool ifmark {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ifmark", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ifmark;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ifmark", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ifmark = value;
            }
        }
        
        /// <summary>
        /// Reads and writes go straight to the COM object on every access, so two consecutive gets
        /// can return different values if the control changes the value in between.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1073938452)]
        public virtual bool bStart {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("bStart", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.bStart;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("bStart", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.bStart = value;
            }
        }
        
        /// <summary>
        /// Typed as object, so whatever the COM control stores passes through uncast. Callers must
        /// check or cast the runtime type themselves.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1073938453)]
        public virtual object Picture {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Picture", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Picture;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Picture", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Picture = value;
            }
        }
        
        /// <summary>
        /// Returns the control's value boxed as object. The runtime type is whatever the COM side
        /// supplies, so callers should test it before casting.
        /// </summary>
        public virtual object get_x1() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_x1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.get_x1();
        }
        
        /// <summary>
        /// The argument is passed by reference, so the COM control can replace the object that the
        /// caller's variable refers to. A caller must pass an assignable variable, not a literal.
        /// </summary>
        public virtual void let_x1(ref object x1) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("let_x1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.let_x1(ref x1);
        }
        
        /// <summary>
        /// Same get pattern as get_x1: a null check, then the COM result returned as an untyped
        /// object.
        /// </summary>
        public virtual object get_y1() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_y1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.get_y1();
        }
        
        public virtual void let_y1(ref object y1) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("let_y1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.let_y1(ref y1);
        }
        
        public virtual object get_x2() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_x2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.get_x2();
        }
        
        public virtual void let_x2(ref object x2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("let_x2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.let_x2(ref x2);
        }
        
        /// <summary>
        /// mousex is reached only through this get_/let_ pair, unlike mousey, which is a double
        /// property.
        /// </summary>
        public virtual object get_mousex() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_mousex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.get_mousex();
        }
        
        public virtual void let_mousex(ref object mousex) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("let_mousex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.let_mousex(ref mousex);
        }
        
        /// <summary>
        /// The mx1, my1, mx2, my2 and mx3 pairs below all follow the same shape: each get returns
        /// object and each let takes object by reference.
        /// </summary>
        public virtual object get_mx1() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_mx1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.get_mx1();
        }
        
        public virtual void let_mx1(ref object mx1) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("let_mx1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.let_mx1(ref mx1);
        }
        
        public virtual object get_my1() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_my1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.get_my1();
        }
        
        public virtual void let_my1(ref object my1) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("let_my1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.let_my1(ref my1);
        }
        
        public virtual object get_mx2() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_mx2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.get_mx2();
        }
        
        public virtual void let_mx2(ref object mx2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("let_mx2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.let_mx2(ref mx2);
        }
        
        public virtual object get_my2() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_my2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.get_my2();
        }
        
        public virtual void let_my2(ref object my2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("let_my2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.let_my2(ref my2);
        }
        
        public virtual object get_mx3() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_mx3", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.get_mx3();
        }
        
        public virtual void let_mx3(ref object mx3) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("let_mx3", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.let_mx3(ref mx3);
        }
        
        /// <summary>
        /// The string is passed by reference, so after the call the caller's variable may hold a
        /// different string written back by the control.
        /// </summary>
        public virtual void SavePic(ref string s) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SavePic", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SavePic(ref s);
        }
        
        /// <summary>
        /// The result comes back as an untyped object. Its shape depends entirely on the COM
        /// implementation, so callers must inspect it before use.
        /// </summary>
        public virtual object FetchManyPic() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FetchManyPic", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.FetchManyPic();
        }
        
        /// <summary>
        /// FetchOnePic, phInit, phOver, InitialDevice, picContinue, picSaveAs, phStop, centerthread
        /// and SetIfClickPic take no arguments and only forward the call. This wrapper imposes no
        /// ordering among them.
        /// </summary>
        public virtual void FetchOnePic() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FetchOnePic", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FetchOnePic();
        }
        
        public virtual void phInit() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("phInit", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.phInit();
        }
        
        public virtual void phOver() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("phOver", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.phOver();
        }
        
        public virtual void InitialDevice() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InitialDevice", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.InitialDevice();
        }
        
        public virtual void picContinue() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("picContinue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.picContinue();
        }
        
        /// <summary>
        /// As with the other string methods, the control may write back into the caller's string
        /// variable through the ref parameter.
        /// </summary>
        public virtual void takepicture(ref string s) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("takepicture", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.takepicture(ref s);
        }
        
        public virtual void picSaveAs() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("picSaveAs", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.picSaveAs();
        }
        
        public virtual void phStop() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("phStop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.phStop();
        }
        
        /// <summary>
        /// Passed by reference like SavePic and takepicture, so the variable supplied must be
        /// writable.
        /// </summary>
        public virtual void selectLocation(ref string s) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("selectLocation", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.selectLocation(ref s);
        }
        
        /// <summary>
        /// Spelling of the member name must match the COM interface exactly, because the call is
        /// bound to that interface member.
        /// </summary>
        public virtual void TicLoadPicure(ref string s) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TicLoadPicure", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.TicLoadPicure(ref s);
        }
        
        public virtual void centerthread() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("centerthread", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.centerthread();
        }
        
        /// <summary>
        /// All four doubles are passed by reference. If the caller passes variables a, b, c and d,
        /// the control can write changed values back into any of them, so their contents may differ
        /// after the call.
        /// </summary>
        public virtual void DrawRectangle(ref double x1, ref double y1, ref double x2, ref double y2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DrawRectangle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DrawRectangle(ref x1, ref y1, ref x2, ref y2);
        }
        
        /// <summary>
        /// The parameter is a 16-bit short passed by reference, so the caller's variable may be
        /// updated by the control.
        /// </summary>
        public virtual void SetHVAGCControl(ref short value) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHVAGCControl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetHVAGCControl(ref value);
        }
        
        public virtual void SetIfClickPic() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetIfClickPic", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetIfClickPic();
        }
        
        /// <summary>
        /// AxHost calls this after AttachInterfaces to wire up events. Any exception raised while
        /// building the multicaster or connecting the cookie is caught and discarded, so the
        /// control keeps running but receives no events.
        /// </summary>
        protected override void CreateSink() {
            try {
                // Created before the cookie, so if the connection below throws, the new
                // multicaster is kept but the cookie field still holds its previous value.
                this.eventMulticaster = new AxUserControl1EventMulticaster(this);
                // The interface type picks which connection point on the COM object to connect to,
                // and the multicaster is passed as the sink for that interface.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(PIC_20108017.__UserControl1));
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// If CreateSink never assigned the cookie, it is null here, and the resulting exception
        /// from Disconnect is caught and discarded along with any other failure.
        /// </summary>
        protected override void DetachSink() {
            try {
                // Stops event delivery from the COM object to the multicaster. After this, no
                // further events reach the sink.
                this.cookie.Disconnect();
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// AxHost calls this once the underlying COM object exists, and CreateSink relies on ocx
        /// being set by then.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                // GetOcx returns the underlying COM object and the cast requests the _UserControl1
                // interface from it. If the cast fails, the exception is discarded and ocx stays
                // null, so every member of this class then throws InvalidActiveXStateException.
                this.ocx = ((PIC_20108017._UserControl1)(this.GetOcx()));
            }
            catch (System.Exception) {
            }
        }
    }
}
