/*
 * Converts a fixed-length field that holds either a BCD code or GB2312 text. On read, the code
 * branch is chosen only when the whole field passes BCD.IsBCD; on write, the branch the Or value
 * holds decides the encoding.
 */
namespace Migrant.BitsConverter.Converters
{
    /// <summary>
    /// BCD码的编码或者GB2312文本:全部为BCD码(无效位0xA填充)时为编码,否则为文本。
    /// </summary>
    public class BCDCodeOrGB2312Converter : SimpleItemConverter<Or<Code, string>>
    {
        public BCDCodeOrGB2312Converter(int length)
            : base(length)
        {
        }

        public override Or<Code, string> Bits2Object(int startIndex, byte[] data)
        {
            if (BCD.IsBCD(startIndex, Length, data))
                return new Code(BCD.Bytes2Text(startIndex, Length, data));
            return GB2312Converter.From(startIndex, Length, data);
        }

        public override void Object2Bits(Or<Code, string> value, int startIndex, byte[] data)
        {
            // Text is written as GB2312. A null value or a code without a value becomes a BCD.Fill
            // of the field. Otherwise the code's Text is written as BCD digits.
            if (!value.IsT1ElseT2)
                GB2312Converter.To(value.GetValueOrDefaultOfT2(), startIndex, Length, data);
            else if (value.Value == null || !value.GetValueOrDefaultOfT1().HasValue)
                BCD.Fill(startIndex, Length, data);
            else
                BCDDigitalsConverter.To(value.GetValueOrDefaultOfT1().Text, startIndex, Length, data);
        }
    }
}
