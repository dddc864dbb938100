/*
 * Platform service that plays an audio file by name.
 */
namespace SolnoVio.Interfaces
{
    public interface IAudio
    {
        void PlayAudioFile(string fileName);
    }
}
