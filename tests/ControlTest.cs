using System;
using System.IO;
using CVClientControlLib;
using Xunit;

// The stand-in reads its environment at call time, so tests that set it must not run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CVClientControlLib.Tests
{
    /// <summary>
    /// Gives each test the stand-in's environment afresh: two cameras (Lobby, PTZ with audio, and
    /// Gate, fixed and silent), a call log, no save-dialog answer, and a folder of its own.
    /// </summary>
    public abstract class ControlTest : IDisposable
    {
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        protected ControlTest()
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("CVVIDEO_CAMERAS", "Lobby=3;Gate=0");
            Environment.SetEnvironmentVariable("CVVIDEO_LOG", Path.Combine(Folder, "calls.log"));
            Environment.SetEnvironmentVariable("CVVIDEO_SAVE_AS", null);
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }

        protected static CVVideo Connected(short camera = 0)
        {
            CVVideo video = new CVVideo();
            video.Server = "recorder";
            video.Username = "operator";
            video.Password = "secret";
            video.Camera = camera;
            Assert.True(video.ConnectSync());
            return video;
        }

        /// <summary>The local time to the whole second, as an OLE date carries it.</summary>
        protected static DateTime Now()
        {
            DateTime now = DateTime.Now;
            return now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));
        }

        protected void AssertLogged(params string[] calls)
        {
            string[] logged = File.ReadAllLines(Path.Combine(Folder, "calls.log"));
            foreach (string call in calls)
                Assert.Contains(call, logged);
        }
    }
}
