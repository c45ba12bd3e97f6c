// Stand-in for the Headjack SDK. Its video player, camera rig and content server are not rebuilt:
// the content server is a folder that GALLERY_SERVER names, holding catalogue.txt (one project a
// line: id, title and duration in ms, split by tabs) and thumbnails named ID.png and ID_wide.png.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

namespace Headjack
{
    public delegate void OnEnd(bool success, string error);

    public class VRInput
    {
        public static readonly VRInput Back = new VRInput();
        public bool Pressed;
    }

    public static class App
    {
        public static bool ShowCrosshair;
        /// <summary>The mode that SetCamera last asked for.</summary>
        public static bool cameraVR = true;
        static string folder;
        static string[][] projects;
        static readonly Dictionary<(string, bool), Texture2D> images = new Dictionary<(string, bool), Texture2D>();
        static readonly HashSet<string> downloaded = new HashSet<string>();

        /// <summary>The video playing, or null until one starts.</summary>
        public static VideoPlayer Player { get; private set; }

        public class VideoMetadata
        {
            public string DurationMMSS;
        }

        /// <summary>Forgets the catalogue, the video and the input, for a new run of the scene.</summary>
        public static void Reset()
        {
            projects = null;
            Player = null;
            images.Clear();
            downloaded.Clear();
            VRInput.Back.Pressed = false;
            cameraVR = true;
        }

        public static void SetCamera(bool show, bool vr)
        {
            cameraVR = vr;
        }

        public static void ShowMessage(string message, float seconds = 3)
        {
            Console.WriteLine("Message: " + message);
        }

        public static void Initialize(OnEnd onEnd, bool cache, bool autoDownload)
        {
            folder = Environment.GetEnvironmentVariable("GALLERY_SERVER");
            string file = folder == null ? null : Path.Combine(folder, "catalogue.txt");
            if (file == null || !File.Exists(file))
            {
                onEnd(false, "no catalogue at " + folder);
                return;
            }
            projects = File.ReadAllLines(file).Where(line => line.Trim() != "").Select(line => line.Split('\t')).ToArray();
            onEnd(true, null);
        }

        /// <summary>The ids of the catalogue's projects in its order, or null before Initialize.</summary>
        public static string[] GetProjects() => projects?.Select(p => p[0]).ToArray();

        public static void DownloadAllTextures(OnEnd onEnd)
        {
            images.Clear();
            foreach (var id in GetProjects())
                foreach (bool wide in new[] { false, true })
                {
                    string file = Path.Combine(folder, id + (wide ? "_wide" : "") + ".png");
                    if (!File.Exists(file)) continue;
                    try { images[(id, wide)] = Texture2D.Read(file); }
                    catch (Exception e)
                    {
                        onEnd(false, Path.GetFileName(file) + ": " + e.Message);
                        return;
                    }
                }
            onEnd(true, null);
        }

        static string[] Project(string id) => projects?.FirstOrDefault(p => p[0] == id);

        public static string GetTitle(string id) => Project(id)?[1];

        public static VideoMetadata GetVideoMetadata(string id)
        {
            var project = Project(id);
            if (project == null) return null;
            var duration = TimeSpan.FromMilliseconds(long.Parse(project[2]));
            return new VideoMetadata { DurationMMSS = $"{(int)duration.TotalMinutes:D2}:{duration.Seconds:D2}" };
        }

        public static Texture2D GetImage(string id, bool wide = false) => images.GetValueOrDefault((id, wide));

        public static bool CanBeDownloaded(string id) => Project(id) != null && !downloaded.Contains(id);

        public static void Download(string id)
        {
            downloaded.Add(id);
        }

        /// <summary>Starts a project's video, as the details view's play button does.</summary>
        public static void Play(string id)
        {
            Player = new VideoPlayer(long.Parse(Project(id)[2]));
        }
    }

    /// <summary>The video player's stand-in: its position moves on with game time while it plays.</summary>
    public class VideoPlayer
    {
        readonly long duration;
        double startMs;
        float startTime = Time.time;
        bool paused;

        public VideoPlayer(long duration) { this.duration = duration; }

        public long Duration => duration;

        public long SeekMs => (long)Math.Min(duration, startMs + (paused ? 0 : (Time.time - startTime) * 1000.0));

        /// <summary>The position as a fraction of the duration.</summary>
        public float Seek
        {
            get => (float)SeekMs / duration;
            set
            {
                startMs = value * (double)duration;
                startTime = Time.time;
            }
        }

        public void Pause()
        {
            startMs = SeekMs;
            paused = true;
        }

        public void Resume()
        {
            startTime = Time.time;
            paused = false;
        }
    }
}
