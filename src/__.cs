/*
 * Wraps a 名称 of length 20 and converts implicitly to and from string; converting a null 酒店 to
 * string throws NullReferenceException.
 */
namespace Migrant
{
    public class 酒店
    {
        [Length(20)]
        public string 名称 { get; set; }

        public static implicit operator 酒店(string value)
        {
            return new 酒店 {名称 = value};
        }

        public static implicit operator string(酒店 value)
        {
            return value.名称;
        }

        public override string ToString()
        {
            return 名称;
        }
    }
}
