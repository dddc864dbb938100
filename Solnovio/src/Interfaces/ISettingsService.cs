/*
 * One void call, OpenSettings, with no arguments and no result to check.
 */
namespace SolnoVio.Interfaces
{
    public interface ISettingsService
    {
        void OpenSettings();
    }
}
