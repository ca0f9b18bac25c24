/*
 * Base for commands whose reply text is read whole with GetAll and wrapped in a DateTimeAndHint
 * result.
 */
namespace Migrant.Blocks.Base
{
    public abstract class CommandReDateTimeAndHint<ParametersBitsT, ParametersTextT> : Command<ParametersBitsT, ParametersTextT, BitsConverter.Converters.DateTimeAndHint>
        where ParametersTextT : class,new()
    {
        protected override BitsConverter.Converters.DateTimeAndHint GetResult(System.IO.TextReader reader)
        {
            return new BitsConverter.Converters.DateTimeAndHint(GetAll(reader));
        }
    }
}
