/*
 * Declares Download退单原因, a class with no members of its own.
 */
namespace Migrant.Blocks._7_1_0_1 {
    public class Download退单原因 {
    }
}
