/*
 * Text subtype that a string converts to implicitly, with the string stored as its Value.
 */
namespace Migrant
{
    public class MixedMnemonicCode : Text
    {
        public static implicit operator MixedMnemonicCode(string value)
        {
            return new MixedMnemonicCode { Value = value };
        }
    }
}
