using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace KMLCreator
{
    /// <summary>
    /// A NumericUpDown whose value can be kept from changing with the mouse wheel.
    /// </summary>
    public class NumericUpDownMk2 : NumericUpDown
    {
        /// <summary>
        /// Whether the mouse wheel changes the value - by default it does.
        /// </summary>
        [DefaultValue(true)]
        public bool EnableMouseWheel { get; set; } = true;

        /// <summary>
        /// Passes the wheel on only when EnableMouseWheel is set.
        /// </summary>
        /// <param name="e">Mouse event.</param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (EnableMouseWheel)
                base.OnMouseWheel(e);
        }
    }
}
