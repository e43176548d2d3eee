// Stand-in for the XNA Framework 3.1 runtime, written for this project: the media namespace.
// Music is silent; MediaPlayer takes the song, volume and repeat flag it is given and plays nothing.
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
        public static void Play(Song song)
        {
        }

        public static bool IsRepeating
        {
            set { }
        }

        public static float Volume
        {
            set { }
        }
    }
}
