/*
 * Text subtype whose implicit conversion wraps a string as its Value, so a string can be assigned
 * directly.
 */
namespace Migrant
{
    /// <summary>
    /// 助记码(英文字母)。
    /// </summary>
    public class MnemonicCode : Text
    {
        public static implicit operator MnemonicCode(string value)
        {
            return new MnemonicCode { Value = value };
        }
    }
}
