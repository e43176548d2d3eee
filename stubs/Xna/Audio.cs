// Stand-in for the XNA Framework 3.1 runtime, written for this project: the audio namespace.
// Nothing is heard. An instance's State, Volume and Pan follow the calls made on it; a sound that
// does not loop stops by itself once its length (read from the .wav header) has passed, counted in
// game-loop updates (60 a second), so outside a running game loop it stays Playing.
using System;

namespace Microsoft.Xna.Framework.Audio
{
    public enum SoundState
    {
        Playing,
        Paused,
        Stopped
    }

    public class SoundEffect
    {
        readonly long m_lengthInUpdates;

        internal SoundEffect(TimeSpan duration)
        {
            m_lengthInUpdates = Math.Max(1L, (long)Math.Ceiling(duration.TotalSeconds * 60));
        }

        public SoundEffectInstance Play(float volume)
        {
            return Play(volume, 0f, 0f, false);
        }

        public SoundEffectInstance Play(float volume, float pitch, float pan, bool loop)
        {
            return new SoundEffectInstance(m_lengthInUpdates, volume, pan, loop);
        }
    }

    public sealed class SoundEffectInstance
    {
        readonly object m_sync = new object();
        readonly long m_lengthInUpdates;
        readonly bool m_loop;
        SoundState m_state;
        long m_endUpdate;
        long m_remainingWhenPaused;

        internal SoundEffectInstance(long lengthInUpdates, float volume, float pan, bool loop)
        {
            m_lengthInUpdates = lengthInUpdates;
            m_loop = loop;
            Volume = volume;
            Pan = pan;
            m_state = SoundState.Playing;
            m_endUpdate = Now + lengthInUpdates;
        }

        static long Now { get { return System.Threading.Interlocked.Read(ref Game.s_updateCount); } }

        public float Volume { get; set; }
        public float Pan { get; set; }

        public SoundState State
        {
            get
            {
                lock (m_sync)
                {
                    if (m_state == SoundState.Playing && !m_loop && Now >= m_endUpdate) m_state = SoundState.Stopped;
                    return m_state;
                }
            }
        }

        public void Pause()
        {
            lock (m_sync)
            {
                if (State != SoundState.Playing) return;
                m_remainingWhenPaused = m_endUpdate - Now;
                m_state = SoundState.Paused;
            }
        }

        public void Resume()
        {
            lock (m_sync)
            {
                if (m_state != SoundState.Paused) return;
                m_endUpdate = Now + m_remainingWhenPaused;
                m_state = SoundState.Playing;
            }
        }

        public void Stop()
        {
            Stop(true);
        }

        public void Stop(bool immediate)
        {
            lock (m_sync)
            {
                m_state = SoundState.Stopped;
            }
        }
    }
}
