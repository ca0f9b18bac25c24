/*
 * Query block with one String field, 号, of length 20.
 */
using System;

namespace Migrant.Blocks._3_10
{
    public class Text会员Query
    {
        [Length(20)]
        public String 号 { get; set; }
    }
}
