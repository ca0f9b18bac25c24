/*
 * Wraps a digit string exactly as given. Unlike Code, it keeps null, does no checks and has no
 * value equality.
 */
namespace Migrant
{
    /// <summary>
    /// 数字串。
    /// </summary>
    public class Digitals
    {
        public Digitals(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
