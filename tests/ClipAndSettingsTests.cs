/*
 * Checks the CVVideo calls that export clips, set overlays and settings, read server time, dewarp
 * a fisheye view and record video. It asserts on return values, on files written to Folder and on
 * the calls passed to AssertLogged. Several calls depend on one before them: export needs a played
 * span on the current camera, and QuickTrack recording needs options that were accepted. Local
 * recording must also be stopped before it can start again. Enum arguments appear in the log as
 * their numeric values, so changing an enum's value changes these expected strings. The last group
 * checks how each call fails and with which message.
 */
using System;
using System.IO;
using CVClientControlLib;
using Xunit;

namespace CVClientControlLib.Tests
{
    /// <summary>
    /// Export, overlays, server time, the feature check, dewarping, QuickTrack, local recording,
    /// analog settings and the system key, then their error paths.
    /// </summary>
    public class ClipAndSettingsTests : ControlTest
    {
        [Fact]
        public void ExportsThePlaybackSpan()
        {
            string file = Path.Combine(Folder, "clip.avi");
            // The save-as path is set before connecting, and GetFilePathName is expected to return
            // exactly that path.
            Environment.SetEnvironmentVariable("CVVIDEO_SAVE_AS", file);
            CVVideo video = Connected();
            DateTime now = Now();
            Assert.True(video.Playback(now.AddMinutes(-5), now.AddMinutes(-1)));

            string path = video.GetFilePathName("Video (*.avi)|*.avi");
            Assert.Equal(file, path);
            video.ExportClip(path);
            // The exported file holds one line naming the camera and the span, with times given to
            // the second. Trim drops any line ending.
            Assert.Equal($"clip of camera Lobby from {now.AddMinutes(-5):yyyy-MM-dd HH:mm:ss} to {now.AddMinutes(-1):yyyy-MM-dd HH:mm:ss}",
                         File.ReadAllText(file).Trim());

            // The file is deleted first so that File.Exists proves SilentExport wrote it again.
            File.Delete(file);
            Assert.True(video.SilentExport(file));
            Assert.True(File.Exists(file));
            video.ExportWizard();
            video.CancelSilentExport();
            AssertLogged("ExportWizard()", "CancelSilentExport()");
        }

        [Fact]
        public void SetsOverlays()
        {
            CVVideo video = Connected();
            video.SetCameraOverlay(0, "Lobby", true, false);
            Assert.True(video.SetClientCameraOverlay(VideoOverlay.OverlayUser, VideoOverlayPosition.PositionBottomLeft,
                                                     "Hello", out string error));
            Assert.True(video.SetServerCameraOverlay("Site A", false, true, true));
            // OverlayUser and PositionBottomLeft appear in the log as 4 and 3.
            AssertLogged("SetCameraOverlay(0, \"Lobby\", true, false)", "SetClientCameraOverlay(4, 3, \"Hello\")",
                         "SetServerCameraOverlay(\"Site A\", false, true, true)");
        }

