/*
 * Defines a paged query command that takes its page number from the parameters' 查询页码 and always
 * sends the shared EmptyText._Instance as its text body.
 */
using System;
using System.Windows.Forms;
using log4net;
using Migrant.Blocks._3_0;

namespace Migrant.Blocks.Base
{
    public class Command自定义查询 : QueryReText<Bits自定义查询, EmptyText>
    {
        protected override int GetBase(Bits自定义查询 parameters)
        {
            return parameters.查询页码;
        }

        protected override EmptyText Convert(Bits自定义查询 parameters)
        {
            return EmptyText._Instance;
        }
    }
}
