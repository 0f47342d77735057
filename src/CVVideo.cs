namespace CVClientControlLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The type a caller creates the control with: CoClass makes "new CVVideo()" create a
    /// CVVideoClass, and the GUID is that of the default interface, ICVVideo3.
    /// </summary>
    [ComImport]
    [Guid("10A6332A-2BA3-44B8-982C-9F3489163CC6")]
    [CoClass(typeof(CVVideoClass))]
    public interface CVVideo : ICVVideo3, _ICVVideoEvents_Event
    {
    }

    /// <summary>
    /// The control's event-source interface. No file raises or handles an event, so it has no
    /// members.
    /// </summary>
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICVVideoEvents_Event
    {
    }
}
