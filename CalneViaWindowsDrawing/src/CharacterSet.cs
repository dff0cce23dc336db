/*
 * Holds the chart's English and Chinese interface strings. Each string packs the English text, a
 * '|' and the Chinese text, and GetValue picks one half by the Language value.
 */
using System;
using CalneVia.Windows.Drawing.Tolerance;

namespace CalneVia.Windows.Drawing
{
    /// <summary>
    /// 绘图时使用的中英文描述文本
    /// </summary>    
    internal class CharacterSet
    {
        public CharacterSet()
        {
        }

        internal static string UpDesc = "Up|上行程";
        internal static string DownDesc = "Down|下行程";
        internal static string ImportDesc = "Import|导入";
        internal static string ExportDesc = "Export|导出";
        internal static string SnapshotDesc = "Snapshot|快照";
        internal static string ImportReplaceMsg = "Importing new file will replace existing chart. Do you want to continue it?|导入新文件会替换掉绘图面板内已有的曲线,是否仍然继续？";
        internal static string ImportErrMsg = "Import error.The data is invalid or bad.|导入数据文件出错,非法的数据文件或数据被破坏！";
        /// <summary>
        /// 返回该字符的描述文本(语言根据lang决定)
        /// </summary>
        internal static String GetValue(String str, Language lang)
        {
            // Splitting on '|' gives index 0 for English and index 1 for Chinese, matching the
            // enum order; e.g. GetValue(UpDesc, Language.Chinese) returns "上行程".
            return str.Split('|')[(int)lang];
        }
    }
}
