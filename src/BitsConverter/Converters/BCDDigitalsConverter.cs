/*
 * Converts Digitals values to and from packed BCD in a byte buffer, two decimal digits per byte
 * with the first digit in the high nibble. Reading checks bounds and then hands the bytes to
 * BCD.Bytes2Text. Writing fills the field with BCD.Fill and then packs digits left to right
 * through the static To methods, which other code can also call directly. The static table limits
 * accepted characters to '0' through '9'.
 */
using System;
using System.Collections.Generic;

namespace Migrant.BitsConverter.Converters 
{
    public class BCDDigitalsConverter : SimpleItemConverter<Digitals>
    {
        private readonly static Dictionary<char, byte> _Mapping;

        static BCDDigitalsConverter( ) 
        {
            _Mapping = new Dictionary<char, byte>( ) ;
            _Mapping.Add( '0', 0 ) ;
            _Mapping.Add( '1', 1 ) ;
            _Mapping.Add( '2', 2 ) ;
            _Mapping.Add( '3', 3 ) ;
            _Mapping.Add( '4', 4 ) ;
            _Mapping.Add( '5', 5 ) ;
            _Mapping.Add( '6', 6 ) ;
            _Mapping.Add( '7', 7 ) ;
            _Mapping.Add( '8', 8 ) ;
            _Mapping.Add( '9', 9 ) ;
        }

        public BCDDigitalsConverter( int length ) : base( length ) { }

        public override Digitals Bits2Object( int startIndex, byte[] data ) 
        {
            // Length is a byte count, so a field of Length 4 starting at 10 needs at least 14
            // bytes in data.
            if( startIndex + Length > data.Length )
                throw new ConvertBytesException( string.Format( "长度不够!,至少要{0},实际为{1}.", startIndex + Length, data.Length ) ) ;

            return new Digitals( BCD.Bytes2Text( startIndex, Length, data ) ) ;
        }

        public override void Object2Bits( Digitals value, int index, byte[] data ) 
        {
            // A null or empty Digitals text leaves the whole field as BCD.Fill wrote it, with no
            // digits packed.
            if( string.IsNullOrEmpty( value.Text ) )
                BCD.Fill( index, Length, data ) ;
            else
                BCDDigitalsConverter.To( value.Text, index, Length, data ) ;
        }

        public static void To( int value, int valueLength, int startIndex, int length, byte[] data ) 
        {
            // The number is left-padded with zeros to valueLength digits, so 42 with valueLength 4
            // packs as "0042".
            To( value.ToString( ).PadLeft( valueLength, '0' ), startIndex, length, data ) ;
        }

        public static void To( string value, int startIndex, int length, byte[] data ) 
        {
            // Filling first means that when there are fewer than length*2 digits, the nibbles not
            // written keep the fill value.
            BCD.Fill( startIndex, length, data ) ;
            int digitCount = value.Length ;
            if( digitCount == 0 )
                return ;
            // Each byte holds two digits, so a field of length 4 takes at most 8 digits.
            if( digitCount > length * 2 )
                throw new ConvertBytesException( string.Format( "数字{0}的位数{1}超过了{2}!", value, digitCount, length * 2 ) ) ;
            for( int i = 0 ; i < digitCount ; i++ ) 
            {
                char digit = value[i] ;
                if( !_Mapping.ContainsKey( digit ) )
                    throw new FormatException( string.Format( "不能将文本{0}中的字符{1}转换为BCD码?", value, digit ) ) ;
                byte nibble = _Mapping[digit] ;

                // For "123" at startIndex 0: i=0 puts 1 in byte 0's high nibble, and i=1 puts 2 in
                // its low nibble, giving 0x12. Then i=2 puts 3 in byte 1's high nibble.
                var offset = i / 2 ;
                byte current = data[startIndex + offset] ;

                if( i % 2 == 0 ) 
                {
                    // Even positions go in the high nibble, and the low nibble is kept from the
                    // byte's current contents.
                    data[startIndex + offset] = (byte)( ( nibble << 4 ) | ( 0x0F & current ) ) ;
                }
                else 
                {
                    // Odd positions go in the low nibble, and the high nibble written on the
                    // previous step is kept.
                    data[startIndex + offset] = (byte)( nibble | ( 0xF0 & current ) ) ;
                }
            }
        }
    }
}
