/*
 * A pair of codes compared by value, so equal pairs match as dictionary or set keys.
 */
namespace Migrant.Blocks.Base
{
    /// <summary>
    /// 一对编码,按值比较。
    /// </summary>
    public class CodePair
    {
        public Code Code1 { get; set; }
        public Code Code2 { get; set; }

        public override bool Equals(object obj)
        {
            var pair = obj as CodePair;
            return pair != null && Equals(pair.Code1, Code1) && Equals(pair.Code2, Code2);
        }

        public override int GetHashCode()
        {
            // Code2's hash is multiplied by 31 so that swapped pairs usually hash differently. A
            // null code contributes 0.
            return (Code1 == null ? 0 : Code1.GetHashCode()) ^ (Code2 == null ? 0 : Code2.GetHashCode() * 31);
        }
    }
}
