/*
 * Exercises the camera-facing calls of CVVideo on a connected control, checking the values
 * returned and the calls recorded through AssertLogged. Connected() is expected to give a PTZ
 * camera, and Connected(1) one without PTZ or audio. The first group checks results that rest on
 * state kept across calls: presets, playback span, position and step size. The second group checks
 * that future or reversed spans, zero sizes and intervals, missing folders, non-PTZ cameras and an
 * unconnected control each fail with the expected code or message.
 */
using System;
using System.IO;
using System.Text;
using CVClientControlLib;
using Xunit;

namespace CVClientControlLib.Tests
{
    /// <summary>
    /// Moving the camera, presets, playback, search, thumbnails, snapshots and audio, then the
    /// error paths they rest on.
    /// </summary>
    public class CameraTests : ControlTest
    {
        [Fact]
        public void MovesAPtzCamera()
        {
            CVVideo video = Connected();
            Assert.True(video.IsPTZ);
            video.PTZ(10, -5, 1);
            video.Iris(2);
            video.Focus(-3);
            video.AutoFocus();
            video.AutoIris();
            video.SetMousePtrPtz(true);
            video.PTZRepeat = true;

            Assert.True(video.PTZRepeat);
            // Calls with no return value are checked through AssertLogged, while PTZRepeat is read
            // back directly.
            AssertLogged("PTZ(10, -5, 1)", "Iris(2)", "Focus(-3)", "AutoFocus()", "AutoIris()", "SetMousePtrPtz(true)");
            Assert.False(Connected(1).IsPTZ);
        }

        [Fact]
        public void DefinesNamesAndListsPresets()
        {
            CVVideo video = Connected();
            video.SetPreset(2);
            video.SetPreset(0);
            video.SetPresetName(2, "Door");
            // Setting preset 2 twice and preset 0 once leaves two presets, not three. Repeating a
            // number neither duplicates it nor resets the name given in between.
            video.SetPreset(2);
            video.GotoPreset(2);
            video.GotoHomePreset();

            Assert.True(video.GetPresetNames(out object names, out string error));
            // Names come ordered by preset number and joined by newlines. Preset 0 keeps its
            // default name "Preset 0", and preset 2 keeps "Door" although it was set again after
            // the rename.
            Assert.Equal("Preset 0\nDoor", names);
            Assert.True(video.EnablePresetTour(true, out error));
            // GotoHomePreset is logged with -1 in place of a preset number.
            AssertLogged("GotoPreset(2)", "GotoHomePreset(-1)", "EnablePresetTour(true)");

            // Presets belong to their camera: another PTZ camera on the same control has none yet.
            Environment.SetEnvironmentVariable("CVVIDEO_CAMERAS", "Lobby=3;Gate=0;Dock=1");
            // The three-entry list set above is what makes index 2 a camera here, and a new
            // ConnectSync is needed before the switch takes effect.
            video.Camera = 2;
            Assert.True(video.ConnectSync());
            Assert.True(video.GetPresetNames(out names, out error));
            // An empty string, not null, means the camera has no presets.
            Assert.Equal("", names);
        }

        [Fact]
        public void PlaysBackTheRecordedPartOfASpan()
        {
            CVVideo video = Connected();
            DateTime now = Now(), start = now.AddHours(-1), middle = start.AddMinutes(30);
            // The span asked for runs an hour past now, and EndPosition is expected to stop at the
            // present moment. It is therefore checked against a window up to one second after the
            // call rather than an exact time.
            Assert.True(video.Playback(start, now.AddHours(1)));
            Assert.Equal(start, video.StartPosition());
            Assert.InRange(video.EndPosition(), now, DateTime.Now.AddSeconds(1));
            // Playback leaves the position at the span's start.
            Assert.Equal(start, video.Position());

            video.Start();
            video.PlaybackRate(2);
            video.Stop();
            video.Seek(middle);
            Assert.Equal(middle, video.Position());
            video.FPS = 4;
            // With FPS 4, one step is 1000 / 4 = 250 ms.
            video.StepForward();
            Assert.Equal(middle.AddMilliseconds(250), video.Position());
            video.FPS = 0;
            // With FPS 0, a step falls back to one second: middle + 250 ms − 1000 ms = middle −
            // 750 ms.
            video.StepBack();
            Assert.Equal(middle.AddMilliseconds(-750), video.Position());

            // ForceToSeekTime replaces the span with the given bounds and seeks to the third time
            // in a single call.
            Assert.True(video.ForceToSeekTime(start, now, start.AddMinutes(10)));
            Assert.Equal(now, video.EndPosition());
            Assert.Equal(start.AddMinutes(10), video.Position());
            AssertLogged("Start()", "PlaybackRate(2)", "Stop()");
        }

