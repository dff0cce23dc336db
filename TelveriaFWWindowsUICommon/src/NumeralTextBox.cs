/*
 * A TextBox that filters keystrokes so its text stays a number in the current thread culture's
 * format. The constructor stores that culture's decimal separator, group separator and negative
 * sign, and OnKeyPress uses them to accept or reject each character. OnKeyPress also toggles a
 * leading minus sign and shows tooltip hints. OnTextChanged parses the whole text and shows a
 * tooltip when parsing fails, but keeps the text. OnKeyDown and OnKeyUp track whether Ctrl or Alt
 * is held so that OnKeyPress lets such shortcuts through.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace Telveria.FW.WindowsUI.Common
{
	public class NumeralTextBox : TextBox
	{
		/// <summary>
		/// Read once at construction, so a later culture change is not picked up; for en-US these
		/// are ".", "," and "-".
		/// </summary>
		private string _numberDecimalSeparator = string.Empty;
		private string _numberGroupSeparator = string.Empty;
		private string _negativeSign = string.Empty;

		/// <summary>
		/// True only between a key-down that has Ctrl or Alt held and the next key-up.
		/// </summary>
		private bool _isKeyCombination = false;
		/// <summary>
		/// Shared by both hint messages, which appear at the control's right edge for 2000 ms.
		/// </summary>
		private ToolTip _toolTip = new ToolTip();
		private System.ComponentModel.IContainer components = null;

		public NumeralTextBox()
		{
			InitializeComponent();
			System.Globalization.NumberFormatInfo nf = Thread.CurrentThread.CurrentCulture.NumberFormat;
			_numberDecimalSeparator = nf.NumberDecimalSeparator;
			_numberGroupSeparator = nf.NumberGroupSeparator;
			_negativeSign = nf.NegativeSign;
		}

		#region 键盘事件
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Remembered so that Ctrl/Alt combinations such as Ctrl+C or Ctrl+V are not
			// swallowed by the digit filter in OnKeyPress.
			_isKeyCombination = e.Control || e.Alt ? true : false;
			base.OnKeyDown(e);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			_isKeyCombination = false;
			base.OnKeyUp(e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			try
			{
				// The group separator is tested first, so if a culture used the same character for
				// both separators, this branch would win.
				if (_numberGroupSeparator.Contains(e.KeyChar.ToString()))
				{
					// After a decimal separator, grouping is rejected unless the selection being
					// replaced holds that separator; for "12.5" with the caret at 3, indexA is 2
					// and 3 >= 2, so the key is dropped.
					if (base.Text.Contains(_numberDecimalSeparator))
					{
						if (!base.SelectedText.Contains(_numberDecimalSeparator))
						{
							int indexA = base.Text.IndexOf(_numberDecimalSeparator);
							if (this.SelectionStart >= indexA)
							{
								e.Handled = true;
								return;
							}
						}
					}
					if (this.SelectionStart == 0)
					{
						e.Handled = true;
						return;
					}
					else if (this.SelectionStart == 1)
					{
						if (base.Text.StartsWith(_negativeSign))
						{
							e.Handled = true;
							return;
						}
					}
					string strPart = base.Text.Substring(0, this.SelectionStart);
					if (strPart.EndsWith(_numberGroupSeparator))
					{
						e.Handled = true;
						return;
					}
					if (base.Text.Length > this.SelectionStart)
					{
						// Text that will follow the inserted character once the selection is
						// replaced.
						string strLastPart = base.Text.Substring(this.SelectionStart + base.SelectionLength, base.Text.Length - this.SelectionStart - base.SelectionLength);
						if (strLastPart.StartsWith(_numberGroupSeparator) || strLastPart.StartsWith(_numberDecimalSeparator))
						{
							e.Handled = true;
							return;
						}
					}
					// The key is accepted, and a hint naming both separators is shown.
					string tips = string.Format(MessageManager.GetMessage("MESSAGE_E_CURRENT_NUMBER_DECIMAL_AND_GROUP_DIFFER"), _numberDecimalSeparator, _numberGroupSeparator);
					_toolTip.Show(tips, this, this.Width, 0, 2000);
				}
				else if (_negativeSign.Contains(e.KeyChar.ToString()))
				{
					// With no selection, the minus key toggles: it removes every minus, so "-12"
					// becomes "12", or it prepends one, so "12" becomes "-12".
					if (this.SelectionLength == 0)
					{
						if (Text.Contains(e.KeyChar.ToString()))
						{
							Text = Text.Replace(e.KeyChar.ToString(), string.Empty);
						}
						else
						{
							Text = Text.Insert(0, e.KeyChar.ToString());
						}
					}
					else
					{
						this.SelectedText = string.Empty;
						if (Text.Contains(e.KeyChar.ToString()))
						{
							if (this.SelectedText.Contains(e.KeyChar.ToString()))
							{
								Text = Text.Insert(0, e.KeyChar.ToString());
							}
						}
						else
						{
							Text = Text.Insert(0, e.KeyChar.ToString());
						}
					}
					// Text was edited directly here, so the caret moves to the end and the key is
					// marked handled to keep it from being inserted a second time.
					this.SelectionStart = Text.Length;
					this.Invalidate();
					e.Handled = true;
					return;
				}
				else if (_numberDecimalSeparator.Contains(e.KeyChar.ToString()))
				{
					// Only one decimal separator may exist, unless the selection being replaced
					// holds the existing one.
					if (base.Text.Contains(_numberDecimalSeparator))
					{
						if (base.SelectionLength == 0)
						{
							e.Handled = true;
							return;
						}
						else
						{
							if (!base.SelectedText.Contains(_numberDecimalSeparator))
							{
								e.Handled = true;
								return;
							}
						}
					}
					// The separator is not allowed at the start or straight after a leading minus,
					// so "-" with the caret at 1 is rejected.
					if (this.SelectionStart == 0)
					{
						e.Handled = true;
						return;
					}
					else if (this.SelectionStart == 1)
					{
						if (_negativeSign.Contains(base.Text[0].ToString()))
						{
							e.Handled = true;
							return;
						}
					}
					string strPart = base.Text.Substring(0, this.SelectionStart);
					if (strPart.EndsWith(_numberGroupSeparator))
					{
						e.Handled = true;
						return;
					}
					if (base.Text.Length > this.SelectionStart)
					{
						string strLastPart = base.Text.Substring(this.SelectionStart + base.SelectionLength, base.Text.Length - this.SelectionStart - base.SelectionLength);
						// Rejected if any group separator follows, which keeps grouping on the
						// left of the decimal point.
						if (strLastPart.Contains(_numberGroupSeparator))
						{
							e.Handled = true;
							return;
						}
					}
				}
				else if (!_isKeyCombination)
				{
					// Other keys: only digits and backspace (char 8) pass, unless Ctrl or Alt is
					// held.
					if (((e.KeyChar < '0' || e.KeyChar > '9')) && (e.KeyChar != 8))
					{
						e.Handled = true;
						return;
					}
				}
				base.OnKeyPress(e);
			}
			catch { }
		}
		#endregion

		#region 文本框内容改变事件
		protected override void OnTextChanged(EventArgs e)
		{
			try
			{
				string strValue = this.Text;
				double dValue = 0;
				// Empty text and a lone negative sign are allowed as partial input.
				if (!string.IsNullOrEmpty(strValue) && strValue != _negativeSign)
				{
					// TryParse uses the current culture, and a failure only shows a hint; the text
					// stays as it is.
					if (!double.TryParse(strValue, out dValue))
					{
						string msg = string.Format(MessageManager.GetMessage("MESSAGE_E_INPUT_STRING_CONTAINS_NON_NUMERIC"), strValue);
						_toolTip.Show(msg, this, this.Width, 0, 2000);
					}
				}
				base.OnTextChanged(e);
			}
			catch { }
		}
		#endregion

		#region 属性
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;

			}
		}
		#endregion

		#region 资源清理
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
