/*
 * Opens device settings screens, with one call for Wi-Fi and one for location.
 */
namespace ALBEVAN.Common.Core.Services.Interfaces
{
    public interface IRunSettingsHelper
    {
        void RunWifiSettings();
        void RunLocationsSettings();
    }
}
