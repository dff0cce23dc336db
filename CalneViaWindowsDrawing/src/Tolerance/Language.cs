using System.Windows.Forms;
namespace CalneVia.Windows.Drawing.Tolerance
{
    #region 绘图时的语言种类
    /// <summary>
    /// 绘图时的语言种类
    /// </summary>
    public enum Language
    {
        /// <summary>
        /// 英语
        /// </summary>
        English,
        /// <summary>
        /// 汉语
        /// </summary>
        Chinese
    }

    #endregion
}
