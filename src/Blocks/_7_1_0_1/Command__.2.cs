/*
 * Ends a room check by copying room number, staff number and time into the shared 查房 text form;
 * the reply type is a hint.
 */
using System;
using Migrant.Blocks.Base;

namespace Migrant.Blocks._7_1_0_1
{
    /// <summary>
    /// 7.1
    /// </summary>
    public class Command查房结束 : CommandReHint<Bits查房结束, Text查房>
    {
        protected override Text查房 Convert(Bits查房结束 parameters)
        {
            return new Text查房 { 包房号 = parameters.包房号, 工号 = parameters.工号, 时间 = parameters.时间 };
        }        
    }
}
