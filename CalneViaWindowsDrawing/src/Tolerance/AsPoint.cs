/*
 * Serializable data point for the tolerance chart: X is a fraction of the x axis and Y an error
 * value. The Enable flag is checked by the palette before it plots a point or links it to its
 * neighbours.
 */
using System;
using CalneVia.Windows.Drawing;

namespace CalneVia.Windows.Drawing.Tolerance
{
    /// <summary>
    /// 坐标点的结构体
    /// </summary>
    [Serializable()]
    public class AsPoint
    {
        private bool _Enable;   //决定该点是否是有效值
        private float x;   //X坐标点
        private float y;   //Y坐标点


        /// <summary>
        /// A point made this way starts disabled at (0, 0), so it is skipped when plotted until
        /// Enable is set.
        /// </summary>
        public AsPoint()
        {
            this._Enable = false;
        }
        public AsPoint(bool enable, float mX, float mY)
        {
            _Enable = enable;
            x = mX;
            y = mY;

        }
        /// <summary>
        /// 决定该点是否是有效值
        /// </summary>
        public bool Enable
        {
            get { return _Enable; }
            set { _Enable = value; }
        }
        /// <summary>
        /// X坐标点
        /// </summary>
        public float X
        {
            get { return x; }
            set { x = value; }
        }
        /// <summary>
        /// Y坐标点
        /// </summary>
        public float Y
        {
            get { return y; }
            set { y = value; }
        }
    }
}
