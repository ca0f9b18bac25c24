/*
 * Describes one fixed-width record whose fields each carry a Length width, and folds its three
 * boolean flags into one combined 项目类型 value.
 */
namespace Migrant.Blocks._7_1_0_1
{
    public class Text入单项目
    {
        [Length(8)]
        public Code 编号 { get; set; }

        [Length(4)]
        public Code 类别编号 { get; set; }

        [Length(20)]
        public string 名称 { get; set; }

        [Length(8)]
        public decimal 单价 { get; set; }

        [Length(4)]
        public string 单位 { get; set; }

        [Length(1)]
        public bool 可修改数量 { get; set; }

        [Length(1)]
        public bool 服务员项目 { get; set; }

        [Length(1)]
        public bool 技师项目 { get; set; }

        [Length(10)]
        public MixedMnemonicCode 助记码 { get; set; }

        /// <summary>
        /// Starts from None and ORs in one flag for each true boolean. With all three true, the
        /// result is the union of 可修改数量, 服务员项目 and 技师项目.
        /// </summary>
        public 项目类型 Get项目类型()
        {
            项目类型 result = 项目类型.None;
            if (可修改数量) result |= 项目类型.可修改数量;
            if (服务员项目) result |= 项目类型.服务员项目;
            if (技师项目) result |= 项目类型.技师项目;
            return result;
        }
    }
}
