/*
 * Platform hook that saves raw image bytes under a given name.
 */
namespace SolnoVio.Interfaces
{
    public interface IMediaService
    {
        void SavePictureToDisk(string filename, byte[] imageData);

    }
}