        [Fact]
        public void SearchFindsTheRecordedPart()
        {
            CVVideo video = Connected();
            DateTime now = Now();
            Assert.True(video.SearchVideo(now.AddHours(-2), now.AddHours(1), out object clipStart, out object clipEnd));
            // The clip bounds come back as boxed OLE Automation dates, so they are unboxed to
            // double and converted with FromOADate. The clip start is expected to equal the
            // requested start two hours back.
            Assert.Equal(now.AddHours(-2), DateTime.FromOADate((double)clipStart));
            Assert.InRange(DateTime.FromOADate((double)clipEnd), now, DateTime.Now.AddSeconds(1));
        }

        [Fact]
        public void CountsWholeIntervalsOfTheRecordedPart()
        {
            CVVideo video = Connected();
            DateTime now = Now();
            // The span from 590 s to 20 s before now is 570 s. At a 60 s interval that is 9.5
            // intervals, and only the 9 whole ones are counted.
            Assert.True(video.StartThumbnailSearch(now.AddSeconds(-590), now.AddSeconds(-20), 160, 120, 75, "UTC", 60,
                                                   out int count, out string error));
            Assert.Equal(9, count);
            video.EndThumbnailSearch();
            AssertLogged("EndThumbnailSearch()");
        }

        [Fact]
        public void SnapshotsWriteBlankBitmaps()
        {
            CVVideo video = Connected();
            string file = Path.Combine(Folder, "snapshot.bmp");
            // Without a size, the snapshot uses the stream resolution, which defaults to 640x480.
            Assert.Equal(0, video.SaveSnapshot(file));
            AssertBitmap(file, 640, 480);
            Assert.Equal(0, video.SaveSnapshotScaled(file, 5, 3));
            AssertBitmap(file, 5, 3);

            video.XResolution = 9;
            video.YResolution = 4;
            // GetSnapshot writes the file at the current XResolution and YResolution and is
            // expected to leave the buffer null.
            Assert.Equal(0, video.GetSnapshot(file, out object buffer));
            Assert.Null(buffer);
            AssertBitmap(file, 9, 4);
            Assert.Equal(0, video.GetSnapshotScaled(file, 7, 2, out buffer));
            AssertBitmap(file, 7, 2);
        }

        /// <summary>
        /// Reads the file back as a BMP and checks the "BM" signature, the width at offset 18, the
        /// height at offset 22 and the total length.
        /// </summary>
        private static void AssertBitmap(string file, int width, int height)
        {
            byte[] bytes = File.ReadAllBytes(file);
            Assert.Equal("BM", Encoding.ASCII.GetString(bytes, 0, 2));
            Assert.Equal(width, BitConverter.ToInt32(bytes, 18));
            Assert.Equal(height, BitConverter.ToInt32(bytes, 22));
            // The length is 54 header bytes plus rows of three-byte pixels rounded up to four
            // bytes. For 5x3, a row of 15 bytes pads to 16, giving 54 + 16 × 3 = 102 bytes.
            Assert.Equal(54 + ((width * 3 + 3) & ~3) * height, bytes.Length);
        }

        [Fact]
        public void AudioFollowsTheCamerasAudioBit()
        {
            CVVideo lobby = Connected(0), gate = Connected(1);
            Assert.True(lobby.HasAudio);
            // EnableAudio is expected to return whether audio is now on, so disabling returns
            // false and a camera without audio can never return true.
            Assert.True(lobby.EnableAudio(true));
            Assert.False(lobby.EnableAudio(false));
            Assert.False(gate.HasAudio);
            Assert.False(gate.EnableAudio(true));
        }

