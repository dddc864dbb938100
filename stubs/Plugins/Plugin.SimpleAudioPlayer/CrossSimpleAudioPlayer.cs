// Stand-in of the NuGet package Xam.Plugin.SimpleAudioPlayer: the phone's speaker; the phone
// stand-in shows when a sound starts and stops.
using System.IO;
using Stubs;

namespace Plugin.SimpleAudioPlayer
{
    public interface ISimpleAudioPlayer
    {
        /// <summary>False when there is no sound to load.</summary>
        bool Load(Stream audioStream);
        void Play();
        void Stop();
    }

    public static class CrossSimpleAudioPlayer
    {
        public static ISimpleAudioPlayer Current { get; } = new Player();

        class Player : ISimpleAudioPlayer
        {
            bool loaded;

            public bool Load(Stream audioStream)
            {
                loaded = audioStream != null;
                audioStream?.Dispose();
                return loaded;
            }

            public void Play()
            {
                if (loaded)
                {
                    Phone.Show("sound: playing");
                }
            }

            public void Stop()
            {
                if (loaded)
                {
                    Phone.Show("sound: stopped");
                }
            }
        }
    }
}
