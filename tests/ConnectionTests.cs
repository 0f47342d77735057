/*
 * Checks how a CVVideo connects and disconnects and which connection result each missing setting
 * gives. It also checks that stream settings read back as set, that the camera list can be read
 * without connecting, and that the older ICVVideo and ICVVideo2 interfaces act on the same object.
 * Calls with no return value are checked through AssertLogged.
 */
using CVClientControlLib;
using Xunit;

namespace CVClientControlLib.Tests
{
    /// <summary>Connecting, stream settings, the camera list and older callers.</summary>
    public class ConnectionTests : ControlTest
    {
        [Fact]
        public void ConnectsToACameraAndDisconnects()
        {
            CVVideo video = Connected();
            Assert.Equal(ConnectResults.CR_S_OK, video.ConnectSyncResult());
            Assert.True(video.IsPTZ);

            video.Disconnect();
            // IsPTZ follows the connected camera, so Disconnect clears it.
            Assert.False(video.IsPTZ);

            video.EnableTls(true);
            // The result is read straight after Connect, so it is expected to be set before
            // Connect returns.
            video.Connect();
            Assert.Equal(ConnectResults.CR_S_OK, video.ConnectSyncResult());
            Assert.True(video.IsPTZ);
            AssertLogged("EnableTls(true)");
        }

        /// <summary>
        /// Settings are checked in the order server, user name, password, camera, and the first
        /// empty one decides the result. Index 2 is past the two cameras listed and −1 is below
        /// zero, so both give CR_F_CAMERA.
        /// </summary>
        [Theory]
        [InlineData("", "", "", 2, ConnectResults.CR_F_SERVER)]
        [InlineData("recorder", "", "", 2, ConnectResults.CR_F_USER)]
        [InlineData("recorder", "operator", "", 2, ConnectResults.CR_F_PASSWORD)]
        [InlineData("recorder", "operator", "secret", 2, ConnectResults.CR_F_CAMERA)]
        [InlineData("recorder", "operator", "secret", -1, ConnectResults.CR_F_CAMERA)]
        public void ConnectFailsOnTheFirstMissingPart(string server, string user, string password, short camera,
                                                      ConnectResults expected)
        {
            CVVideo video = new CVVideo();
            video.Server = server;
            video.Username = user;
            video.Password = password;
            video.Camera = camera;

            Assert.False(video.ConnectSync());
            Assert.Equal(expected, video.ConnectSyncResult());
            // A failed connect leaves IsPTZ false.
            Assert.False(video.IsPTZ);
        }

        [Fact]
        public void StreamSettingsReadBackWhatWasSet()
        {
            CVVideo video = new CVVideo();
            // Before anything is set, the defaults are 640x480 and stretch-to-fit.
            Assert.Equal(640, video.XResolution);
            Assert.Equal(480, video.YResolution);
            Assert.Equal(ViewOptions.VIEW_STRETCH_TO_FIT, video.GetViewOption());

            video.FPS = 12.5;
            video.Quality = 80;
            video.KeyframeRate = 30;
            video.ShowStatus = true;
            video.XResolution = 1280;
            video.YResolution = 720;
            video.BPS = 2000000;
            video.SetViewOption(ViewOptions.VIEW_LETTERBOX);
            video.ProcessIFrameOnly(true);
            video.SetTranscoders(Transcoder.TranscoderFfmpeg, Transcoder.TranscoderNone);
            video.SetVideoRenderer(VideoRendererOption.RendererDirect2D);
            video.SetVideoCategories(6);

            Assert.Equal(12.5, video.FPS);
            Assert.Equal(80, video.Quality);
            Assert.Equal(30, video.KeyframeRate);
            Assert.True(video.ShowStatus);
            Assert.Equal(1280, video.XResolution);
            Assert.Equal(720, video.YResolution);
            Assert.Equal(2000000, video.BPS);
            Assert.Equal(ViewOptions.VIEW_LETTERBOX, video.GetViewOption());
            // TranscoderFfmpeg and TranscoderNone appear in the log as 1 and −1, and
            // RendererDirect2D as 1.
            AssertLogged("ProcessIFrameOnly(true)", "SetTranscoders(1, -1)", "SetVideoRenderer(1)",
                         "SetVideoCategories(6)");
        }

        [Fact]
        public void ListsTheServersCameras()
        {
            CVVideo video = new CVVideo();
            // The camera list is read without connecting, and two cameras are expected.
            Assert.Equal(2, video.GetNumberOfCameras());

            video.GetCameraInfo(0, out string name, out uint status);
            Assert.Equal("Lobby", name);
            Assert.Equal(3u, status);
            video.GetCameraInfo(1, out name, out status);
            Assert.Equal("Gate", name);
            Assert.Equal(0u, status);
            // An index past the list gives an empty name and status 0 rather than throwing.
            video.GetCameraInfo(2, out name, out status);
            Assert.Equal("", name);
            Assert.Equal(0u, status);

            video.SelectMonitor(2);
            AssertLogged("SelectMonitor(2)");
        }

        [Fact]
        public void OlderCallersReachTheSameControl()
        {
            CVVideo video = new CVVideo();
            ICVVideo first = video;
            ICVVideo2 second = video;
            // Values set through one interface are read back through another, so all three views
            // share one state.
            first.Server = "recorder";
            second.Username = "operator";
            video.Password = "secret";
            Assert.Equal("recorder", second.Server);
            Assert.Equal("operator", first.Username);

            // Connecting through ICVVideo uses the settings made through all three views.
            first.Connect();
            Assert.Equal(ConnectResults.CR_S_OK, second.ConnectSyncResult());
            Assert.True(first.IsPTZ);
            Assert.Equal(640, second.XResolution);
        }
    }
}
