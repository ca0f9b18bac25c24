using System.IO;
using Migrant.BitsConverter.Converters;
using Xunit;

namespace Migrant.Tests
{
    public class LayoutTests
    {
        [Fact]
        public void HeaderRoundTripsThroughFreeText()
        {
            var writer = new StringWriter();
            Parser<CommandHeader>.Free.Write(writer, new CommandHeader { 命令 = "01", 点菜机机号 = new Code(3) });
            Assert.Equal("01 00000003", writer.ToString().TrimEnd());

            var header = Parser<CommandHeader>.Free.ReadFirst(new StringReader(writer.ToString()));
            Assert.Equal(new Code("00000003"), header.点菜机机号);
        }
    }
}
