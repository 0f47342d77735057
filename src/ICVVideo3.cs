/*
 * Declares the COM interface that managed code uses to drive a video client control: connecting,
 * pan/tilt/zoom and preset moves, playback of recorded ranges, snapshots, clip export, overlays,
 * fisheye dewarping and local recording. The runtime routes each call to the native object. It
 * converts strings to BSTRs, DateTime values to OLE DATEs and out object parameters to VARIANTs.
 * Many operations report success as a bool and, where the signature has one, a text reason through
 * an out error string.
 */
namespace CVClientControlLib
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface ID the runtime asks the native object for. FDual exposes both a
    /// vtable and IDispatch, so late-bound callers find members by DispId and early-bound callers
    /// by declaration order; renumbering or reordering members breaks one of the two.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("10A6332A-2BA3-44B8-982C-9F3489163CC6")]
    public interface ICVVideo3 : ICVVideo2
    {
        [DispId(5)]
        void Connect();
        [DispId(6)]
        void Disconnect();
        [DispId(12)]
        void PTZ([In] short PanSpeed, [In] short TiltSpeed, short ZoomSpeed);
        [DispId(13)]
        void Iris([In] short IrisSpeed);
        [DispId(14)]
        void Focus([In] short FocusSpeed);
        [DispId(15)]
        void AutoFocus();
        [DispId(0x10)]
        void AutoIris();
        [DispId(0x11)]
        void SetPreset([In] short Preset);
        [DispId(0x12)]
        void GotoPreset([In] short Preset);
        /// <summary>
        /// Start and End cross as OLE DATE values, which carry no DateTime Kind information.
        /// </summary>
        [DispId(0x13)]
        bool Playback([In] DateTime Start, [In] DateTime End);
        /// <summary>
        /// Decimal 20 is 0x14, so this id falls between 0x13 and 0x15. Ids in this interface mix
        /// decimal and hex within one sequence.
        /// </summary>
        [DispId(20)]
        void Start();
        [DispId(0x15)]
        void Stop();
        [DispId(0x16)]
        DateTime Position();
        [DispId(0x17)]
        void Seek([In] DateTime NewPos);
        [DispId(0x18)]
        void PlaybackRate([In] double Rate);
        [DispId(0x19)]
        void StepBack();
        [DispId(0x1a)]
        void StepForward();
        [DispId(0x1c)]
        int SaveSnapshot([In, MarshalAs(UnmanagedType.BStr)] string Filename);
        [DispId(0x1d)]
        int SaveSnapshotScaled([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In] short Width, [In] short Height);
        [DispId(30)]
        short GetNumberOfCameras();
        /// <summary>
        /// Camera is passed in, while the name and status come back through out parameters. The
        /// runtime copies the returned BSTR into a managed string and frees the native one.
        /// </summary>
        [DispId(0x1f)]
        void GetCameraInfo([In] short Camera, [MarshalAs(UnmanagedType.BStr)] out string pName, out uint pStatus);
        [DispId(0x20)]
        void SelectMonitor([In] short Monitor);
        [DispId(0x22)]
        bool EnableAudio([In] bool Enable);
        /// <summary>
        /// The result arrives as a BSTR from the control and reaches the caller as a managed
        /// string.
        /// </summary>
        [DispId(0x23)][return: MarshalAs(UnmanagedType.BStr)]
        string GetFilePathName([In, MarshalAs(UnmanagedType.BStr)] string strFileTypes);
        [DispId(0x24)]
        void ExportClip([In, MarshalAs(UnmanagedType.BStr)] string strFilePathName);
        [DispId(0x25)]
        DateTime StartPosition();
        [DispId(0x26)]
        DateTime EndPosition();
        [DispId(0x27)]
        void ExportWizard();
        [DispId(40)]
        void SetCameraOverlay([In] short CameraID, [In, MarshalAs(UnmanagedType.BStr)] string Overlay, [In] bool ShowTimeStamp, [In] bool ShowCameraName);
        [DispId(0x29)]
        bool ConnectSync();
        [DispId(0x2a)]
        void SetViewOption([In] ViewOptions Option);
        [DispId(0x2b)]
        ViewOptions GetViewOption();
        [DispId(0x2c)]
        ConnectResults ConnectSyncResult();
        /// <summary>
        /// UnmanagedType.Struct on an object makes Buffer a VARIANT. Whatever the control stores in
        /// it, for example a SAFEARRAY, arrives as the matching managed object, so callers must
        /// cast it.
        /// </summary>
        [DispId(0x2d)]
        int GetSnapshot([In, MarshalAs(UnmanagedType.BStr)] string Filename, [MarshalAs(UnmanagedType.Struct)] out object Buffer);
        [DispId(0x2e)]
        int GetSnapshotScaled([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In] short Width, [In] short Height, [MarshalAs(UnmanagedType.Struct)] out object Buffer);
        [DispId(50)]
        bool GetServerTime(out DateTime CurrentTimeLocal, out DateTime CurrentTimeUTC);
        [DispId(0x33)]
        bool GetServerTimeZone(out int OffsetSeconds, [MarshalAs(UnmanagedType.BStr)] out string Name);
        /// <summary>
        /// ClipStart and ClipEnd are VARIANT outs rather than DateTime, so the caller must check
        /// the returned object's type before using them.
        /// </summary>
        [DispId(0x34)]
        bool SearchVideo([In] DateTime Start, [In] DateTime End, [MarshalAs(UnmanagedType.Struct)] out object ClipStart, [MarshalAs(UnmanagedType.Struct)] out object ClipEnd);
        [DispId(0x35)]
        void SetTimeZone([In] TimeZoneType TimeZoneType);
        [DispId(0x36)]
        bool CheckFeature([In, MarshalAs(UnmanagedType.BStr)] string Feature);
        [DispId(0x38)]
        bool SilentExport([In, MarshalAs(UnmanagedType.BStr)] string strFilePathName);
        [DispId(0x39)]
        void CancelSilentExport();
        [DispId(0x3a)]
        void ProcessIFrameOnly([In] bool Enable);
        [DispId(0x3b)]
        bool ForceToSeekTime([In] DateTime Start, [In] DateTime End, [In] DateTime Seek);
        [DispId(60)]
        void SetTimeZoneName([In, MarshalAs(UnmanagedType.BStr)] string TimeZoneName);
        /// <summary>
        /// Besides the bool result, the control writes both ThumbnailCount and error. Interval is a
        /// uint, so it cannot carry a negative value.
        /// </summary>
        [DispId(0x3d)]
        bool StartThumbnailSearch([In] DateTime Start, [In] DateTime End, [In] int Width, [In] int Height, [In] int Quality, [In, MarshalAs(UnmanagedType.BStr)] string TimeZoneStandardName, [In] uint Interval, out int ThumbnailCount, [MarshalAs(UnmanagedType.BStr)] out string error);
        [DispId(0x3e)]
        void EndThumbnailSearch();
        [DispId(0x3f)]
        void SetDewarpOptions(DewarpOptions fisheyeOps);
        [DispId(0x40)]
        void SetLensDewarpType(DewarpViewType DewarpViewType);
        [DispId(0x41)]
        bool GetPresetNames([MarshalAs(UnmanagedType.Struct)] out object PresetNames, [MarshalAs(UnmanagedType.BStr)] out string error);
        [DispId(0x42)]
        void SetPresetName([In] int PresetIndex, [In, MarshalAs(UnmanagedType.BStr)] string PresetName);
        /// <summary>
        /// Each axis comes back as a separate VARIANT, so the three objects need separate casts.
        /// </summary>
        [DispId(0x43)]
        bool GetDewarpPTZValues([MarshalAs(UnmanagedType.Struct)] out object PanValues, [MarshalAs(UnmanagedType.Struct)] out object TiltValues, [MarshalAs(UnmanagedType.Struct)] out object ZoomValues);
        /// <summary>
        /// The same three values travel the other way here as VARIANT inputs, with any failure text
        /// returned through error.
        /// </summary>
        [DispId(0x44)]
        bool SetDewarpPTZValues([In, MarshalAs(UnmanagedType.Struct)] object PanValues, [In, MarshalAs(UnmanagedType.Struct)] object TiltValues, [In, MarshalAs(UnmanagedType.Struct)] object ZoomValues, [MarshalAs(UnmanagedType.BStr)] out string error);
        [DispId(0x45)]
        bool SetQuickTrackOptions([In, MarshalAs(UnmanagedType.BStr)] string Server, [In] int Camera, [In, MarshalAs(UnmanagedType.BStr)] string Username, [In, MarshalAs(UnmanagedType.BStr)] string Password, [In] CompressionType CompressionType, [In] int Width, [In] int Height, [In] int FrameRate, [MarshalAs(UnmanagedType.BStr)] out string error);
        [DispId(70)]
        bool StartQuickTrackRecording([In, MarshalAs(UnmanagedType.BStr)] string RecordingServer, [In] int RecordingCamera, [In, MarshalAs(UnmanagedType.BStr)] string Username, [In, MarshalAs(UnmanagedType.BStr)] string Password, [MarshalAs(UnmanagedType.BStr)] out string error);
        [DispId(0x47)]
        void StopQuickTrackRecording();
        [DispId(0x48)]
        bool SetClientCameraOverlay([In] VideoOverlay OverlayType, [In] VideoOverlayPosition Position, [In, MarshalAs(UnmanagedType.BStr)] string OverlayText, [MarshalAs(UnmanagedType.BStr)] out string error);
        [DispId(0x49)]
        bool SetServerCameraOverlay([In, MarshalAs(UnmanagedType.BStr)] string Overlay, [In] bool ShowTimeStamp, [In] bool ShowCameraName, [In] bool ShowStreamProperties);
        /// <summary>
        /// C# callers that omit the argument have -1 compiled into the call.
        /// </summary>
        [DispId(0x4b)]
        void GotoHomePreset([In] short PresetIndex = -1);
        /// <summary>
        /// Each decoder choice crosses as the enum's int value, so TranscoderNone arrives as -1.
        /// </summary>
        [DispId(0x4c)]
        void SetTranscoders([In] Transcoder H264Decoder, [In] Transcoder Mpeg4Decoder);
        [DispId(0x4d)]
        bool SetGen2AnalogImageSettings([In, MarshalAs(UnmanagedType.Struct)] object videoProps, [In, MarshalAs(UnmanagedType.Struct)] object videoPropValues, [MarshalAs(UnmanagedType.BStr)] out string error);
        [DispId(0x4e)]
        void SetVideoRenderer([In] VideoRendererOption Option);
        [DispId(0x4f)]
        void SetVideoCategories([In] int videoCategories);
        [DispId(80)]
        bool EnablePresetTour([In] bool enablePreset, [MarshalAs(UnmanagedType.BStr)] out string error);
        [DispId(0x51)]
        void SetSystemKeyEncrypted([In, MarshalAs(UnmanagedType.Struct)] object systemKeyEncrypted);
        [DispId(0x52)]
        void SetMousePtrPtz([In] bool control);
        [DispId(0x54)]
        void EnableTls([In] bool Enable);
        /// <summary>
        /// The struct is passed by value. Its layout attributes decide how its fields, including
        /// two BSTR strings, are laid out for the control.
        /// </summary>
        [DispId(0x55)]
        bool StartLocalRecording([In] LocalRecordingArgs recordingArgs, [MarshalAs(UnmanagedType.BStr)] out string error);
        [DispId(0x56)]
        bool StopLocalRecording([MarshalAs(UnmanagedType.BStr)] out string error);
    }
}
