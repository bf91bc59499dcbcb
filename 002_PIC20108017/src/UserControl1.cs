namespace PIC_20108017
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface of the control: UserControl1Class implements it, and it joins the
    /// dispatch interface _UserControl1 with the managed event interface.
    /// </summary>
    [ComImport()]
    [Guid("235D5119-F415-4535-8936-010A56ED202B")]
    [CoClass(typeof(UserControl1Class))]
    public interface UserControl1 : _UserControl1, __UserControl1_Event
    {
    }

    /// <summary>
    /// The control's source (event) dispinterface; its IID is the one that
    /// __UserControl1_EventProvider looks up as connection point. The sink helper and the
    /// wrapper's multicaster implement it.
    /// </summary>
    [ComImport()]
    [Guid("2D9074F4-B0A8-4416-8517-D0F8104F2FC3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface __UserControl1
    {
    }

    /// <summary>
    /// The managed event interface of the control, served by __UserControl1_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(__UserControl1), typeof(__UserControl1_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface __UserControl1_Event
    {
    }
}
