/*
 * Text菜品 is the text form of a dish record, and each property's Length attribute gives its field
 * width. It has fifteen 做法编号 slots of width 4 and four boolean flags. Get菜品标记 combines those flags
 * into one Enum菜品标记 value for the binary form.
 */
#region Using Directives


#endregion

namespace Migrant.Blocks._3_0 
{
    public class Text菜品 
    {
        [Length( 8 )]
        public Code 编号 { get; set; }

        [Length( 4 )]
        public Code 类别编号 { get; set; }

        [Length( 20 )]
        public string 名称 { get; set; }

        [Length( 8 )]
        public decimal 单价 { get; set; }

        [Length( 4 )]
        public string 单位 { get; set; }

        [Length( 4 )]
        public string 辅助单位 { get; set; }

        [Length( 1 )]
        public bool 启用辅助单位标记 { get; set; }

        [Length( 1 )]
        public bool 临时菜标记 { get; set; }

        [Length( 1 )]
        public bool 需要修改价格标记 { get; set; }

        [Length( 1 )]
        public bool 确认重量标记 { get; set; }

        [Length( 4 )]
        public Code 做法编号1 { get; set; }

        [Length( 4 )]
        public Code 做法编号2 { get; set; }

        [Length( 4 )]
        public Code 做法编号3 { get; set; }

        [Length( 4 )]
        public Code 做法编号4 { get; set; }

        [Length( 4 )]
        public Code 做法编号5 { get; set; }

        [Length( 4 )]
        public Code 做法编号6 { get; set; }

        [Length( 4 )]
        public Code 做法编号7 { get; set; }

        [Length( 4 )]
        public Code 做法编号8 { get; set; }

        [Length( 4 )]
        public Code 做法编号9 { get; set; }

        [Length( 4 )]
        public Code 做法编号10 { get; set; }

        [Length( 4 )]
        public Code 做法编号11 { get; set; }

        [Length( 4 )]
        public Code 做法编号12 { get; set; }

        [Length( 4 )]
        public Code 做法编号13 { get; set; }

        [Length( 4 )]
        public Code 做法编号14 { get; set; }

        [Length( 4 )]
        public Code 做法编号15 { get; set; }

        [Length( 10 )]
        public MixedMnemonicCode 助记码 { get; set; }

        public Enum菜品标记 Get菜品标记( ) 
        {
            // Starts from the enum's zero value, so with no flag set the result is zero.
            Enum菜品标记 r = (Enum菜品标记)0 ;

            // Each set flag ORs in its own bit, so 确认重量标记 and 临时菜标记 both true gives 确认重量 | 临时菜.
            if( 确认重量标记 )
                r |= Enum菜品标记.确认重量 ;

            if( 临时菜标记 )
                r |= Enum菜品标记.临时菜 ;

            if( 启用辅助单位标记 )
                r |= Enum菜品标记.有辅助单位 ;

            if( 需要修改价格标记 )
                r |= Enum菜品标记.需要修改价格 ;

            return r ;
        }
    }
}
