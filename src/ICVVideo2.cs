namespace CVClientControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("CE01CBBE-0AC8-4F58-BDF4-3B6ACFA6A7F3")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICVVideo2 : ICVVideo
    {
        // --- Server ---
        [DispId(1)]
        string Server { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        // --- Username ---
        [DispId(2)]
        string Username { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        // --- Password ---
        [DispId(3)]
        string Password { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        // --- Camera ---
        [DispId(4)]
        short Camera { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(4)] [param: In] set; }

        // --- Connect ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void Connect();

        // --- Disconnect ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Disconnect();

        // --- FPS ---
        [DispId(7)]
        double FPS { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(7)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(7)] [param: In] set; }

        // --- Quality ---
        [DispId(8)]
        short Quality { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(8)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(8)] [param: In] set; }

        // --- KeyframeRate ---
        [DispId(9)]
        short KeyframeRate { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(9)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(9)] [param: In] set; }

        // --- ShowStatus ---
        [DispId(10)]
        bool ShowStatus { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(10)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(10)] [param: In] set; }

        // --- IsPTZ (readonly) ---
        [DispId(11)]
        bool IsPTZ { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(11)] get; }

        // --- PTZ ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void PTZ([In] short PanSpeed, [In] short TiltSpeed, short ZoomSpeed);

        // --- Iris ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void Iris([In] short IrisSpeed);

        // --- Focus ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        void Focus([In] short FocusSpeed);

        // --- AutoFocus ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        void AutoFocus();

        // --- AutoIris ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        void AutoIris();

        // --- SetPreset ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        void SetPreset([In] short Preset);

        // --- GotoPreset ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        void GotoPreset([In] short Preset);

        // --- Playback ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        bool Playback([In] DateTime Start, [In] DateTime End);

        // --- Start ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        void Start();

        // --- Stop ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        void Stop();

        // --- Position ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        DateTime Position();

        // --- Seek ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        void Seek([In] DateTime NewPos);

        // --- PlaybackRate ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        void PlaybackRate([In] double Rate);

        // --- StepBack ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        void StepBack();

        // --- StepForward ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        void StepForward();

        // --- PTZRepeat ---
        [DispId(27)]
        bool PTZRepeat { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(27)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(27)] [param: In] set; }

        // --- SaveSnapshot ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        int SaveSnapshot([In, MarshalAs(UnmanagedType.BStr)] string Filename);

        // --- SaveSnapshotScaled ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        int SaveSnapshotScaled([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In] short Width, [In] short Height);

        // --- GetNumberOfCameras ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        short GetNumberOfCameras();

        // --- GetCameraInfo ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        void GetCameraInfo([In] short Camera, [MarshalAs(UnmanagedType.BStr)] out string pName, out uint pStatus);

        // --- SelectMonitor ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        void SelectMonitor([In] short Monitor);

        // --- HasAudio (readonly) ---
        [DispId(33)]
        bool HasAudio { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(33)] get; }

        // --- EnableAudio ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(34)]
        bool EnableAudio([In] bool Enable);

        // --- GetFilePathName ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFilePathName([In, MarshalAs(UnmanagedType.BStr)] string strFileTypes);

        // --- ExportClip ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(36)]
        void ExportClip([In, MarshalAs(UnmanagedType.BStr)] string strFilePathName);

        // --- StartPosition ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(37)]
        DateTime StartPosition();

        // --- EndPosition ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(38)]
        DateTime EndPosition();

        // --- ExportWizard ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(39)]
        void ExportWizard();

        // --- SetCameraOverlay ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(40)]
        void SetCameraOverlay([In] short CameraID, [In, MarshalAs(UnmanagedType.BStr)] string Overlay, [In] bool ShowTimeStamp, [In] bool ShowCameraName);

        // --- ConnectSync ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(41)]
        bool ConnectSync();

        // --- SetViewOption ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(42)]
        void SetViewOption([In] ViewOptions Option);

        // --- GetViewOption ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(43)]
        ViewOptions GetViewOption();

        // --- ConnectSyncResult ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(44)]
        ConnectResults ConnectSyncResult();

        // --- GetSnapshot ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(45)]
        int GetSnapshot([In, MarshalAs(UnmanagedType.BStr)] string Filename, [MarshalAs(UnmanagedType.Struct)] out object Buffer);

        // --- GetSnapshotScaled ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(46)]
        int GetSnapshotScaled([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In] short Width, [In] short Height, [MarshalAs(UnmanagedType.Struct)] out object Buffer);

        // --- XResolution ---
        [DispId(47)]
        int XResolution { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(47)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(47)] [param: In] set; }

        // --- YResolution ---
        [DispId(48)]
        int YResolution { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(48)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(48)] [param: In] set; }

        // --- BPS ---
        [DispId(49)]
        int BPS { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(49)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(49)] set; }

        // --- GetServerTime ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(50)]
        bool GetServerTime(out DateTime CurrentTimeLocal, out DateTime CurrentTimeUTC);

        // --- GetServerTimeZone ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(51)]
        bool GetServerTimeZone(out int OffsetSeconds, [MarshalAs(UnmanagedType.BStr)] out string Name);

        // --- SearchVideo ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(52)]
        bool SearchVideo([In] DateTime Start, [In] DateTime End, [MarshalAs(UnmanagedType.Struct)] out object ClipStart, [MarshalAs(UnmanagedType.Struct)] out object ClipEnd);

        // --- SetTimeZone ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(53)]
        void SetTimeZone([In] TimeZoneType TimeZoneType);

        // --- CheckFeature ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(54)]
        bool CheckFeature([In, MarshalAs(UnmanagedType.BStr)] string Feature);

        // --- IsDigitalPTZ (readonly) ---
        [DispId(55)]
        bool IsDigitalPTZ { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(55)] get; }

        // --- SilentExport ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(56)]
        bool SilentExport([In, MarshalAs(UnmanagedType.BStr)] string strFilePathName);

        // --- CancelSilentExport ---
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(57)]
        void CancelSilentExport();
    }
}
