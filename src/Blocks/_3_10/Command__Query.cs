/*
 * Converts a member query. The page number becomes the paging base, and only 号 is carried into the
 * text request.
 */
using Migrant.Blocks.Base;
using System;

namespace Migrant.Blocks._3_10
{
    /// <summary>
    /// 3.10
    /// </summary>
    public class Command会员Query : QueryReText<Bits会员Query, Text会员Query>
    {
        /// <summary>
        /// The page number is returned as is, with no offset or page-size scaling.
        /// </summary>
        protected override int GetBase(Bits会员Query parameters)
        {
            return parameters.查询页码;
        }

        protected override Text会员Query Convert(Bits会员Query parameters)
        {
            return new Text会员Query { 号 = parameters.号 };
        }
    }
}
