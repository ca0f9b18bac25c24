/*
 * Maps a Boolean property to and from a one-character text field. Both directions reject any
 * length other than 1 with a ParseTextException. Reading accepts only "1" for true and "0" for
 * false, and writing emits the same two characters.
 */
using System;

namespace Migrant
{
    public class BooleanPropertyConverter : PropertyConverter<Boolean>
    {
        protected override bool InnerFrom(string value, int length)
        {
            if (length != 1)
                throw new ParseTextException(string.Format("Boolean的长度必须为1!,实际为{0}", length));

            // Any other value throws rather than defaulting to false, including null, " " or "T".
            switch (value)
            {
                case "1":
                    return true;
                case "0":
                    return false;
                default:
                    throw new ParseTextException(string.Format("表示Boolean的字符串只能为\"0\"或\"1\"!,而不能为\"{0}\"!", value));
            }
        }

        protected override string InnerTo(bool value, int length)
        {
            if (length != 1)
                throw new ParseTextException(string.Format("Boolean的长度必须为1!,实际为{0}", length));

            return value ? "1" : "0";
        }
    }
}
