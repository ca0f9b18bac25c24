/*
 * Declares 技师 download as an empty class with no members or base type.
 */
namespace Migrant.Blocks._7_1_0_1
{
    public class Download技师
    {
    }
}
