using Migrant;

namespace Migrant.Blocks._3_1
{
    public class Bits套餐明细
    {
        private Code _编号;
        private Code _换项菜品编号;
        private decimal _数量;
        private int _换项数量;
        private Code _换项菜品编号00;
        private decimal _数量00;
        private Code _换项菜品编号01;
        private decimal _数量01;
        private Code _换项菜品编号02;
        private decimal _数量02;
        private Code _换项菜品编号03;
        private decimal _数量03;
        private Code _换项菜品编号04;
        private decimal _数量04;
        private Code _换项菜品编号05;
        private decimal _数量05;
        private Code _换项菜品编号06;
        private decimal _数量06;
        private Code _换项菜品编号07;
        private decimal _数量07;
        private Code _换项菜品编号08;
        private decimal _数量08;
        private Code _换项菜品编号09;
        private decimal _数量09;
        private Code _换项菜品编号10;
        private decimal _数量10;
        private Code _换项菜品编号11;
        private decimal _数量11;
        private Code _换项菜品编号12;
        private decimal _数量12;
        private Code _换项菜品编号13;
        private decimal _数量13;
        private Code _换项菜品编号14;
        private decimal _数量14;
        private Code _换项菜品编号15;
        private decimal _数量15;
        private Code _换项菜品编号16;
        private decimal _数量16;
        private Code _换项菜品编号17;
        private decimal _数量17;
        private Code _换项菜品编号18;
        private decimal _数量18;
        private Code _换项菜品编号19;
        private decimal _数量19;
        private Code _换项菜品编号20;
        private decimal _数量20;
        private Code _换项菜品编号21;
        private decimal _数量21;
        private Code _换项菜品编号22;
        private decimal _数量22;
        private Code _换项菜品编号23;
        private decimal _数量23;
        private Code _换项菜品编号24;
        private decimal _数量24;
        private Code _换项菜品编号25;
        private decimal _数量25;
        private Code _换项菜品编号26;
        private decimal _数量26;
        private Code _换项菜品编号27;
        private decimal _数量27;
        private Code _换项菜品编号28;
        private decimal _数量28;
        private Code _换项菜品编号29;
        private decimal _数量29;

        [BCDCode(4)]
        public Code 编号 { get => _编号; set => _编号 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号 { get => _换项菜品编号; set => _换项菜品编号 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量 { get => _数量; set => _数量 = value; }
        [Integer(IntegerBtyes._2)]
        public int 换项数量 { get => _换项数量; set => _换项数量 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号00 { get => _换项菜品编号00; set => _换项菜品编号00 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量00 { get => _数量00; set => _数量00 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号01 { get => _换项菜品编号01; set => _换项菜品编号01 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量01 { get => _数量01; set => _数量01 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号02 { get => _换项菜品编号02; set => _换项菜品编号02 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量02 { get => _数量02; set => _数量02 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号03 { get => _换项菜品编号03; set => _换项菜品编号03 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量03 { get => _数量03; set => _数量03 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号04 { get => _换项菜品编号04; set => _换项菜品编号04 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量04 { get => _数量04; set => _数量04 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号05 { get => _换项菜品编号05; set => _换项菜品编号05 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量05 { get => _数量05; set => _数量05 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号06 { get => _换项菜品编号06; set => _换项菜品编号06 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量06 { get => _数量06; set => _数量06 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号07 { get => _换项菜品编号07; set => _换项菜品编号07 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量07 { get => _数量07; set => _数量07 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号08 { get => _换项菜品编号08; set => _换项菜品编号08 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量08 { get => _数量08; set => _数量08 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号09 { get => _换项菜品编号09; set => _换项菜品编号09 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量09 { get => _数量09; set => _数量09 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号10 { get => _换项菜品编号10; set => _换项菜品编号10 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量10 { get => _数量10; set => _数量10 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号11 { get => _换项菜品编号11; set => _换项菜品编号11 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量11 { get => _数量11; set => _数量11 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号12 { get => _换项菜品编号12; set => _换项菜品编号12 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量12 { get => _数量12; set => _数量12 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号13 { get => _换项菜品编号13; set => _换项菜品编号13 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量13 { get => _数量13; set => _数量13 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号14 { get => _换项菜品编号14; set => _换项菜品编号14 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量14 { get => _数量14; set => _数量14 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号15 { get => _换项菜品编号15; set => _换项菜品编号15 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量15 { get => _数量15; set => _数量15 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号16 { get => _换项菜品编号16; set => _换项菜品编号16 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量16 { get => _数量16; set => _数量16 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号17 { get => _换项菜品编号17; set => _换项菜品编号17 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量17 { get => _数量17; set => _数量17 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号18 { get => _换项菜品编号18; set => _换项菜品编号18 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量18 { get => _数量18; set => _数量18 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号19 { get => _换项菜品编号19; set => _换项菜品编号19 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量19 { get => _数量19; set => _数量19 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号20 { get => _换项菜品编号20; set => _换项菜品编号20 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量20 { get => _数量20; set => _数量20 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号21 { get => _换项菜品编号21; set => _换项菜品编号21 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量21 { get => _数量21; set => _数量21 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号22 { get => _换项菜品编号22; set => _换项菜品编号22 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量22 { get => _数量22; set => _数量22 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号23 { get => _换项菜品编号23; set => _换项菜品编号23 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量23 { get => _数量23; set => _数量23 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号24 { get => _换项菜品编号24; set => _换项菜品编号24 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量24 { get => _数量24; set => _数量24 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号25 { get => _换项菜品编号25; set => _换项菜品编号25 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量25 { get => _数量25; set => _数量25 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号26 { get => _换项菜品编号26; set => _换项菜品编号26 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量26 { get => _数量26; set => _数量26 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号27 { get => _换项菜品编号27; set => _换项菜品编号27 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量27 { get => _数量27; set => _数量27 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号28 { get => _换项菜品编号28; set => _换项菜品编号28 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量28 { get => _数量28; set => _数量28 = value; }
        [BCDCode(4)]
        public Code 换项菜品编号29 { get => _换项菜品编号29; set => _换项菜品编号29 = value; }
        [Decimal(2, 1, 2)]
        public decimal 数量29 { get => _数量29; set => _数量29 = value; }
    }
}
