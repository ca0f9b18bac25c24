/*
 * Each property's Length attribute fixes its width in the text command: 6 for the code, 20 for the
 * name and 8 for the price. The code is held as a Code value and the price is parsed into a
 * Decimal.
 */
using System;
using Migrant;

namespace Migrant.Blocks._3_1
{
    /// <summary>
    /// 文本命令中描述套餐信息的结构。
    /// 
    /// 包括套餐的编号、名称、价格。
    /// </summary>
    public class Text套餐
    {
        [Length(6)]
        public Code 编号
        {
            get
            {
                return _编号;
            }
            set
            {
                _编号 = value;
            }
        }
        private Code _编号;

        [Length(20)]
        public String 名称
        {
            get
            {
                return _名称;
            }
            set
            {
                _名称 = value;
            }
        }
        private String _名称;

        [Length(8)]
        public Decimal 价格
        {
            get
            {
                return _价格;
            }
            set
            {
                _价格 = value;
            }
        }
        private Decimal _价格;

    }
}
