/*
 * CommandReHint command that copies UID, 工号, 房号 and 房态代码 from the binary parameters into a new
 * Text修改房态.
 */
namespace Migrant.Blocks._5_0_0_5
{
    public class Command修改房态 : Base.CommandReHint<Bits修改房态, Text修改房态>
    {
        protected override Text修改房态 Convert(Bits修改房态 parameters)
        {
            return new Text修改房态
            {
                UID = parameters.UID,
                工号 = parameters.工号,
                房号 = parameters.房号,
                房态代码 = parameters.房态代码,
            };
        }
    }
}
