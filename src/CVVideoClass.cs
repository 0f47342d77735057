/*
 * Wraps a COM video client object so managed code can create it with new and call it through the
 * typed interfaces ICVVideo, ICVVideo2 and ICVVideo3. No member has a managed body. Each extern
 * InternalCall method or accessor is routed by the runtime to the matching slot of the COM object,
 * and the marshaling attributes set how strings, VARIANTs, dates and bools are converted on the
 * way. The class has no fields, so any connection, camera, playback or setting state lives inside
 * the COM object, and the managed side enforces no call order. Events reach managed handlers
 * through the _ICVVideoEvents_Event interface listed on the class.
 */
namespace CVClientControlLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the CLSID the runtime passes to COM when the class is created with new, so it
    /// must match the registered server; if that class isn't registered, creation throws a
    /// COMException. ComImport marks the type as implemented by that COM object rather than by
    /// managed code. ClassInterfaceType.None means no class interface is generated, so callers
    /// reach members through the listed interfaces. The ComSourceInterfaces string lists event
    /// interface names separated by null characters and ended by a double null, as that attribute
    /// requires.
    /// </summary>
    [Guid("9C006148-D468-44A0-8F0C-669EAA21C0F1")]
    [ComSourceInterfaces("CVClientControlLib._ICVVideoEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class CVVideoClass : ICVVideo3, CVVideo, _ICVVideoEvents_Event, ICVVideo, ICVVideo2 {
        
        /// <summary>
        /// The public virtual members serve as the implementation for ICVVideo3 and any other
        /// listed interface that isn't implemented explicitly; calls made through an ICVVideo or
        /// ICVVideo2 reference go to the explicit members further down instead. The DispId values
        /// identify members for late-bound IDispatch callers and have gaps (27 and 33 are absent,
        /// for example), so they can't be rebuilt from member order and must not be renumbered. No
        /// member uses PreserveSig, so a failing HRESULT from any call is raised as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void Connect();
        
        /// <summary>
        /// Nothing on the managed side records whether Connect ran first; the call is forwarded as
        /// is, whatever the connection state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void Disconnect();
        
        /// <summary>
        /// All three speeds travel as 16-bit values, so an int speed must be cast and anything
        /// above 32767 wraps. ZoomSpeed carries no [In] attribute, but a by-value short is
        /// marshaled into the call only either way, so it behaves like the other two.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void PTZ([In()] short PanSpeed, [In()] short TiltSpeed, short ZoomSpeed);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void Iris([In()] short IrisSpeed);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void Focus([In()] short FocusSpeed);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void AutoFocus();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern void AutoIris();
        
        /// <summary>
        /// Preset numbers here are shorts passed by value and the call returns nothing, so a
        /// rejected slot shows up only as an exception from a failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern void SetPreset([In()] short Preset);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern void GotoPreset([In()] short Preset);
        
        /// <summary>
        /// Start and End are converted to OLE Automation DATE values, which carry no DateTimeKind.
        /// The caller must therefore supply times in the zone the object is set to through
        /// SetTimeZone or SetTimeZoneName. The bool result comes back as a VARIANT_BOOL converted
        /// by the marshaler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern bool Playback([In()] System.DateTime Start, [In()] System.DateTime End);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern void Start();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern void Stop();
        
        /// <summary>
        /// Position, StartPosition and EndPosition come back as DATE values turned into DateTime
        /// with no time-zone marker. Comparing them with DateTime.Now or DateTime.UtcNow is only
        /// meaningful once the caller knows which zone the object reports in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern System.DateTime Position();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern void Seek([In()] System.DateTime NewPos);
        
        /// <summary>
        /// No range is checked on the managed side, so values such as 0 or -1 reach the COM object
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern void PlaybackRate([In()] double Rate);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        public virtual extern void StepBack();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern void StepForward();
        
        /// <summary>
        /// Filename is copied into a BSTR for the call. The int result is returned unchanged and is
        /// separate from the HRESULT, so a status the object reports in this value doesn't throw
        /// and must be checked by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        public virtual extern int SaveSnapshot([MarshalAs(UnmanagedType.BStr)] [In()] string Filename);
        
        /// <summary>
        /// Width and Height are shorts. 1920 by 1080 fits, but an unchecked cast of 40000 becomes
        /// -25536 (40000 minus 65536). In a checked context the same cast throws OverflowException
        /// before any COM call is made.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        public virtual extern int SaveSnapshotScaled([MarshalAs(UnmanagedType.BStr)] [In()] string Filename, [In()] short Width, [In()] short Height);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        public virtual extern short GetNumberOfCameras();
        
        /// <summary>
        /// Nothing here checks Camera against GetNumberOfCameras. The name arrives as a BSTR that
        /// the marshaler copies into a managed string and frees, and pStatus is a raw 32-bit value
        /// left for the caller to interpret.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        public virtual extern void GetCameraInfo([In()] short Camera, [MarshalAs(UnmanagedType.BStr)] out string pName, out uint pStatus);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        public virtual extern void SelectMonitor([In()] short Monitor);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(34)]
        public virtual extern bool EnableAudio([In()] bool Enable);
        
        /// <summary>
        /// The result is a BSTR return value, and a null BSTR arrives as a null string, so callers
        /// should test it before using it as a path.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFilePathName([MarshalAs(UnmanagedType.BStr)] [In()] string strFileTypes);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(36)]
        public virtual extern void ExportClip([MarshalAs(UnmanagedType.BStr)] [In()] string strFilePathName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(37)]
        public virtual extern System.DateTime StartPosition();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(38)]
        public virtual extern System.DateTime EndPosition();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(39)]
        public virtual extern void ExportWizard();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(40)]
        public virtual extern void SetCameraOverlay([In()] short CameraID, [MarshalAs(UnmanagedType.BStr)] [In()] string Overlay, [In()] bool ShowTimeStamp, [In()] bool ShowCameraName);
        
        /// <summary>
        /// ConnectSync reports a bool, while Connect returns nothing, and ConnectSyncResult returns
        /// a ConnectResults value. This class keeps none of these results, so any link between a
        /// ConnectSync call and a later ConnectSyncResult call is held by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(41)]
        public virtual extern bool ConnectSync();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(42)]
        public virtual extern void SetViewOption([In()] ViewOptions Option);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(43)]
        public virtual extern ViewOptions GetViewOption();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(44)]
        public virtual extern ConnectResults ConnectSyncResult();
        
        /// <summary>
        /// Buffer is an out VARIANT that the marshaler turns into a managed object. A SAFEARRAY of
        /// bytes would become byte[] and an empty VARIANT becomes null, so test the runtime type
        /// before casting. The int result is returned unchanged, as with SaveSnapshot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(45)]
        public virtual extern int GetSnapshot([MarshalAs(UnmanagedType.BStr)] [In()] string Filename, [MarshalAs(UnmanagedType.Struct)] out object Buffer);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(46)]
        public virtual extern int GetSnapshotScaled([MarshalAs(UnmanagedType.BStr)] [In()] string Filename, [In()] short Width, [In()] short Height, [MarshalAs(UnmanagedType.Struct)] out object Buffer);
        
        /// <summary>
        /// Both out values are DATEs without DateTimeKind. Only the parameter names separate local
        /// time from UTC, so any Kind has to be applied by the caller, for example with
        /// DateTime.SpecifyKind.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(50)]
        public virtual extern bool GetServerTime(out System.DateTime CurrentTimeLocal, out System.DateTime CurrentTimeUTC);
        
        /// <summary>
        /// OffsetSeconds is a raw int; read as seconds, -18000 / 3600 gives -5 hours, and
        /// TimeSpan.FromSeconds turns it into a TimeSpan. Name arrives as a BSTR copied into a
        /// managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(51)]
        public virtual extern bool GetServerTimeZone(out int OffsetSeconds, [MarshalAs(UnmanagedType.BStr)] out string Name);
        
        /// <summary>
        /// ClipStart and ClipEnd are out VARIANTs rather than DateTime, so they may hold a date, an
        /// array or nothing at all. Callers must test the returned object's type before converting
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(52)]
        public virtual extern bool SearchVideo([In()] System.DateTime Start, [In()] System.DateTime End, [MarshalAs(UnmanagedType.Struct)] out object ClipStart, [MarshalAs(UnmanagedType.Struct)] out object ClipEnd);
        
        /// <summary>
        /// SetTimeZone and SetTimeZoneName are forwarded independently; the managed side does not
        /// combine them or remember which was called last.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(53)]
        public virtual extern void SetTimeZone([In()] TimeZoneType TimeZoneType);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(54)]
        public virtual extern bool CheckFeature([MarshalAs(UnmanagedType.BStr)] [In()] string Feature);
        
        /// <summary>
        /// CancelSilentExport takes no argument, so it can't single out one export among several
        /// started on the same object. Each SilentExport call reports only a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(56)]
        public virtual extern bool SilentExport([MarshalAs(UnmanagedType.BStr)] [In()] string strFilePathName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(57)]
        public virtual extern void CancelSilentExport();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(58)]
        public virtual extern void ProcessIFrameOnly([In()] bool Enable);
        
        /// <summary>
        /// All three times are converted to DATEs. Nothing here checks that Seek lies between Start
        /// and End, so an out-of-range Seek reaches the object unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(59)]
        public virtual extern bool ForceToSeekTime([In()] System.DateTime Start, [In()] System.DateTime End, [In()] System.DateTime Seek);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(60)]
        public virtual extern void SetTimeZoneName([MarshalAs(UnmanagedType.BStr)] [In()] string TimeZoneName);
        
        /// <summary>
        /// Width, Height and Quality are ints here, unlike the short sizes of the snapshot methods.
        /// Interval is a uint, so negative values can't be expressed. ThumbnailCount and error are
        /// written back by the call, and error comes back as a BSTR copied into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61)]
        public virtual extern bool StartThumbnailSearch([In()] System.DateTime Start, [In()] System.DateTime End, [In()] int Width, [In()] int Height, [In()] int Quality, [MarshalAs(UnmanagedType.BStr)] [In()] string TimeZoneStandardName, [In()] uint Interval, out int ThumbnailCount, [MarshalAs(UnmanagedType.BStr)] out string error);
        
        /// <summary>
        /// EndThumbnailSearch takes no search handle, so it addresses whatever search this COM
        /// instance has running.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(62)]
        public virtual extern void EndThumbnailSearch();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(63)]
        public virtual extern void SetDewarpOptions(DewarpOptions fisheyeOps);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(64)]
        public virtual extern void SetLensDewarpType(DewarpViewType DewarpViewType);
        
        /// <summary>
        /// PresetNames is an out VARIANT whose runtime type must be checked before use. The bool
        /// result and error are the only failure detail besides an exception from a failing
        /// HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65)]
        public virtual extern bool GetPresetNames([MarshalAs(UnmanagedType.Struct)] out object PresetNames, [MarshalAs(UnmanagedType.BStr)] out string error);
        
        /// <summary>
        /// PresetIndex is an int, while SetPreset and GotoPreset take shorts, so an index above
        /// 32767 is expressible here but not in those calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(66)]
        public virtual extern void SetPresetName([In()] int PresetIndex, [MarshalAs(UnmanagedType.BStr)] [In()] string PresetName);
        
        /// <summary>
        /// GetDewarpPTZValues returns three objects with the same declared VARIANT type that
        /// SetDewarpPTZValues accepts. Passing managed arrays in converts them to SAFEARRAYs during
        /// the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(67)]
        public virtual extern bool GetDewarpPTZValues([MarshalAs(UnmanagedType.Struct)] out object PanValues, [MarshalAs(UnmanagedType.Struct)] out object TiltValues, [MarshalAs(UnmanagedType.Struct)] out object ZoomValues);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(68)]
        public virtual extern bool SetDewarpPTZValues([MarshalAs(UnmanagedType.Struct)] [In()] object PanValues, [MarshalAs(UnmanagedType.Struct)] [In()] object TiltValues, [MarshalAs(UnmanagedType.Struct)] [In()] object ZoomValues, [MarshalAs(UnmanagedType.BStr)] out string error);
        
        /// <summary>
        /// Each string, including Username and Password, is copied into a BSTR for this call only;
        /// this class stores none of them. error is filled by the object and copied back into a
        /// managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(69)]
        public virtual extern bool SetQuickTrackOptions([MarshalAs(UnmanagedType.BStr)] [In()] string Server, [In()] int Camera, [MarshalAs(UnmanagedType.BStr)] [In()] string Username, [MarshalAs(UnmanagedType.BStr)] [In()] string Password, [In()] CompressionType CompressionType, [In()] int Width, [In()] int Height, [In()] int FrameRate, [MarshalAs(UnmanagedType.BStr)] out string error);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(70)]
        public virtual extern bool StartQuickTrackRecording([MarshalAs(UnmanagedType.BStr)] [In()] string RecordingServer, [In()] int RecordingCamera, [MarshalAs(UnmanagedType.BStr)] [In()] string Username, [MarshalAs(UnmanagedType.BStr)] [In()] string Password, [MarshalAs(UnmanagedType.BStr)] out string error);
        
        /// <summary>
        /// Unlike StartQuickTrackRecording, StopQuickTrackRecording has neither a bool result nor
        /// an error output, so a failure can surface only as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(71)]
        public virtual extern void StopQuickTrackRecording();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(72)]
        public virtual extern bool SetClientCameraOverlay([In()] VideoOverlay OverlayType, [In()] VideoOverlayPosition Position, [MarshalAs(UnmanagedType.BStr)] [In()] string OverlayText, [MarshalAs(UnmanagedType.BStr)] out string error);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(73)]
        public virtual extern bool SetServerCameraOverlay([MarshalAs(UnmanagedType.BStr)] [In()] string Overlay, [In()] bool ShowTimeStamp, [In()] bool ShowCameraName, [In()] bool ShowStreamProperties);
        
        /// <summary>
        /// The -1 default is a C# optional value compiled into each calling site, so
        /// GotoHomePreset() sends -1. Changing the default here doesn't change callers that are
        /// already built.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(75)]
        public virtual extern void GotoHomePreset([In()] short PresetIndex = -1);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(76)]
        public virtual extern void SetTranscoders([In()] Transcoder H264Decoder, [In()] Transcoder Mpeg4Decoder);
        
        /// <summary>
        /// videoProps and videoPropValues are converted to VARIANTs independently; nothing on the
        /// managed side checks that they match each other in shape or length.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(77)]
        public virtual extern bool SetGen2AnalogImageSettings([MarshalAs(UnmanagedType.Struct)] [In()] object videoProps, [MarshalAs(UnmanagedType.Struct)] [In()] object videoPropValues, [MarshalAs(UnmanagedType.BStr)] out string error);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(78)]
        public virtual extern void SetVideoRenderer([In()] VideoRendererOption Option);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(79)]
        public virtual extern void SetVideoCategories([In()] int videoCategories);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(80)]
        public virtual extern bool EnablePresetTour([In()] bool enablePreset, [MarshalAs(UnmanagedType.BStr)] out string error);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(81)]
        public virtual extern void SetSystemKeyEncrypted([MarshalAs(UnmanagedType.Struct)] [In()] object systemKeyEncrypted);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(82)]
        public virtual extern void SetMousePtrPtz([In()] bool control);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(84)]
        public virtual extern void EnableTls([In()] bool Enable);
        
        /// <summary>
        /// recordingArgs is marshaled according to the LocalRecordingArgs type's own layout. A
        /// false result is explained only through error, and StopLocalRecording reports through its
        /// own error output the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(85)]
        public virtual extern bool StartLocalRecording([In()] LocalRecordingArgs recordingArgs, [MarshalAs(UnmanagedType.BStr)] out string error);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(86)]
        public virtual extern bool StopLocalRecording([MarshalAs(UnmanagedType.BStr)] out string error);
        
        /// <summary>
        /// Explicit ICVVideo members are reachable only through an ICVVideo-typed reference. Code
        /// holding a CVVideoClass variable must cast before it can use Server. The getter and
        /// setter are separate COM calls, each copying the string to or from a BSTR.
        /// </summary>
        extern string ICVVideo.Server {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        extern string ICVVideo.Username {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        extern string ICVVideo.Password {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Camera is a short like the camera argument of GetCameraInfo. Its getter and setter are
        /// forwarded separately, with no managed cache between them.
        /// </summary>
        extern short ICVVideo.Camera {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This member and the public Connect are distinct C# members. A call through an ICVVideo
        /// reference uses this interface's slot, and a call on the class uses the public one, but
        /// both land on the same COM instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo.Connect();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo.Disconnect();
        
        extern double ICVVideo.FPS {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern short ICVVideo.Quality {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern short ICVVideo.KeyframeRate {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern bool ICVVideo.ShowStatus {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// IsPTZ has a getter only. Nothing on the managed side stops PTZ, Iris or Focus from being
        /// called when it reads false.
        /// </summary>
        extern bool ICVVideo.IsPTZ {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo.PTZ([In()] short PanSpeed, [In()] short TiltSpeed, short ZoomSpeed);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo.Iris([In()] short IrisSpeed);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo.Focus([In()] short FocusSpeed);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo.AutoFocus();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo.AutoIris();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo.SetPreset([In()] short Preset);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo.GotoPreset([In()] short Preset);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ICVVideo.Playback([In()] System.DateTime Start, [In()] System.DateTime End);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo.Start();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo.Stop();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern System.DateTime ICVVideo.Position();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo.Seek([In()] System.DateTime NewPos);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo.PlaybackRate([In()] double Rate);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo.StepBack();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo.StepForward();
        
        /// <summary>
        /// PTZRepeat has a forwarded getter and setter with no managed default value; whatever the
        /// COM object holds is what the getter returns.
        /// </summary>
        extern bool ICVVideo.PTZRepeat {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The attributes are listed in a different order than on the public SaveSnapshot.
        /// Attribute order has no effect, so both marshal Filename the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int ICVVideo.SaveSnapshot([In()] [MarshalAs(UnmanagedType.BStr)] string Filename);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int ICVVideo.SaveSnapshotScaled([In()] [MarshalAs(UnmanagedType.BStr)] string Filename, [In()] short Width, [In()] short Height);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern short ICVVideo.GetNumberOfCameras();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo.GetCameraInfo([In()] short Camera, [MarshalAs(UnmanagedType.BStr)] out string pName, out uint pStatus);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo.SelectMonitor([In()] short Monitor);
        
        /// <summary>
        /// HasAudio has a getter only, and EnableAudio is forwarded whether or not it reads true;
        /// the bool returned by EnableAudio is the call's own report.
        /// </summary>
        extern bool ICVVideo.HasAudio {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ICVVideo.EnableAudio([In()] bool Enable);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string ICVVideo.GetFilePathName([MarshalAs(UnmanagedType.BStr)] [In()] string strFileTypes);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo.ExportClip([MarshalAs(UnmanagedType.BStr)] [In()] string strFilePathName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern System.DateTime ICVVideo.StartPosition();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern System.DateTime ICVVideo.EndPosition();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo.ExportWizard();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo.SetCameraOverlay([In()] short CameraID, [MarshalAs(UnmanagedType.BStr)] [In()] string Overlay, [In()] bool ShowTimeStamp, [In()] bool ShowCameraName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ICVVideo.ConnectSync();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo.SetViewOption([In()] ViewOptions Option);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ViewOptions ICVVideo.GetViewOption();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ConnectResults ICVVideo.ConnectSyncResult();
        
        /// <summary>
        /// ICVVideo2 repeats the ICVVideo members as separate explicit implementations. The same
        /// name can therefore resolve to three different C# members depending on the reference type
        /// used, all forwarding to one COM object.
        /// </summary>
        extern string ICVVideo2.Server {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        extern string ICVVideo2.Username {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        extern string ICVVideo2.Password {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        extern short ICVVideo2.Camera {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo2.Connect();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo2.Disconnect();
        
        extern double ICVVideo2.FPS {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern short ICVVideo2.Quality {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern short ICVVideo2.KeyframeRate {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern bool ICVVideo2.ShowStatus {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern bool ICVVideo2.IsPTZ {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo2.PTZ([In()] short PanSpeed, [In()] short TiltSpeed, short ZoomSpeed);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo2.Iris([In()] short IrisSpeed);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo2.Focus([In()] short FocusSpeed);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo2.AutoFocus();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo2.AutoIris();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo2.SetPreset([In()] short Preset);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo2.GotoPreset([In()] short Preset);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ICVVideo2.Playback([In()] System.DateTime Start, [In()] System.DateTime End);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo2.Start();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo2.Stop();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern System.DateTime ICVVideo2.Position();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo2.Seek([In()] System.DateTime NewPos);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo2.PlaybackRate([In()] double Rate);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo2.StepBack();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo2.StepForward();
        
        extern bool ICVVideo2.PTZRepeat {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int ICVVideo2.SaveSnapshot([In()] [MarshalAs(UnmanagedType.BStr)] string Filename);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int ICVVideo2.SaveSnapshotScaled([In()] [MarshalAs(UnmanagedType.BStr)] string Filename, [In()] short Width, [In()] short Height);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern short ICVVideo2.GetNumberOfCameras();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo2.GetCameraInfo([In()] short Camera, [MarshalAs(UnmanagedType.BStr)] out string pName, out uint pStatus);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo2.SelectMonitor([In()] short Monitor);
        
        extern bool ICVVideo2.HasAudio {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ICVVideo2.EnableAudio([In()] bool Enable);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string ICVVideo2.GetFilePathName([MarshalAs(UnmanagedType.BStr)] [In()] string strFileTypes);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo2.ExportClip([MarshalAs(UnmanagedType.BStr)] [In()] string strFilePathName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern System.DateTime ICVVideo2.StartPosition();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern System.DateTime ICVVideo2.EndPosition();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo2.ExportWizard();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo2.SetCameraOverlay([In()] short CameraID, [MarshalAs(UnmanagedType.BStr)] [In()] string Overlay, [In()] bool ShowTimeStamp, [In()] bool ShowCameraName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ICVVideo2.ConnectSync();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo2.SetViewOption([In()] ViewOptions Option);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ViewOptions ICVVideo2.GetViewOption();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ConnectResults ICVVideo2.ConnectSyncResult();
        
        /// <summary>
        /// GetSnapshot and GetSnapshotScaled through ICVVideo2 marshal Buffer as an out VARIANT,
        /// exactly like the public versions. The caller must type-check the returned object here
        /// too.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int ICVVideo2.GetSnapshot([MarshalAs(UnmanagedType.BStr)] [In()] string Filename, [MarshalAs(UnmanagedType.Struct)] out object Buffer);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int ICVVideo2.GetSnapshotScaled([MarshalAs(UnmanagedType.BStr)] [In()] string Filename, [In()] short Width, [In()] short Height, [MarshalAs(UnmanagedType.Struct)] out object Buffer);
        
        /// <summary>
        /// XResolution, YResolution and BPS are implemented explicitly only for ICVVideo2 here.
        /// Each get or set is a separate COM call with no managed range check.
        /// </summary>
        extern int ICVVideo2.XResolution {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern int ICVVideo2.YResolution {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern int ICVVideo2.BPS {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// GetServerTime and GetServerTimeZone through ICVVideo2 return the same kinds of values as
        /// the public members. The DATE results carry no DateTimeKind, and OffsetSeconds is a raw
        /// int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ICVVideo2.GetServerTime(out System.DateTime CurrentTimeLocal, out System.DateTime CurrentTimeUTC);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ICVVideo2.GetServerTimeZone(out int OffsetSeconds, [MarshalAs(UnmanagedType.BStr)] out string Name);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ICVVideo2.SearchVideo([In()] System.DateTime Start, [In()] System.DateTime End, [MarshalAs(UnmanagedType.Struct)] out object ClipStart, [MarshalAs(UnmanagedType.Struct)] out object ClipEnd);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo2.SetTimeZone([In()] TimeZoneType TimeZoneType);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ICVVideo2.CheckFeature([In()] [MarshalAs(UnmanagedType.BStr)] string Feature);
        
        /// <summary>
        /// IsDigitalPTZ is a separate read-only flag from IsPTZ, and the two are queried
        /// independently; nothing here combines them.
        /// </summary>
        extern bool ICVVideo2.IsDigitalPTZ {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ICVVideo2.SilentExport([MarshalAs(UnmanagedType.BStr)] [In()] string strFilePathName);
        
        /// <summary>
        /// CancelSilentExport returns nothing and takes no argument, so this call can't tell the
        /// caller whether an export was in progress.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICVVideo2.CancelSilentExport();
    }
}
