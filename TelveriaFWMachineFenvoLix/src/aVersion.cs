/*
 * Stores a version string of the form "<category> V<major>.<minor>" and parses it again on each
 * property read, with no cached result. Category, Major and Minor all split Text on single spaces
 * and accept it only when there are exactly two parts. A text that does not match yields an empty
 * Category and -1 for Major or Minor. Changing Text changes what every property returns straight
 * away. A null Text makes these getters throw NullReferenceException.
 */
using System;
using System.Linq;

namespace Telveria.FW.Machine.FenvoLix
{
    #region Structue

    namespace Structue
    {
        /// <summary>
        /// 用于描述和存储仪器元素固件版本信息
        /// </summary>
        public class aVersion
        {
            #region 声明
            /// <summary>
            /// 材料文本
            /// </summary>
            private string text = string.Empty;
            #endregion 声明

            #region 构造函数
            /// <summary>
            /// 缺省构造函数
            /// </summary>
            public aVersion()
            {
            }

            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="text">材料文本</param>
            public aVersion(string text)
            {
                Text = text;
            }
            #endregion 构造函数

            #region 属性

            /// <summary>
            /// 取或设置材料文本
            /// </summary>
            public string Text
            {
                get { return this.text; }
                set { this.text = value; }
            }


            /// <summary>
            /// 取材料类别
            /// </summary>
            public string Category
            {
                get
                {
                    // "ABC V1.23" splits into "ABC" and "V1.23", giving "ABC". A name with a space
                    // in it, or a doubled space, gives more than two parts and therefore an empty
                    // string.
                    string[] segments = Text.Split(' ');
                    if (segments != null && segments.Length == 2)
                        return segments[0];
                    else
                        return string.Empty;
                }
            }


            /// <summary>
            /// 取材料主版本
            /// </summary>
            public int Major
            {
                get
                {
                    string[] segments = Text.Split(' ');
                    if (segments != null)
                        if (segments.Length == 2)
                        {
                            // Upper-casing first means both "v" and "V" are removed, wherever they
                            // appear. "V1.23" becomes "1.23" and splits into "1" and "23". A
                            // three-part number such as "1.2.3" fails the length check and returns
                            // -1.
                            string[] numbers = segments[1].ToUpper().Replace("V", string.Empty).Split('.');
                            if (numbers != null)
                                if (numbers.Length == 2)
                                {
                                    int major;
                                    // Parsed with NumberStyles.Any under the zh-cn culture; a part
                                    // that cannot be parsed falls through to -1.
                                    if (int.TryParse(numbers[0], System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("zh-cn"), out major))
                                        return major;
                                }
                        }

                    return -1;
                }
            }

            /// <summary>
            /// 材料次版本
            /// </summary>
            public int Minor
            {
                get
                {
                    string[] segments = Text.Split(' ');
                    if (segments != null)
                        if (segments.Length == 2)
                        {
                            string[] numbers = segments[1].ToUpper().Replace("V", string.Empty).Split('.');
                            if (numbers != null)
                                if (numbers.Length == 2)
                                {
                                    int minor;
                                    // The second number is read as a whole integer, so "V1.5"
                                    // gives 5 and "V1.50" gives 50.
                                    if (int.TryParse(numbers[1], System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("zh-cn"), out minor))
                                        return minor;
                                }
                        }

                    return -1;
                }
            }

            /// <summary>
            /// Returns the unparsed Text, even when it does not match the expected form.
            /// </summary>
            public override string ToString()
            {
                return Text;
            }
            #endregion 属性
        }


        #endregion
    }
}
