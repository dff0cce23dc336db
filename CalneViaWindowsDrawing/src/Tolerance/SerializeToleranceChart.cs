/*
 * Serializable snapshot of a chart's display settings and point lists. FromChart fills it from a
 * ToleranceChart, and ToChart applies it back. Both directions go through CopyPropertyValue, which
 * matches public properties by name and type with reflection. The point lists are not copied
 * element by element: the snapshot and the palette end up sharing the same list objects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CalneVia.Windows.Drawing.Tolerance
{
    /// <summary>
    /// 一个简易的可序列化的公差图
    /// </summary>
    [Serializable()]
    public class SerializeToleranceChart
    {
        private List<AsPoint> _UpPoints;
        private List<AsPoint> _DownPoints;
        private List<float> _XAxisScales;
        private float _MaxErrorValue;
        private string _MaxErrorMsg;
        private bool _MouseCrossLineVisible;
        private Font _HeaderFont;
        private Font _AxisFont;
        private Color _ScaleColor;
        private Color _UpSpanColor;
        private Color _DownSpanColor;
        private Color _BackColor;
        private BorderStyle _BorderStyle;

        public List<AsPoint> UpPoints
        {
            get { return _UpPoints; }
            set { _UpPoints = value; }
        }
        public List<AsPoint> DownPoints
        {
            get { return _DownPoints; }
            set { _DownPoints = value; }
        }
        public List<float> XAxisScales
        {
            get { return _XAxisScales; }
            set { _XAxisScales = value; }
        }
        public float MaxErrorValue
        {
            get { return _MaxErrorValue; }
            set { _MaxErrorValue = value; }
        }
        public string MaxErrorMsg
        {
            get { return _MaxErrorMsg; }
            set { _MaxErrorMsg = value; }
        }
        public bool MouseCrossLineVisible
        {
            get { return _MouseCrossLineVisible; }
            set { _MouseCrossLineVisible = value; }
        }
        public Font HeaderFont
        {
            get { return _HeaderFont; }
            set { _HeaderFont = value; }
        }
        public Font AxisFont
        {
            get { return _AxisFont; }
            set { _AxisFont = value; }
        }
        public Color ScaleColor
        {
            get { return _ScaleColor; }
            set { _ScaleColor = value; }
        }
        public Color UpSpanColor
        {
            get { return _UpSpanColor; }
            set { _UpSpanColor = value; }
        }
        public Color DownSpanColor
        {
            get { return _DownSpanColor; }
            set { _DownSpanColor = value; }
        }
        public Color BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; }
        }
        public BorderStyle BorderStyle
        {
            get { return _BorderStyle; }
            set { _BorderStyle = value; }
        }


        /// <summary>
        /// 复制属性
        /// </summary>
        /// <param name="srcObj"></param>
        /// <param name="destObj"></param>
        /// <param name="isTypeEqual"></param>
        /// <returns></returns>
        public static bool CopyPropertyValue(object srcObj,
            object destObj, bool isTypeEqual)
        {
            // With isTypeEqual true, every readable and writable public property is copied, but
            // only when both objects have exactly the same runtime type; otherwise nothing is
            // copied and true is still returned. With false, each readable source property goes to
            // a writable destination property with the same name and full type name. Any
            // exception, such as a null argument or a throwing getter or setter, stops the copy
            // and returns false, and properties already copied stay copied.
            try
            {
                Type srcType = srcObj.GetType();
                Type descType = destObj.GetType();
                if (isTypeEqual)
                {
                    if (srcType.Equals( descType ))
                    {
                        System.Reflection.PropertyInfo[] pps
                            = srcType.GetProperties();
                        for (int i = 0; i < pps.Length; i++)
                        {
                            if (pps[i].CanRead && pps[i].CanWrite)
                            {
                                object[] obj = null;
                                object value = pps[i].GetValue(srcObj, obj);
                                // Values are assigned as they are, so reference-type properties
                                // such as lists or fonts end up shared between the two objects.
                                pps[i].SetValue(destObj, value, null);
                            }
                        }
                    }
                }
                else
                {
                    System.Reflection.PropertyInfo[] pps
                           = srcType.GetProperties();
                    System.Reflection.PropertyInfo[] pps2
                        = descType.GetProperties();
                    for (int i = 0; i < pps.Length; i++)
                    {
                        string name = pps[i].Name;
                        for (int j = 0; j < pps2.Length; j++)
                        {
                            // Types are compared by FullName, so a property whose name matches but
                            // whose type differs is skipped instead of raising an error.
                            if (pps2[j].Name == name &&
                                pps2[j].CanWrite
                                && pps[i].CanRead
                                && pps[i].PropertyType.FullName
                                == pps2[j].PropertyType.FullName)
                            {
                                pps2[j].SetValue(destObj, pps[i].GetValue(srcObj, null), null);
                            }
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 替换公差图属性
        /// </summary>
        /// <param name="chart">公差图</param>
        public void FromChart(ToleranceChart chart)
        {
            //复制与Palette无关的属性
            SerializeToleranceChart.CopyPropertyValue(chart,this,false);
            
            // Assigned by reference: after this the snapshot and the palette share the same lists,
            // so later edits through either show up in both.
            this.UpPoints = chart.Palette.UpPoints;
            this.DownPoints = chart.Palette.DownPoints;
        }
        /// <summary>
        /// 替换公差图属性
        /// </summary>
        /// <param name="chart">公差图</param>
        public void ToChart(ToleranceChart chart)
        {
            //复制与Palette无关的属性
            SerializeToleranceChart.CopyPropertyValue(this,
                chart, false);

            // Points are cleared through the chart first; then the snapshot's own list objects
            // become the palette's lists.
            chart.ClearAllPoints();
            chart.Palette.UpPoints = this.UpPoints;
            chart.Palette.DownPoints = this.DownPoints;
        }
    }
}
