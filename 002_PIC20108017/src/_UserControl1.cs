/*
 * Declares the managed view of a COM dual interface, so .NET code can read and write a component's
 * state and invoke its operations through COM. Because the interface is ComImport, nothing here
 * has a body; each call on a reference cast to this type is forwarded by the runtime to the
 * underlying COM object. Variant-typed values appear as explicit get_/let_/set_ method triples,
 * while strongly typed values use ordinary C# properties. Several operations take strings or
 * numbers by reference, so the component can hand changed values back to the caller.
 */
namespace PIC_20108017
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Casting a COM object to this interface makes the runtime call QueryInterface with this GUID;
    /// the cast throws InvalidCastException if the object does not support it. FDual allows calls
    /// through the vtable or IDispatch, and FNonExtensible means the member set is fixed rather
    /// than growing at run time.
    /// </summary>
    [Guid("235D5119-F415-4535-8936-010A56ED202B")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface _UserControl1
    {
        
        /// <summary>
        /// Declaration order defines the vtable slot of each member, so reordering, inserting or
        /// removing members makes calls land on the wrong native method. A bool in a COM interface
        /// marshals as a VARIANT_BOOL by default.
        /// </summary>
        [DispId(1073938432)]
        bool IFClickPic
        {
            // InternalCall marks accessors that have no managed body; the runtime supplies the
            // stub that calls into the COM object.
            [DispId(1073938432)] [MethodImpl(MethodImplOptions.InternalCall)] get;
            [DispId(1073938432)] [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        /// A 16-bit value, so only -32768 to 32767 can be passed without a cast from wider types.
        /// </summary>
        [DispId(1073938433)]
        short RightValue
        {
            [DispId(1073938433)] [MethodImpl(MethodImplOptions.InternalCall)] get;
            [DispId(1073938433)] [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        
        [DispId(1073938434)]
        bool MustBeTrue
        {
            [DispId(1073938434)] [MethodImpl(MethodImplOptions.InternalCall)] get;
            [DispId(1073938434)] [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        /// The VARIANT result is converted to a CLR object according to its variant type, for
        /// example VT_R8 to double and VT_EMPTY to null, so callers must check the runtime type
        /// before casting.
        /// </summary>
        [DispId(1073938435)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        object get_x1();
        
        /// <summary>
        /// The let_ and set_ forms share one DispId: let_ is the COM property-put that assigns a
        /// value, and set_ is the property-put-by-reference used for object references. The
        /// argument is ref but marked In, so it is marshalled only toward the component.
        /// </summary>
        [DispId(1073938435)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void let_x1([In] [MarshalAs(UnmanagedType.Struct)] ref object x1);
        
        /// <summary>
        /// Use this form when assigning an object reference; plain values go through let_x1.
        /// </summary>
        [DispId(1073938435)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void set_x1([In] [MarshalAs(UnmanagedType.Struct)] ref object x1);
        
        /// <summary>
        /// Follows the same Variant get/let/set pattern as x1.
        /// </summary>
        [DispId(1073938436)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        object get_y1();
        
        [DispId(1073938436)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void let_y1([In] [MarshalAs(UnmanagedType.Struct)] ref object y1);
        
        [DispId(1073938436)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void set_y1([In] [MarshalAs(UnmanagedType.Struct)] ref object y1);
        
        /// <summary>
        /// Follows the same Variant get/let/set pattern as x1.
        /// </summary>
        [DispId(1073938437)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        object get_x2();
        
        [DispId(1073938437)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void let_x2([In] [MarshalAs(UnmanagedType.Struct)] ref object x2);
        
        [DispId(1073938437)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void set_x2([In] [MarshalAs(UnmanagedType.Struct)] ref object x2);
        
        /// <summary>
        /// Unlike x2, this member is a typed double property, so it is read directly rather than
        /// through a Variant triple.
        /// </summary>
        [DispId(1073938438)]
        double y2
        {
            [DispId(1073938438)] [MethodImpl(MethodImplOptions.InternalCall)] get;
            [DispId(1073938438)] [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        /// A Variant triple, while the matching mousey below is a typed double.
        /// </summary>
        [DispId(1073938439)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        object get_mousex();
        
        [DispId(1073938439)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void let_mousex([In] [MarshalAs(UnmanagedType.Struct)] ref object mousex);
        
        [DispId(1073938439)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void set_mousex([In] [MarshalAs(UnmanagedType.Struct)] ref object mousex);
        
        [DispId(1073938440)]
        double mousey
        {
            [DispId(1073938440)] [MethodImpl(MethodImplOptions.InternalCall)] get;
            [DispId(1073938440)] [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        /// The mx and my members from here to mx3 all use the Variant triple pattern; only my3 is a
        /// typed double.
        /// </summary>
        [DispId(1073938441)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        object get_mx1();
        
        [DispId(1073938441)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void let_mx1([In] [MarshalAs(UnmanagedType.Struct)] ref object mx1);
        
        [DispId(1073938441)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void set_mx1([In] [MarshalAs(UnmanagedType.Struct)] ref object mx1);
        
        [DispId(1073938442)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        object get_my1();
        
        [DispId(1073938442)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void let_my1([In] [MarshalAs(UnmanagedType.Struct)] ref object my1);
        
        [DispId(1073938442)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void set_my1([In] [MarshalAs(UnmanagedType.Struct)] ref object my1);
        
        [DispId(1073938443)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        object get_mx2();
        
        [DispId(1073938443)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void let_mx2([In] [MarshalAs(UnmanagedType.Struct)] ref object mx2);
        
        [DispId(1073938443)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void set_mx2([In] [MarshalAs(UnmanagedType.Struct)] ref object mx2);
        
        [DispId(1073938444)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        object get_my2();
        
        [DispId(1073938444)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void let_my2([In] [MarshalAs(UnmanagedType.Struct)] ref object my2);
        
        [DispId(1073938444)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void set_my2([In] [MarshalAs(UnmanagedType.Struct)] ref object my2);
        
        [DispId(1073938445)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        object get_mx3();
        
        [DispId(1073938445)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void let_mx3([In] [MarshalAs(UnmanagedType.Struct)] ref object mx3);
        
        [DispId(1073938445)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void set_mx3([In] [MarshalAs(UnmanagedType.Struct)] ref object mx3);
        
        /// <summary>
        /// A typed double property, unlike mx3 above.
        /// </summary>
        [DispId(1073938446)]
        double my3
        {
            [DispId(1073938446)] [MethodImpl(MethodImplOptions.InternalCall)] get;
            [DispId(1073938446)] [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        /// Dispatch IDs need not be consecutive; each must equal the ID the component's type
        /// library assigns, or late-bound calls reach the wrong member.
        /// </summary>
        [DispId(1073938449)]
        bool ifmark
        {
            [DispId(1073938449)] [MethodImpl(MethodImplOptions.InternalCall)] get;
            [DispId(1073938449)] [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        
        [DispId(1073938452)]
        bool bStart
        {
            [DispId(1073938452)] [MethodImpl(MethodImplOptions.InternalCall)] get;
            [DispId(1073938452)] [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        /// Both accessors marshal as IDispatch, so any value assigned must be a COM-visible object
        /// exposing IDispatch, otherwise marshalling fails.
        /// </summary>
        [DispId(1073938453)]
        object Picture
        {
            [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(1073938453)] [MethodImpl(MethodImplOptions.InternalCall)] get;
            [param: MarshalAs(UnmanagedType.IDispatch)] [DispId(1073938453)] [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        /// Operations use a separate DispId range from the properties. The string goes in as a
        /// BSTR, and any replacement the component writes is copied back into the caller's variable
        /// after the call. A failure HRESULT from the component is raised as an exception instead
        /// of being returned.
        /// </summary>
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SavePic([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string s);
        
        /// <summary>
        /// Returns a VARIANT converted to object; its CLR type depends on what the component puts
        /// in it.
        /// </summary>
        [DispId(1610809345)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object FetchManyPic();
        
        /// <summary>
        /// Takes and returns nothing, so its effects are visible only through the properties or
        /// later calls.
        /// </summary>
        [DispId(1610809346)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FetchOnePic();
        
        [DispId(1610809347)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void phInit();
        
        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void phOver();
        
        [DispId(1610809349)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InitialDevice();
        
        [DispId(1610809350)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void picContinue();
        
        /// <summary>
        /// The string is passed both ways as a BSTR, so the caller's variable may hold a different
        /// value after the call.
        /// </summary>
        [DispId(1610809351)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void takepicture([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string s);
        
        [DispId(1610809352)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void picSaveAs();
        
        [DispId(1610809353)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void phStop();
        
        /// <summary>
        /// Like takepicture, the string is in/out and may be replaced by the component.
        /// </summary>
        [DispId(1610809354)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void selectLocation([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string s);
        
        /// <summary>
        /// Same in/out BSTR convention as selectLocation; the misspelled name must stay as is
        /// because it must match the component's member.
        /// </summary>
        [DispId(1610809356)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void TicLoadPicure([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string s);
        
        [DispId(1610809361)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void centerthread();
        
        /// <summary>
        /// All four doubles are passed by reference in both directions. Callers must pass
        /// assignable variables, and any of them may hold new values when the call returns.
        /// </summary>
        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DrawRectangle([In] [Out] ref double x1, [In] [Out] ref double y1, [In] [Out] ref double x2, [In] [Out] ref double y2);
        
        /// <summary>
        /// The short is passed by reference in both directions, so the component can overwrite the
        /// caller's variable.
        /// </summary>
        [DispId(1610809363)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetHVAGCControl([In] [Out] ref short value);
        
        /// <summary>
        /// Takes no arguments; any state it changes is observed through the IFClickPic property.
        /// </summary>
        [DispId(1610809364)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetIfClickPic();
    }
}
