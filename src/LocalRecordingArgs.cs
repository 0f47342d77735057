/*
 * Recording settings passed by value to StartLocalRecording. The sequential layout, 8-byte packing
 * and BSTR strings must match the native structure field for field.
 */
namespace CVClientControlLib
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=8)]
    public struct LocalRecordingArgs
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string userFilePath;
        public double userFps;
        public CompressionType userCompressionType;
        public int userWidth;
        public int userHeight;
        public ulong userDurationToRecord;
        [MarshalAs(UnmanagedType.BStr)]
        public string userFileName;
        public VideoOverlayPosition userOverlayPosition;
    }
}
