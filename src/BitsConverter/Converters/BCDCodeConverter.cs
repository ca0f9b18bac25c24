/*
 * Converts between a fixed-length BCD byte field and a Code value. Reading checks that the field
 * fits in the buffer and then decodes it. Writing fills the field through BCD.Fill when the text
 * is null or empty, and otherwise encodes the text into Length bytes at index.
 */
using System;
using Migrant.Blocks.Base;

namespace Migrant.BitsConverter.Converters
{
    public class BCDCodeConverter :SimpleItemConverter<Code>{
        public BCDCodeConverter(int length):base(length){}

        public override Code Bits2Object(int startIndex, byte[] data)
        {
            // For example, startIndex 10 with Length 4 needs at least 14 bytes.
            if (startIndex + Length > data.Length)
                throw new ConvertBytesException(String.Format("长度不够!,至少要{0},实际为{1}.", startIndex + this.Length, data.Length));

            return new Code(BCD.Bytes2Text(startIndex, this.Length,data));
        }
    
        public override void Object2Bits(Code value, int index, byte[] data)
        {
            String text = value.Text;

            if(String.IsNullOrEmpty(text)){
                BCD. Fill(index, this.Length, data);
            }else{
                BCDDigitalsConverter.To(text, index,this.Length, data);
            }
        }
    }
}
