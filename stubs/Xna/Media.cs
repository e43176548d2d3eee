// Stand-in for the XNA Framework 3.1 runtime, written for this project: the media namespace.
// Music is silent; MediaPlayer only keeps the song, volume and repeat flag it is given.
namespace Microsoft.Xna.Framework.Media
{
    public sealed class Song
    {
        internal Song()
        {
        }
    }

    public static class MediaPlayer
    {
        static readonly object s_sync = new object();
        static Song s_song;
        static float s_volume = 1f;
        static bool s_isRepeating;

        public static void Play(Song song)
        {
            lock (s_sync)
            {
                s_song = song;
            }
        }

        public static bool IsRepeating
        {
            get { lock (s_sync) { return s_isRepeating; } }
            set { lock (s_sync) { s_isRepeating = value; } }
        }

        public static float Volume
        {
            get { lock (s_sync) { return s_volume; } }
            set { lock (s_sync) { s_volume = value; } }
        }
    }
}
