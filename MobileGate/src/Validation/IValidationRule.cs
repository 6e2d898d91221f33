/*
 * Generic rule: Check tests a value, and ValidationMessage carries the text for a failed check.
 */
namespace MobileGate.Validation
{
    public interface IValidationRule<T>
    {
        string ValidationMessage { get; set; }

        bool Check(T value);
    }
}
