/*
 * Plays and stops the ringtone.wav embedded resource through the plugin's shared player instance.
 * Stop loads the same resource again before stopping that player.
 */
using SolnoVio.Helpers;
using Plugin.SimpleAudioPlayer;
using System.Reflection;
using Xamarin.Forms;

namespace SolnoVio.Implementations
{
    public class AudioService
    {
        public void Play()
        {
            // The name must match the embedded resource's manifest name exactly; if not,
            // GetManifestResourceStream returns null.
            var streamNotifyMessage = typeof(App).GetTypeInfo().Assembly.GetManifestResourceStream("SolnoVio.Images.ringtone.wav");
            ISimpleAudioPlayer ply     = CrossSimpleAudioPlayer.Current;
            ply.Load(streamNotifyMessage);
            ply.Play();
        }

        public void Stop()
        {
            var streamNotifyMessage = typeof(App).GetTypeInfo().Assembly.GetManifestResourceStream("SolnoVio.Images.ringtone.wav");
            ISimpleAudioPlayer ply = CrossSimpleAudioPlayer.Current;
            ply.Load(streamNotifyMessage);
            ply.Stop();
        }
    }
}
