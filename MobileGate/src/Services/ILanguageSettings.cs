/*
 * Applies a language passed as a string; implementations decide its format.
 */
namespace MobileGate.Services
{
    public interface ILanguageSettings
    {
        void Set(string language);
    }
}
