/*
 * Allows a plain string to be assigned wherever a MixedCode is expected.
 */
namespace Migrant
{
    public class MixedCode : Text
    {
        public static implicit operator MixedCode(string value)
        {
            return new MixedCode { Value = value };
        }
    }
}
