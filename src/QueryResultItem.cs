/*
 * Result row with a single Index property, mapped through the Integer attribute with
 * IntegerBtyes._2.
 */
using System;

namespace Migrant
{
    public class QueryResultItem
    {
        [Integer(IntegerBtyes._2)]
        public int Index { get; set; }
    }
}
