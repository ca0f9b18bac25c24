/*
 * Holds either a Code or a string inside one Or value, and tells which side is held through typed
 * getters.
 */
namespace Migrant
{
    /// <summary>
    /// 编码或者文本的提示。
    /// </summary>
    public class Hint
    {
        private readonly Or<Code, string> _value;

        public Hint(Or<Code, string> value)
        {
            _value = value;
        }

        public Hint(Code value)
            : this(new Or<Code, string>(value))
        {
        }

        public Hint(string value)
            : this(new Or<Code, string>(value))
        {
        }

        public bool IsStringElseCode
        {
            // Inverts the Or flag: IsT1ElseT2 true means the Code side is held, so for a code this
            // returns false.
            get { return !_value.IsT1ElseT2; }
        }

        /// <summary>
        /// GetText reads the string side (T2) and GetCode reads the Code side (T1) of the same Or
        /// value.
        /// </summary>
        public string GetText()
        {
            return _value.GetValueOrDefaultOfT2();
        }

        public Code GetCode()
        {
            return _value.GetValueOrDefaultOfT1();
        }

        public Or<Code, string> GetCodeOrString()
        {
            return _value;
        }

        public override string ToString()
        {
            return _value.ToString();
        }
    }
}
