/*
 * Declares managed views of a COM video control: result codes, compression, dewarp and export
 * enums, a dewarp options struct, and the dual ICVVideo interface, whose members the runtime
 * forwards to the COM object that implements it. Connection settings such as Server, Username,
 * Password and Camera are exposed as properties, alongside connect, PTZ, playback, snapshot and
 * export calls. Strings travel as BSTRs, Int16 values as 16-bit shorts and DateTime values as OLE
 * dates. Each DispId ties a member to its late-bound dispatch number, and the declaration order
 * fixes the vtable slot used by early-bound calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace CVClientControlLib
{
    /// <summary>
    /// Success codes sit at 0 and 1, and failure codes run from 1000 to 1022, so with these values
    /// a test such as value &gt;= 1000 picks out failures. An int outside the listed values still
    /// converts to this enum without error, and Enum.IsDefined then returns false.
    /// </summary>
    public enum ConnectResults : int
    {
        CR_F_UNSPECIFIED = 1000,
        CR_F_UNSUPPORTED = 1001,
        CR_F_VIDEO = 1002,
        CR_F_CAMERA = 1003,
        CR_F_ACCESS = 1004,
        CR_F_USER = 1005,
        CR_F_PASSWORD = 1006,
        CR_F_SERVER = 1007,
        CR_F_LOGIN = 1008,
        CR_F_PLAYBACK = 1009,
        CR_F_ARGUMENT = 1010,
        CR_F_DSHOW = 1011,
        CR_F_COMM = 1012,
        CR_F_WINERR = 1013,
        CR_F_FILE = 1014,
        CR_F_NOTCONN = 1015,
        CR_F_NOTSUPP = 1016,
        CR_F_LOGINERROR = 1017,
        CR_F_LDAP = 1018,
        CR_F_LDAP_SERVER = 1019,
        CR_F_LDAP_AUTH = 1020,
        CR_F_ABORT = 1021,
        CR_F_NOPREVIEW = 1022,
        /// <summary>
        /// These are listed after the failure codes but are numerically lowest; declaration order
        /// has no effect on an enum member's value.
        /// </summary>
        CR_S_OK = 0,
        CR_S_INCOMPLETE = 1
    }
    public enum CompressionType : int
    {
        /// <summary>
        /// Because None is -1, default(CompressionType) and a zero-filled field read as Mjpeg, not
        /// None.
        /// </summary>
        None = -1,
        Mjpeg = 0,
        Mpeg4 = 1,
        H264 = 2,
        H263 = 3,
        H265 = 4
    }
    public enum DewarpLensType : int
    {
        LENS_STANDARD = 0,
        LENS_IMMERVISION = 1,
        LENS_VIVOTEK = 2,
        LENS_SAMSUNG = 3,
        LENS_SENTRY360 = 4,
        LENS_ACTI = 5,
        LENS_AXIS = 6,
        LENS_ONCAM = 7,
        LENS_HIKVISION = 8,
        LENS_BOSCH = 9,
        /// <summary>
        /// Equals the count of the ten lens types before it (0 through 9), so it can bound a loop
        /// or a range check over the valid lens types.
        /// </summary>
        LENS_TYPE_END = 10
    }
    public enum DewarpLensOrientation : int
    {
        DLO_NONE = 0,
        DLO_CEILING = 1,
        DLO_WALL = 2,
        DLO_GROUND = 3,
        /// <summary>
        /// Follows the same pattern: 4 is one past DLO_GROUND and equals the number of orientations
        /// before it.
        /// </summary>
        DLO_END = 4
    }
    /// <summary>
    /// DVT_NONE is 0, so an unset or zero-filled value of this type reads as no view.
    /// </summary>
    public enum DewarpViewType : int
    {
        DVT_NONE = 0,
        DVT_RECT = 1,
        DVT_QUAD = 2,
        DVT_PANODUAL = 3,
        DVT_PANOFULL = 4,
        DVT_PANOCLIP = 5,
        DVT_360 = 6,
        DVT_360_3RECT = 7,
        DVT_PANOFULL_2RECT = 8,
        DVT_360_RECT = 9,
        DVT_PANONARROW = 10,
        DVT_VERTICALSELFIE = 11
    }
    public enum ExportStatus : int
    {
        ExportDone = 0,
        ExportWarning = 1,
        ExportError = 2
    }
    /// <summary>
    /// Sequential layout keeps the fields in declared order, and Pack 8 caps each field's alignment
    /// at 8 bytes. Reordering or inserting fields changes the unmanaged layout that the marshaller
    /// builds.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 0x00000008)]
    public struct DewarpOptions
    {
        public DewarpLensOrientation lensOrientation;
        public ImmerVisionLensProfile lensProfile;
        public DewarpLensType lensType;
        public Int32 centerX;
        public Int32 centerY;
        public Int32 radius;
        /// <summary>
        /// UnmanagedType.Struct on an Object field marshals it as a VARIANT, so lensCurveData can
        /// hold any value that a VARIANT can carry.
        /// </summary>
        [MarshalAs(UnmanagedType.Struct)]
        public Object lensCurveData;
    }

    /// <summary>
    /// ComImport with this GUID makes a cast from a COM object call QueryInterface for this IID.
    /// InterfaceIsDual exposes members both through vtable slots, in declaration order, and through
    /// IDispatch by DispId, so reordering members or changing a DispId moves calls away from the
    /// COM object's own layout. Without PreserveSig, a failing HRESULT surfaces as an exception,
    /// and the declared return value is the native out-retval argument.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("861CCCB0-0262-47DD-A189-5A2FAAD71502")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICVVideo
    {
        /// <summary>
        /// The getter and setter of a property share one DispId; IDispatch tells them apart by the
        /// property-get and property-put flags.
        /// </summary>
        [DispId(0x00000001)]
        string Server
        {
            // InternalCall with the Runtime code type leaves the body to the runtime's COM call
            // stub. The BSTR result is copied into a managed string, and the marshaller frees the
            // native BSTR.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0x00000001)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0x00000001)]
            [param: MarshalAs(UnmanagedType.BStr), In]
            set;
        }
        [DispId(0x00000002)]
        string Username
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0x00000002)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0x00000002)]
            [param: MarshalAs(UnmanagedType.BStr), In]
            set;
        }
        [DispId(0x00000003)]
        string Password
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0x00000003)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0x00000003)]
            [param: MarshalAs(UnmanagedType.BStr), In]
            set;
        }
        /// <summary>
        /// Int16 limits the camera number to the range -32768 through 32767, so a larger int must
        /// be cast down before assignment.
        /// </summary>
        [DispId(0x00000004)]
        Int16 Camera
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0x00000004)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0x00000004)]
            [param: In]
            set;
        }
        /// <summary>
        /// Returns nothing, so a failure here shows only as an exception from a failing HRESULT.
        /// ConnectSync returns a bool instead, and ConnectSyncResult returns a ConnectResults
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x00000005)]
        void Connect();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x00000006)]
        void Disconnect();
        [DispId(0x00000007)]
        double FPS
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0x00000007)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0x00000007)]
            [param: In]
            set;
        }
        [DispId(0x00000008)]
        Int16 Quality
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0x00000008)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0x00000008)]
            [param: In]
            set;
        }
        [DispId(0x00000009)]
        Int16 KeyframeRate
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0x00000009)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0x00000009)]
            [param: In]
            set;
        }
        [DispId(0x0000000A)]
        bool ShowStatus
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0x0000000A)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0x0000000A)]
            [param: In]
            set;
        }
        /// <summary>
        /// Read-only, because the interface declares only a getter; assigning to it does not
        /// compile.
        /// </summary>
        [DispId(0x0000000B)]
        bool IsPTZ
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0x0000000B)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x0000000C)]
        void PTZ([In] Int16 PanSpeed, [In] Int16 TiltSpeed, Int16 ZoomSpeed);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x0000000D)]
        void Iris([In] Int16 IrisSpeed);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x0000000E)]
        void Focus([In] Int16 FocusSpeed);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x0000000F)]
        void AutoFocus();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x00000010)]
        void AutoIris();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x00000011)]
        void SetPreset([In] Int16 Preset);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x00000012)]
        void GotoPreset([In] Int16 Preset);
        /// <summary>
        /// DateTime arguments marshal as OLE Automation DATE values, a double that counts whole
        /// days with the time of day as the fraction.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x00000013)]
        bool Playback([In] DateTime Start, [In] DateTime End);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x00000014)]
        void Start();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x00000015)]
        void Stop();
        /// <summary>
        /// The DateTime result is converted back from the native DATE return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x00000016)]
        DateTime Position();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x00000017)]
        void Seek([In] DateTime NewPos);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x00000018)]
        void PlaybackRate([In] double Rate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x00000019)]
        void StepBack();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x0000001A)]
        void StepForward();
        [DispId(0x0000001B)]
        bool PTZRepeat
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0x0000001B)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0x0000001B)]
            [param: In]
            set;
        }
        /// <summary>
        /// The Int32 result is passed through unchanged from the native retval, and this interface
        /// gives its values no named meaning.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x0000001C)]
        Int32 SaveSnapshot([In, MarshalAs(UnmanagedType.BStr)] string Filename);
        /// <summary>
        /// Width and Height are Int16, so a size above 32767 cannot be requested.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x0000001D)]
        Int32 SaveSnapshotScaled([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In] Int16 Width, [In] Int16 Height);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x0000001E)]
        Int16 GetNumberOfCameras();
        /// <summary>
        /// The COM object writes both out values. The BSTR behind pName is copied into a managed
        /// string and released by the marshaller, and pStatus arrives as a raw 32-bit value with no
        /// enum applied here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x0000001F)]
        void GetCameraInfo([In] Int16 Camera, [MarshalAs(UnmanagedType.BStr)] out string pName, out uint pStatus);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x00000020)]
        void SelectMonitor([In] Int16 Monitor);
        [DispId(0x00000021)]
        bool HasAudio
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0x00000021)]
            get;
        }
        /// <summary>
        /// By default, bool arguments and results on COM interfaces marshal as VARIANT_BOOL, where
        /// true is -1 rather than 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x00000022)]
        bool EnableAudio([In] bool Enable);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x00000023)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFilePathName([In, MarshalAs(UnmanagedType.BStr)] string strFileTypes);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x00000024)]
        void ExportClip([In, MarshalAs(UnmanagedType.BStr)] string strFilePathName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x00000025)]
        DateTime StartPosition();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x00000026)]
        DateTime EndPosition();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x00000027)]
        void ExportWizard();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x00000028)]
        void SetCameraOverlay([In] Int16 CameraID, [In, MarshalAs(UnmanagedType.BStr)] string Overlay, [In] bool ShowTimeStamp, [In] bool ShowCameraName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x00000029)]
        bool ConnectSync();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x0000002A)]
        void SetViewOption([In] ViewOptions Option);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x0000002B)]
        ViewOptions GetViewOption();
        /// <summary>
        /// Returns the ConnectResults enum directly, so a native code that the enum does not list
        /// still arrives holding its raw int value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x0000002C)]
        ConnectResults ConnectSyncResult();
    }
}