        [Fact]
        public void ReadsTheServersTimeAndZone()
        {
            CVVideo video = Connected();
            // The bounds start one second early and are closed one second after the call, so a
            // server time read between them passes.
            DateTime before = DateTime.Now.AddSeconds(-1), beforeUtc = DateTime.UtcNow.AddSeconds(-1);
            Assert.True(video.GetServerTime(out DateTime local, out DateTime utc));
            Assert.InRange(local, before, DateTime.Now.AddSeconds(1));
            Assert.InRange(utc, beforeUtc, DateTime.UtcNow.AddSeconds(1));
            Assert.True(video.GetServerTimeZone(out int offset, out string name));
            // The offset is expected in seconds and equal to this machine's offset from UTC, for
            // example 3600 for UTC+1.
            Assert.Equal((int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalSeconds, offset);
            Assert.NotEmpty(name);

            video.SetTimeZone(TimeZoneType.TIMEZONE_UTC);
            video.SetTimeZoneName("UTC");
            AssertLogged("SetTimeZone(4)", "SetTimeZoneName(\"UTC\")");
        }

        [Fact]
        public void CheckFeatureGrantsNothing()
        {
            CVVideo video = Connected();
            // The check is logged even though it grants nothing.
            Assert.False(video.CheckFeature("Dewarping"));
            AssertLogged("CheckFeature(\"Dewarping\")");
        }

        [Fact]
        public void DewarpsAFisheyeLens()
        {
            CVVideo video = Connected();
            video.SetDewarpOptions(new DewarpOptions
            {
                lensOrientation = DewarpLensOrientation.DLO_CEILING,
                lensProfile = ImmerVisionLensProfile.IVLP_B8,
                lensType = DewarpLensType.LENS_ONCAM,
                centerX = 960,
                centerY = 540,
                radius = 500,
                lensCurveData = 1.5
            });
            // The log lists orientation, profile and lens type as numbers, followed by the centre
            // and the radius.
            AssertLogged("SetDewarpOptions(1, 8, 7, 960, 540, 500, empty)");

            Assert.False(video.IsDigitalPTZ);
            video.SetLensDewarpType(DewarpViewType.DVT_QUAD);
            // Choosing the quad dewarp view is what turns IsDigitalPTZ on.
            Assert.True(video.IsDigitalPTZ);

            Assert.True(video.GetDewarpPTZValues(out object pan, out object tilt, out object zoom));
            // Values come back boxed as double and start at zero.
            Assert.Equal(new object[] { 0.0, 0.0, 0.0 }, new[] { pan, tilt, zoom });
            Assert.True(video.SetDewarpPTZValues(10, -20.5f, (short)2, out string error));
            Assert.True(video.GetDewarpPTZValues(out pan, out tilt, out zoom));
            // An int, a float and a short all read back as doubles: 10 becomes 10.0, −20.5f
            // becomes −20.5 and 2 becomes 2.0.
            Assert.Equal(new object[] { 10.0, -20.5, 2.0 }, new[] { pan, tilt, zoom });
        }

        [Fact]
        public void RecordsWithQuickTrack()
        {
            CVVideo video = Connected();
            Assert.True(video.SetQuickTrackOptions("tracker", 2, "operator", "secret", CompressionType.H264, 640, 480, 15,
                                                   out string error));
            Assert.True(video.StartQuickTrackRecording("archive", 3, "operator", "secret", out error));
            video.StopQuickTrackRecording();
            // CompressionType.H264 appears in the log as 2.
            AssertLogged("SetQuickTrackOptions(\"tracker\", 2, \"operator\", \"secret\", 2, 640, 480, 15)",
                         "StopQuickTrackRecording()");
        }

        [Fact]
        public void RecordsLocally()
        {
            CVVideo video = Connected();
            LocalRecordingArgs args = new LocalRecordingArgs
            {
                userFilePath = Folder,
                userFps = 12.5,
                userCompressionType = CompressionType.H265,
                userWidth = 320,
                userHeight = 240,
                userDurationToRecord = 90,
                userFileName = "local.mp4",
                userOverlayPosition = VideoOverlayPosition.PositionTopRight
            };
            Assert.True(video.StartLocalRecording(args, out string error));
            // Folder appears quoted as given, and H265 and PositionTopRight appear as 4 and 2.
            AssertLogged($"StartLocalRecording(\"{Folder}\", 12.5, 4, 320, 240, 90, \"local.mp4\", 2)");
            // The recording file is a single text line with the camera name, codec number, size
            // and frame rate.
            Assert.Equal("recording of camera Lobby: codec 4, 320x240, 12.5 fps",
                         File.ReadAllText(Path.Combine(Folder, "local.mp4")).Trim());
            Assert.True(video.StopLocalRecording(out error));
        }

        [Fact]
        public void SetsAnalogImageSettingsAndTheSystemKey()
        {
            CVVideo video = Connected();
            Assert.True(video.SetGen2AnalogImageSettings("Brightness", 70, out string error));
            video.SetSystemKeyEncrypted("c2VjcmV0");
            AssertLogged("SetGen2AnalogImageSettings(\"Brightness\", 70)", "SetSystemKeyEncrypted(\"c2VjcmV0\")");
        }

        [Fact]
        public void ExportFailsWithoutAPathOrASpan()
        {
            CVVideo video = Connected();
            // Here GetFilePathName is expected to return an empty string, and SilentExport with no
            // played span fails without creating the file.
            Assert.Equal("", video.GetFilePathName("Video (*.avi)|*.avi"));
            string file = Path.Combine(Folder, "clip.avi");
            Assert.False(video.SilentExport(file));
            Assert.False(File.Exists(file));

            // A span played on one camera is not another camera's once the control connects to it.
            Assert.True(video.Playback(Now().AddHours(-1), Now()));
            // Changing Camera and reconnecting drops the span played before, so export fails
            // again.
            video.Camera = 1;
            Assert.True(video.ConnectSync());
            Assert.False(video.SilentExport(file));
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void DewarpValuesMustBeNumbers()
        {
            CVVideo video = Connected();
            Assert.False(video.SetDewarpPTZValues(1, "up", 3, out string error));
            // The string is rejected by its COM VARIANT type, where 8 is VT_BSTR, and the message
            // names the tilt argument.
            Assert.Equal("TiltValues is not a number: VARIANT type 8", error);
            Assert.True(video.GetDewarpPTZValues(out object pan, out object tilt, out object zoom));
            // Pan was a valid 1 yet still reads 0.0, so a rejected call applies none of its three
            // values.
            Assert.Equal(0.0, pan);
        }

        [Fact]
        public void QuickTrackNeedsValidOptionsFirst()
        {
            CVVideo video = Connected();
            // Starting before any options were accepted fails with its own message.
            Assert.False(video.StartQuickTrackRecording("archive", 3, "operator", "secret", out string error));
            Assert.Equal("QuickTrack options are not set", error);
            Assert.False(video.SetQuickTrackOptions("tracker", 2, "operator", "secret", CompressionType.H264, 0, 480, 15,
                                                    out error));
            Assert.NotEmpty(error);
            Assert.False(video.SetQuickTrackOptions("", 2, "operator", "secret", CompressionType.H264, 640, 480, 15,
                                                    out error));
            Assert.NotEmpty(error);
            // A rejected SetQuickTrackOptions, whether for a zero width or an empty server name,
            // leaves the options unset, so starting still fails.
            Assert.False(video.StartQuickTrackRecording("archive", 3, "operator", "secret", out error));
        }

        [Fact]
        public void LocalRecordingRunsOnceAtATime()
        {
            CVVideo video = Connected();
            // Stopping with no recording running fails with "not recording".
            Assert.False(video.StopLocalRecording(out string error));
            Assert.Equal("not recording", error);
            LocalRecordingArgs args = new LocalRecordingArgs { userFilePath = Folder, userFileName = "local.mp4" };
            Assert.True(video.StartLocalRecording(args, out error));
            // A second start while recording fails, and the first recording keeps running.
            Assert.False(video.StartLocalRecording(args, out error));
            Assert.Equal("already recording", error);
            args.userFilePath = "";
            // Clearing the path affects only the next start, so stopping the running recording
            // still succeeds.
            Assert.True(video.StopLocalRecording(out error));
            Assert.False(video.StartLocalRecording(args, out error));
            // An empty userFilePath is rejected when recording starts.
            Assert.Equal("userFilePath is empty", error);
        }
    }
}
