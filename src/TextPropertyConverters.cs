/*
 * Three converters for text-like property types share the byte-count padding of
 * StringPropertyConverter.To when writing and differ only in how they trim on reading.
 */
namespace Migrant
{
    public class LatinTextPropertyConverter : PropertyConverter<LatinText>
    {
        protected override LatinText InnerFrom(string value, int length)
        {
            return value.TrimEnd(' ');
        }

        protected override string InnerTo(LatinText value, int length)
        {
            // To turns a null string into an empty one, so the field is written as spaces only.
            return StringPropertyConverter.To((string)value, length);
        }
    }

    public class MixedCodePropertyConverter : PropertyConverter<MixedCode>
    {
        protected override MixedCode InnerFrom(string value, int length)
        {
            // Unlike the other two, mixed codes drop leading spaces as well as trailing ones.
            return value.Trim(' ');
        }

        protected override string InnerTo(MixedCode value, int length)
        {
            return StringPropertyConverter.To((string)value, length);
        }
    }

    public class MixedMnemonicPropertyConverter : PropertyConverter<MixedMnemonicCode>
    {
        protected override MixedMnemonicCode InnerFrom(string value, int length)
        {
            return value.TrimEnd(' ');
        }

        protected override string InnerTo(MixedMnemonicCode value, int length)
        {
            return StringPropertyConverter.To((string)value, length);
        }
    }
}