        [Fact]
        public void NothingRecordedOrEndBeforeStartFindsNothing()
        {
            CVVideo video = Connected();
            DateTime now = Now();
            // A span wholly in the future has nothing recorded, and an end before the start is
            // rejected the same way.
            Assert.False(video.Playback(now.AddHours(1), now.AddHours(2)));
            Assert.False(video.Playback(now.AddHours(-1), now.AddHours(-2)));
            Assert.False(video.SearchVideo(now.AddHours(1), now.AddHours(2), out object clipStart, out object clipEnd));
            // A failed search leaves both out values null.
            Assert.Null(clipStart);
            Assert.Null(clipEnd);
            Assert.False(video.SearchVideo(now.AddHours(-1), now.AddHours(-2), out clipStart, out clipEnd));
            Assert.False(video.StartThumbnailSearch(now.AddHours(1), now.AddHours(2), 160, 120, 75, "UTC", 60,
                                                    out int count, out string error));
            Assert.NotEmpty(error);
        }

        [Fact]
        public void SeekStaysInsideTheSpan()
        {
            CVVideo video = Connected();
            DateTime now = Now(), start = now.AddHours(-1);
            Assert.True(video.Playback(start, now));
            // A seek outside the span lands on its nearer end, and StepBack at the start stays
            // there.
            video.Seek(now.AddHours(1));
            Assert.Equal(now, video.Position());
            video.Seek(start.AddHours(-1));
            Assert.Equal(start, video.Position());
            video.StepBack();
            Assert.Equal(start, video.Position());
            // ForceToSeekTime does not clamp: a seek time after the end fails the whole call.
            Assert.False(video.ForceToSeekTime(start, now, now.AddMinutes(1)));
        }

        [Fact]
        public void ThumbnailSearchRejectsAZeroIntervalOrSize()
        {
            CVVideo video = Connected();
            DateTime now = Now();
            // A zero interval and a zero width each fail with a message.
            Assert.False(video.StartThumbnailSearch(now.AddHours(-1), now, 160, 120, 75, "UTC", 0, out int count,
                                                    out string error));
            Assert.NotEmpty(error);
            Assert.False(video.StartThumbnailSearch(now.AddHours(-1), now, 0, 120, 75, "UTC", 60, out count, out error));
            Assert.NotEmpty(error);
        }

        [Fact]
        public void SnapshotFailuresGiveTheirCodes()
        {
            CVVideo video = Connected();
            string file = Path.Combine(Folder, "snapshot.bmp");
            // A folder that does not exist gives CR_F_FILE. A zero width passed in, or a negative
            // YResolution, gives CR_F_ARGUMENT.
            Assert.Equal((int)ConnectResults.CR_F_FILE, video.SaveSnapshot(Path.Combine(Folder, "missing", "snapshot.bmp")));
            Assert.Equal((int)ConnectResults.CR_F_ARGUMENT, video.SaveSnapshotScaled(file, 0, 3));
            video.YResolution = -1;
            Assert.Equal((int)ConnectResults.CR_F_ARGUMENT, video.SaveSnapshot(file));
            // None of these failures leaves a file behind.
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void PresetsNeedAPtzCamera()
        {
            CVVideo video = Connected(1);
            // SetPreset returns nothing to check, so the calls after it report the reason.
            video.SetPreset(1);
            Assert.False(video.GetPresetNames(out object names, out string error));
            Assert.Equal("not a PTZ camera", error);
            Assert.False(video.EnablePresetTour(true, out error));
            Assert.Equal("not a PTZ camera", error);
        }

        [Fact]
        public void CallsBeforeConnectingFail()
        {
            CVVideo video = new CVVideo();
            // A control that never connected returns CR_F_NOTCONN as a code, false from boolean
            // calls and "not connected" as the error text.
            Assert.Equal((int)ConnectResults.CR_F_NOTCONN, video.SaveSnapshot(Path.Combine(Folder, "snapshot.bmp")));
            Assert.False(video.Playback(Now().AddHours(-1), Now()));
            Assert.False(video.GetPresetNames(out object names, out string error));
            Assert.Equal("not connected", error);
        }
    }
}
