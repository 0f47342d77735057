/*
 * Drives one CVVideo control through a whole session from the command line and prints what each
 * call returns. Server, user name, password and camera must all be set before ConnectSync. Every
 * later call uses that single connection until Disconnect, so the steps must keep this order. The
 * exit code tells the caller how far the run got.
 */
using System;
using System.IO;
using CVClientControlLib;

namespace Example
{
    /// <summary>
    /// Connects to a camera, lists the server's cameras, nudges a PTZ camera, plays back the last
    /// hour and seeks to its middle, saves a snapshot and disconnects, printing what each step
    /// returns. Arguments: server, user name, password, camera number.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // Exit code 2 marks wrong usage, 1 a failed connection and 0 a run that reached the
            // end.
            if (args.Length != 4)
            {
                Console.Error.WriteLine("usage: Example.exe server username password camera");
                return 2;
            }

            CVVideo video = new CVVideo();
            video.Server = args[0];
            video.Username = args[1];
            video.Password = args[2];
            // short.Parse throws when the camera argument is not a number or lies outside the
            // range of short.
            video.Camera = short.Parse(args[3]);
            bool connected = video.ConnectSync();
            // ConnectSyncResult gives the reason behind the boolean, such as which setting was
            // missing.
            ConnectResults result = video.ConnectSyncResult();
            Console.WriteLine($"ConnectSync: {connected}, result {(int)result} ({result})");
            if (!connected)
                return 1;

            short cameras = video.GetNumberOfCameras();
            Console.WriteLine($"Cameras: {cameras}");
            for (short i = 0; i < cameras; i++)
            {
                video.GetCameraInfo(i, out string name, out uint status);
                Console.WriteLine($"  {i}: {name} (status {status})");
            }

            if (video.IsPTZ)
            {
                video.PTZ(10, 0, 0);
                // Sends zero speeds so the pan started by the line above ends, matching the
                // message printed next.
                video.PTZ(0, 0, 0);
                Console.WriteLine("PTZ: panned right and stopped");
            }

            DateTime now = DateTime.Now;
            bool playing = video.Playback(now.AddHours(-1), now);
            // These positions can be narrower than the hour asked for, because they cover only
            // what was recorded.
            DateTime start = video.StartPosition(), end = video.EndPosition();
            Console.WriteLine($"Playback: {playing}, {start:yyyy-MM-dd HH:mm:ss} to {end:yyyy-MM-dd HH:mm:ss}");
            if (playing)
            {
                // Half the span in ticks lands on its middle, so a span from 10:00 to 11:00 seeks
                // to 10:30.
                video.Seek(start.AddTicks((end - start).Ticks / 2));
                Console.WriteLine($"Seek: position {video.Position():yyyy-MM-dd HH:mm:ss}");
            }

            string snapshot = Path.Combine(Path.GetTempPath(), "snapshot.bmp");
            // SaveSnapshot returns a result code, 0 on success, and the path is printed either
            // way.
            Console.WriteLine($"SaveSnapshot: {video.SaveSnapshot(snapshot)}, {snapshot}");

            video.Disconnect();
            Console.WriteLine("Disconnected");
            return 0;
        }
    }
}
