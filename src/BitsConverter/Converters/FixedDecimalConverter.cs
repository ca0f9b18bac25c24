/*
 * Stores a decimal as a 4-byte integer scaled by 10 raised to the given precision.
 */
namespace Migrant.BitsConverter.Converters
{
    /// <summary>
    /// 定点小数:按指定的小数位数放大后的4字节整数。
    /// </summary>
    public class FixedDecimalConverter : SimpleItemConverter<decimal>
    {
        private readonly int _scale;

        public FixedDecimalConverter(int decimalPrecision)
            : base(4)
        {
            _scale = Tools.Power(10, decimalPrecision);
        }

        public override decimal Bits2Object(int startIndex, byte[] data)
        {
            return (decimal)IntegerConverter.From(startIndex, Length, data) / _scale;
        }

        public override void Object2Bits(decimal value, int startIndex, byte[] data)
        {
            // The cast to int drops extra fraction digits: with precision 2, 1.239 becomes 123 and
            // reads back as 1.23.
            IntegerConverter.To((int)(value * _scale), startIndex, Length, data);
        }
    }
}
