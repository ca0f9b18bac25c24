/*
 * One returned-dish line in a text command. Each property's Length attribute gives its width: 10
 * for the serial number, 14 for the dish number, 6 for the quantity, 1 for the flag and 24 for the
 * remark, 55 in total.
 */
using System;
using Migrant;

namespace Migrant.Blocks._3_2
{
    /// <summary>
    /// 退菜信息中的一条菜品信息。
    /// 
    /// 包含流水号、菜品号、数量、标记和备注。
    /// </summary>
    public class Text退菜Item
    {
        [Length(10)]
        public Code 流水号
        {
            get
            {
                return _流水号;
            }
            set
            {
                _流水号 = value;
            }
        }
        private Code _流水号;


        /// <summary>
        /// The dish number and the remark are Hint values, unlike the serial number, which is a
        /// Code.
        /// </summary>
        [Length(14)]
        public Hint 菜品号
        {
            get
            {
                return _菜品号;
            }
            set
            {
                _菜品号 = value;
            }
        }
        private Hint _菜品号;




        /// <summary>
        /// The quantity is held as a Decimal within a width of 6.
        /// </summary>
        [Length(6)]
        public Decimal 数量
        {
            get
            {
                return _数量;
            }
            set
            {
                _数量 = value;
            }
        }
        private Decimal _数量;



        [Length(1)]
        public Boolean 标记
        {
            get
            {
                return _标记;
            }
            set
            {
                _标记 = value;
            }
        }
        private Boolean _标记;



        [Length(24)]
        public Hint 备注
        {
            get
            {
                return _备注;
            }
            set
            {
                _备注 = value;
            }
        }
        private Hint _备注;

    }
}
