/*
 * Two text item layouts for download and upload that share the field lengths 10, 14 and 6. They
 * differ only in 菜品号, which is a String on download and a MixedCode on upload.
 */
using System;
using Migrant.Blocks.Base;

namespace Migrant.Blocks._7_0
{
    public class Text按菜品勾挑下载Item
    {
        [Length(10)]
        public Code 流水号 { get; set; }

        [Length(14)]
        public String 菜品号 { get; set; }

        [Length(6)]
        public decimal 数量 { get; set; }
    }

    public class Text按菜品勾挑上传Item
    {
        [Length(10)]
        public Code 流水号 { get; set; }

        [Length(14)]
        public MixedCode 菜品号 { get; set; }

        [Length(6)]
        public decimal 数量 { get; set; }
    }
}
