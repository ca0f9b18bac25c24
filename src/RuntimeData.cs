using JetBrains.Annotations;

namespace Migrant
{
    public class RuntimeData
    {
        public RuntimeData(string hint) => _hint = hint ?? "RuntimeData";
        public string 酒店名称 { get => m_酒店名称; set => m_酒店名称 = value; }
        public I接收器[] 接收器s { get => m_接收器s; set => m_接收器s = value; }
        public 点菜机[] 点菜机s { get => m_点菜机s; set => m_点菜机s = value; }
        public override string ToString() => _hint;
        #region Fields
        private readonly string _hint;
        private string m_酒店名称;
        private I接收器[] m_接收器s;
        private 点菜机[] m_点菜机s;
        #endregion Fields
    }
}
