namespace Migrant.Blocks._3_3_0_2
{
    /// <summary>
    /// 点菜明细(3.3.0.2)：与3.2相同。
    /// </summary>
    public class Bits点菜明细 : _3_2.Bits点菜明细
    {
    }
}
