/*
 * Base for downloadable items. Init names the item and builds a BusinessDataAccessor for an
 * address range. GetContent or GetExample then loads the text file TXT\<name>表.TXT under the root
 * path into Content. Parse turns Content into the _source and _target arrays, and Ready4Write and
 * Write hand the data to the accessor for transfer. Init must run before the file, length and
 * write members, and Parse before Ready4Write or GetHints, because those read fields that Parse
 * sets. DownloadItemOne2One supplies a Parse that reads fixed-length rows and converts each one
 * with a single Convert call.
 */
using System.Collections.Generic;
using System.IO;

namespace Migrant
{
    /// <summary>
    /// 下载项的抽象类
    /// </summary>
    public abstract class DownloadItem<BitsT, TextT> : IDownloadItem
        where TextT : class,new()
    {
        #region Init Functions

        /// <summary>
        /// 文本文件格式
        /// </summary>
        public const string Format = @"TXT\{0}表.TXT";

        /// <summary>
        /// 文本文件名称
        /// </summary>
        private string _textName;

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="name">格子名称</param>
        /// <param name="imageIndex">格子使用的图片序号</param>
        /// <param name="startAddress">起始地址</param>
        /// <param name="endAddress">结束地址</param>
        public void Init(string name, int imageIndex, int startAddress, int endAddress, BitsConverter.Converters.IObject2BitsConvert arrayConverter)
        {
            ImageIndex = imageIndex;
            Name = name;
            // For example, a name X gives the path TXT\X表.TXT.
            _textName = string.Format(Format, name);
            // Replaces any accessor from an earlier Init, and receives the Name assigned just
            // above.
            _businessDataAccessor = new BusinessDataAccessor(startAddress, endAddress, arrayConverter, Name);
        }

        /// <summary>
        /// 读取数据对象
        /// </summary>
        private BusinessDataAccessor _businessDataAccessor;

        /// <summary>
        /// 对象的名称
        /// </summary>
        public string Name { get; private set; }


        /// <summary>
        /// 对象的图片索引
        /// </summary>
        public int ImageIndex { get; private set; }


        /// <summary>
        /// 读取文本数据
        /// </summary>
        public void GetContent()
        {
            // Reads the whole file with Constants.DefaultEncoding; if the StreamReader cannot open
            // the file, it throws and Content keeps its old value.
            using (var reader = new StreamReader(Tools.AppendRootPath(_textName), Constants.DefaultEncoding))
            {
                Content = reader.ReadToEnd();
            }
        }

        public string Content { get; set; }

        public void GetExample()
        {
            using (var reader = new StreamReader(Tools.AppendRootPath(_textName), Constants.DefaultEncoding))
            {
                string text = reader.ReadToEnd();

                Content = text;
                // Loads the same file as GetContent, but also keeps the text as Example.
                Example = text;
            }
        }

        public string Example { get; private set; }
        #endregion

        #region Write Functions

        public void Ready4Write(IDownloadRaiser raiser)
        {
            // Passes whatever _target holds right now, which stays null until Parse has run.
            _businessDataAccessor.Ready4Write(raiser, _target);
        }

        public int DataLength
        {
            get
            {
                // Taken from the accessor, so it needs Init to have run first.
                return _businessDataAccessor.DataLength;
            }
        }

        /// <summary>
        /// 写入数据
        /// </summary>
        public void Write(IAccessing accessor, IDownloadRaiser raiser, Accessor theAccessor, IDownloadSwitch downloadSwitch)
        {
            // Of the IAccessing, only its SerialPortAccessor is used.
            _businessDataAccessor.Write(accessor.SerialPortAccessor, raiser, theAccessor, downloadSwitch);
        }

        #endregion

        #region Common Functions

        /// <summary>
        /// 使用的数据源
        /// </summary>
        protected TextT[] _source;

        /// <summary>
        /// 使用的数据目标
        /// </summary>
        protected BitsT[] _target;

        /// <summary>
        /// 解析得到的对象
        /// </summary>
        /// <returns></returns>
        public abstract object Parse();

        /// <summary>
        /// 格子是否选中
        /// </summary>
        public bool Selected { get; set; }


        public IEnumerable<string> GetHints()
        {
            // Lazily yields one ToString per source row, so it needs Parse to have set _source.
            foreach (var item in _source)
            {
                yield return item.ToString();
            }
        }

        public override string ToString()
        {
            return Name;
        }
        /// <summary>
        /// Does nothing at this level; subclasses may override it.
        /// </summary>
        public virtual void Clear()
        {

        }
        #endregion
    }

    /// <summary>
    /// 下载项源和目标一一对应的类的抽象类
    /// </summary>
    public abstract class DownloadItemOne2One<BitsT, TextT> : DownloadItem<BitsT, TextT>
        where TextT : class,new()
    {
        /// <summary>
        /// 转换方法的委托
        /// </summary>
        private readonly System.Converter<TextT, BitsT> _convert;

        /// <summary>
        /// 转换方法
        /// </summary>
        /// <param name="source">源对象</param>
        /// <returns>转换后得到的目标对象</returns>
        protected abstract BitsT Convert(TextT source);

        /// <summary>
        /// 初始化
        /// </summary>
        protected DownloadItemOne2One()
        {
            // The delegate is built once so Parse can hand it to Array.ConvertAll, and it
            // dispatches to the subclass override of Convert.
            _convert = Convert;
        }

        public override object Parse()
        {
            using (var reader = new StringReader(Content))
            {
                // Content is read as fixed-length TextT rows, so GetContent or GetExample must
                // have filled it first.
                _source = Parser<TextT>.FixedLength.ReadAll(reader);
            }
            // Each source row maps to exactly one target in the same order, so _target.Length
            // equals _source.Length.
            _target = System.Array.ConvertAll(_source, _convert);
            return _target;
        }
    }
}
