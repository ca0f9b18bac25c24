/*
 * Mutable holder for a name string and two arrays, whose ToString returns a fixed hint.
 */
using JetBrains.Annotations;

namespace Migrant
{
    public class RuntimeData
    {
        /// <summary>
        /// A null hint falls back to "RuntimeData".
        /// </summary>
        public RuntimeData(string hint) => _hint = hint ?? "RuntimeData";
        public string 酒店名称 { get; set; }
        public I接收器[] 接收器s { get; set; }
        public 点菜机[] 点菜机s { get; set; }
        public override string ToString() => _hint;
        #region Fields
        private readonly string _hint;
        #endregion Fields
    }
}
