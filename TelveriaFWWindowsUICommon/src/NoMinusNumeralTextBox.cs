using System;
using System.Threading;
using System.Windows.Forms;

namespace Telveria.FW.WindowsUI.Common
{
	public class NoMinusNumeralTextBox : System.Windows.Forms.TextBox
	{
		private string _numberDecimalSeparator = string.Empty;
		private string _numberGroupSeparator = string.Empty;
		private System.ComponentModel.IContainer components = null;
		private bool _isKeyCombination = false;
		private System.Windows.Forms.ToolTip _toolTip = new System.Windows.Forms.ToolTip();

		public NoMinusNumeralTextBox()
		{
			// call method InitializeComponent
			InitializeComponent();

			// Separators are read once from the thread culture at construction, so a culture
			// change afterwards is not picked up by this box.
			System.Globalization.NumberFormatInfo numberFormatInfo = Thread.CurrentThread.CurrentCulture.NumberFormat;
			// get decimal number character
			_numberDecimalSeparator = numberFormatInfo.NumberDecimalSeparator;
			// get group number character
			_numberGroupSeparator = numberFormatInfo.NumberGroupSeparator;
		}

		/// <summary>
		/// OnKeyDown event
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			// judge the key is key combination
			this._isKeyCombination = e.Control || e.Alt;

			// call base method
			base.OnKeyDown(e);
		}

		/// <summary>
		/// OnKeyUp
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
		{
			// reset the key is key combination flag
			this._isKeyCombination = false;

			// call base method
			base.OnKeyUp(e);
		}

		/// <summary>
		/// OnKeyPress
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// if key is group separator
			if (_numberGroupSeparator.Contains(e.KeyChar.ToString()))
			{
                // if cursor in first position
				if (this.SelectionStart == 0)
				{
                    // base.OnKeypress() not called, so you can't input it
                    e.Handled = true;
					return;
				}

                string nowText, message;

                // if current number contains decimal number character and decimal number character not selected
                if (base.Text.Contains(_numberDecimalSeparator))
                {
                    // get decimal number character index                
                    if (!base.SelectedText.Contains(_numberDecimalSeparator))
                    {
                        // A group separator is refused at or after the decimal separator, e.g.
                        // "12.3|4" with "," stays "12.34".
                        int decimalNumberIndex = base.Text.IndexOf(_numberDecimalSeparator);

                        // if cursor is not before the decimal number character
                        if (this.SelectionStart >= decimalNumberIndex)
                        {
                            // base.OnKeypress() not called, so you can't input it
                            e.Handled = true;
                            return;
                        }
                    }
                }
                // get the char before cursor
                nowText = base.Text.Substring(0, this.SelectionStart);
                // if the char before cursor is group number character
                if (nowText.EndsWith(_numberGroupSeparator))
                {
                    // base.OnKeypress() not called, so you can't input it
                    e.Handled = true;
                    return;
                }
                // Only checked when text follows the cursor; at the end there is nothing to
                // collide with.
                if (base.Text.Length > this.SelectionStart)
                {
                    // Text after the selection; the selection itself is about to be replaced, so
                    // it is skipped.
                    string nextText = base.Text.Substring(this.SelectionStart + base.SelectionLength,
                                                          base.Text.Length - this.SelectionStart - base.SelectionLength);
                    //Possible contact "," to appear ","
                    if (nextText.StartsWith(_numberGroupSeparator) ||
                        nextText.StartsWith(_numberDecimalSeparator))
                    {
                        e.Handled = true;
                        return;
                    }
                }

                // show an informative message about decimal and group number characters
                message = string.Format(MessageManager.GetMessage("MESSAGE_E_CURRENT_NUMBER_DECIMAL_AND_GROUP_DIFFER"), _numberDecimalSeparator, _numberGroupSeparator);
				// The key is still accepted; the tooltip only reminds which characters are decimal
				// and group.
				_toolTip.Show(message, this, this.Width, 0, 2000);
			}
            // if key is decimal number character
			else if (_numberDecimalSeparator.Contains(e.KeyChar.ToString()))
			{
                // if the text contains decimal number character
                if (base.Text.Contains(_numberDecimalSeparator))
                {
                    // if text has no character selected
                    if (base.SelectionLength == 0)
                    {
                        // base.OnKeypress() not called, so you can't input it
                        e.Handled = true;
                        return;
                    }

                    // if text has the character selected but characters is not containd decimal number character
                    if (!base.SelectedText.Contains(_numberDecimalSeparator))
                    {
                        // base.OnKeypress() not called, so you can't input it
                        e.Handled = true;
                        return;
                    }
                }

                // if current cursor in first position
                if (this.SelectionStart == 0)
                {
                    // base.OnKeypress() not called, so you can't input it
                    e.Handled = true;
                    return;
                }

                // get the character of before current position
                string nowText = base.Text.Substring(0, this.SelectionStart);

                // if the char before cursor is group number character
                if (nowText.EndsWith(_numberGroupSeparator))
                {
                    // base.OnKeypress() not called, so you can't input it
                    e.Handled = true;
                    return;
                }
                if (base.Text.Length > this.SelectionStart)
                {
                    string nextText = base.Text.Substring(this.SelectionStart + base.SelectionLength,
                                                          base.Text.Length - this.SelectionStart - base.SelectionLength);
                    // Contains, not StartsWith: any group separator after the cursor would fall in
                    // the fractional part, e.g. "1,234" with "." typed after "1" is refused.
                    if (nextText.Contains(_numberGroupSeparator))
                    {
                        e.Handled = true;
                        return;
                    }
                }
			}
            // if the key is neither a number nor backspace
            else if (!_isKeyCombination && (e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 0x08)
			{
                // base.OnKeypress() not called, so you can't input it
                e.Handled = true;
				return;
			}

			base.OnKeyPress(e);
		}

		/// <summary>
		/// OnTextChanged 
		/// </summary>
		/// <param name="e"></param>
		protected override void OnTextChanged(EventArgs e)
		{
			// get Text value
			string nowValue = this.Text;
			double iN = 0;
            // Pasted or assigned text bypasses OnKeyPress, so this only warns; the text is kept
            // even if it does not parse, and empty text raises no warning.
            if (!string.IsNullOrEmpty(nowValue) && !double.TryParse(nowValue, out iN))
			{
                string message = string.Format(MessageManager.GetMessage("MESSAGE_E_INPUT_STRING_CONTAINS_NON_NUMERIC"), nowValue);
                this._toolTip.Show(message, this, this.Width, 0, 2000);
			}

			// call base method
			base.OnTextChanged(e);
		}

		/// <summary>
		/// Text property
		/// </summary>
        public override string Text
        {
			get
			{
				return base.Text;
			}
			set
			{
				// revalue base.Text
				base.Text = value;
			}
		}

		/// <summary>
		/// override Dispose method
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
}
