/*
 * Speaks text aloud; volume defaults to 0.5 when omitted.
 */
namespace ALBEVAN.Common.Core.Services.Interfaces
{
    public interface ITextToSpeechSynthesizer
    {
        void Speak (string text, float volume = 0.5F);
    }
}
