/*
 * Declares the managed view of a COM video-control object, so .NET code drives it through the
 * runtime's COM interop. ICVVideo2 extends ICVVideo with connection settings, camera movement,
 * navigation by date and time, snapshots and export. Every member is marked InternalCall, so no
 * managed body exists and the runtime forwards each call to the native object. Strings cross as
 * BSTRs, out object parameters as VARIANTs, and each member's DispId is the number late-bound
 * callers use to reach it.
 */
namespace CVClientControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid must equal the interface ID the native component exposes, because casting a COM
    /// object to ICVVideo2 queries it for this ID and fails on a mismatch. FDispatchable makes the
    /// interface reachable through IDispatch too. FNonExtensible tells late-bound callers that
    /// members cannot be added at run time.
    /// </summary>
    [ComImport]
    [Guid("CE01CBBE-0AC8-4F58-BDF4-3B6ACFA6A7F3")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICVVideo2 : ICVVideo
    {
        /// <summary>
        /// A property's getter and setter share one DispId; IDispatch tells them apart by the kind
        /// of invocation (property get or property put), not by number.
        /// </summary>
        [DispId(1)]
        string Server { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(2)]
        string Username { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(3)]
        string Password { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Camera is a 16-bit short, as are the other short parameters below, so only values from
        /// -32768 to 32767 can be passed.
        /// </summary>
        [DispId(4)]
        short Camera { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(4)] [param: In] set; }

        /// <summary>
        /// Connect returns nothing, so callers that need an outcome use ConnectSync (a bool) and
        /// ConnectSyncResult (a ConnectResults value) further down.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void Connect();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Disconnect();

        [DispId(7)]
        double FPS { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(7)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(7)] [param: In] set; }

        [DispId(8)]
        short Quality { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(8)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(8)] [param: In] set; }

        [DispId(9)]
        short KeyframeRate { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(9)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(9)] [param: In] set; }

        [DispId(10)]
        bool ShowStatus { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(10)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(10)] [param: In] set; }

        /// <summary>
        /// IsPTZ declares only a getter, so code that assigns to it does not compile.
        /// </summary>
        [DispId(11)]
        bool IsPTZ { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(11)] get; }

        /// <summary>
        /// The pan, tilt and zoom speeds are passed by value as shorts in a single call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void PTZ([In] short PanSpeed, [In] short TiltSpeed, short ZoomSpeed);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void Iris([In] short IrisSpeed);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        void Focus([In] short FocusSpeed);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        void AutoFocus();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        void AutoIris();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        void SetPreset([In] short Preset);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        void GotoPreset([In] short Preset);

        /// <summary>
        /// DateTime arguments are marshalled as COM DATE values, which carry no time zone, so
        /// DateTime.Kind does not reach the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        bool Playback([In] DateTime Start, [In] DateTime End);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        void Start();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        void Stop();

        /// <summary>
        /// Position, StartPosition and EndPosition are methods rather than properties, so each read
        /// is a separate call into the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        DateTime Position();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        void Seek([In] DateTime NewPos);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        void PlaybackRate([In] double Rate);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        void StepBack();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        void StepForward();

        [DispId(27)]
        bool PTZRepeat { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(27)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(27)] [param: In] set; }

        /// <summary>
        /// The int result comes straight from the native call and is not turned into an exception
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        int SaveSnapshot([In, MarshalAs(UnmanagedType.BStr)] string Filename);

        /// <summary>
        /// Width and Height are shorts, so the requested size cannot exceed 32767 in either
        /// direction.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        int SaveSnapshotScaled([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In] short Width, [In] short Height);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        short GetNumberOfCameras();

        /// <summary>
        /// pName and pStatus are out-only; the marshaller converts the returned BSTR into a managed
        /// string and frees the native copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        void GetCameraInfo([In] short Camera, [MarshalAs(UnmanagedType.BStr)] out string pName, out uint pStatus);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        void SelectMonitor([In] short Monitor);

        [DispId(33)]
        bool HasAudio { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(33)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(34)]
        bool EnableAudio([In] bool Enable);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFilePathName([In, MarshalAs(UnmanagedType.BStr)] string strFileTypes);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(36)]
        void ExportClip([In, MarshalAs(UnmanagedType.BStr)] string strFilePathName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(37)]
        DateTime StartPosition();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(38)]
        DateTime EndPosition();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(39)]
        void ExportWizard();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(40)]
        void SetCameraOverlay([In] short CameraID, [In, MarshalAs(UnmanagedType.BStr)] string Overlay, [In] bool ShowTimeStamp, [In] bool ShowCameraName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(41)]
        bool ConnectSync();

        /// <summary>
        /// SetViewOption and GetViewOption exchange the ViewOptions enum by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(42)]
        void SetViewOption([In] ViewOptions Option);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(43)]
        ViewOptions GetViewOption();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(44)]
        ConnectResults ConnectSyncResult();

        /// <summary>
        /// Buffer comes back as a VARIANT converted to object, so the caller must check its
        /// run-time type before using it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(45)]
        int GetSnapshot([In, MarshalAs(UnmanagedType.BStr)] string Filename, [MarshalAs(UnmanagedType.Struct)] out object Buffer);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(46)]
        int GetSnapshotScaled([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In] short Width, [In] short Height, [MarshalAs(UnmanagedType.Struct)] out object Buffer);

        /// <summary>
        /// XResolution and YResolution are separate properties, each read or written in its own
        /// call.
        /// </summary>
        [DispId(47)]
        int XResolution { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(47)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(47)] [param: In] set; }

        [DispId(48)]
        int YResolution { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(48)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(48)] [param: In] set; }

        [DispId(49)]
        int BPS { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(49)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(49)] set; }

        /// <summary>
        /// Both times are returned through out parameters alongside the bool result; check the bool
        /// before relying on them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(50)]
        bool GetServerTime(out DateTime CurrentTimeLocal, out DateTime CurrentTimeUTC);

        /// <summary>
        /// OffsetSeconds is an int number of seconds, returned together with the zone's Name
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(51)]
        bool GetServerTimeZone(out int OffsetSeconds, [MarshalAs(UnmanagedType.BStr)] out string Name);

        /// <summary>
        /// ClipStart and ClipEnd arrive as VARIANT-backed objects, so they need a cast before they
        /// can be used as dates.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(52)]
        bool SearchVideo([In] DateTime Start, [In] DateTime End, [MarshalAs(UnmanagedType.Struct)] out object ClipStart, [MarshalAs(UnmanagedType.Struct)] out object ClipEnd);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(53)]
        void SetTimeZone([In] TimeZoneType TimeZoneType);

        /// <summary>
        /// Feature is passed as a BSTR and the answer comes back as a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(54)]
        bool CheckFeature([In, MarshalAs(UnmanagedType.BStr)] string Feature);

        [DispId(55)]
        bool IsDigitalPTZ { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(55)] get; }

        /// <summary>
        /// SilentExport returns a bool, while CancelSilentExport takes no arguments and returns
        /// nothing, so no identifier links the two calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(56)]
        bool SilentExport([In, MarshalAs(UnmanagedType.BStr)] string strFilePathName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(57)]
        void CancelSilentExport();
    }
}
