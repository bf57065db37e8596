/*
 * A WinForms user control that shows a value as label text beside a drop-down button. Clicking the
 * button creates a UITypeEditor chosen by ValueType and runs it through a DropDownEditorService
 * built around this control. The returned value is stored through Value unless it is null or the
 * service reports a cancel. Storing it refreshes the label and raises OnValueChanged. ValueType
 * must match the runtime type of Value, because ShowValue casts to ContentAlignment or
 * AnchorStyles.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace ixleVik
{
	public class DropDownPicker : UserControl
	{
		/// <summary>
		/// Picks both the editor that is created and how ShowValue formats the value.
		/// </summary>
		public enum TValueType : int
		{
			Anchor,
			ContentAlignment
		}

		System.ComponentModel.IContainer components = null;

		DropDownButton dropDownButton;
		System.Windows.Forms.Label lblText;

		public DropDownPicker() : base()
		{
			InitializeComponent();
			this._valueType = TValueType.ContentAlignment;
			this._editorService = new DropDownEditorService(this);
		}

		public event System.EventHandler OnValueChanged;

		private TValueType _valueType;
		public TValueType ValueType
		{
			get { return _valueType; }
			// Changing the type does not redraw the label; set Value again to refresh it.
			set { this._valueType = value; }
		}

		private object _value;
		public object Value
		{
			get { return _value; }
			set
			{
				this._value = value;
				ShowValue();
				// Raised on every set, even for null or unchanged values, after the label is
				// updated.
				if (OnValueChanged != null)
				{
					OnValueChanged(this, EventArgs.Empty);
				}
			}
		}

		private UITypeEditor _editor;
		private DropDownEditorService _editorService;

		private void dropDownButton_Click(object sender, EventArgs e)
		{
			try
			{
				// A new editor is created on each click, so changes to ValueType take effect on
				// the next click.
				CreateEditor();
				object newValue = _editor.EditValue(this._editorService, this.Value);
				// Canceled is read only after EditValue returns, so the service state from this
				// edit decides the result.
				if (newValue != null && !this._editorService.Canceled)
				{
					this.Value = newValue;
				}
				// Runs whether or not the new value was accepted.
				this.dropDownButton.DropDownOver();
			}
			catch (Exception ex)
			{
				throw new Exception(ex.ToString());
			}
		}

		private void CreateEditor()
		{
			if (this._valueType == TValueType.ContentAlignment)
			{
				this._editor = new ContentAlignmentEditor();
				// Cancelling is allowed for the alignment editor and turned off for the anchor
				// editor.
				this._editorService.CanCanceled = true;
			}
			else if (this._valueType == TValueType.Anchor)
			{
				this._editor = new System.Windows.Forms.Design.AnchorEditor();
				this._editorService.CanCanceled = false;
			}
		}

		private void ShowValue()
		{
			if (this._value == null)
			{
				this.lblText.Text = "";
				return;
			}
			if (this._valueType == TValueType.ContentAlignment)
			{
				// Any value outside the nine alignments leaves the label text as it was.
				ContentAlignment alignment = (ContentAlignment)this._value;
				if (alignment == ContentAlignment.TopLeft)
				{
					this.lblText.Text = "居顶向左对齐";
					return;
				}
				else if (alignment == ContentAlignment.TopCenter)
				{
					this.lblText.Text = "居顶向中对齐";
					return;
				}
				else if (alignment == ContentAlignment.TopRight)
				{
					this.lblText.Text = "居顶向右对齐";
					return;
				}
				else if (alignment == ContentAlignment.MiddleLeft)
				{
					this.lblText.Text = "居中向左对齐";
					return;
				}
				else if (alignment == ContentAlignment.MiddleCenter)
				{
					this.lblText.Text = "居中向中对齐";
					return;
				}
				else if (alignment == ContentAlignment.MiddleRight)
				{
					this.lblText.Text = "居中向右对齐";
					return;
				}
				else if (alignment == ContentAlignment.BottomLeft)
				{
					this.lblText.Text = "居底向左对齐";
					return;
				}
				else if (alignment == ContentAlignment.BottomCenter)
				{
					this.lblText.Text = "居底向中对齐";
					return;
				}
				else if (alignment == ContentAlignment.BottomRight)
				{
					this.lblText.Text = "居底向右对齐";
					return;
				}
			}
			else if (this._valueType == TValueType.Anchor)
			{
				// The separator stays empty until the first set flag, so Left plus Bottom gives
				// two parts joined by " | ", and no flags gives empty text.
				string text = ""; string separator = "";
				AnchorStyles anchor = (AnchorStyles)this._value;
				if ((anchor & AnchorStyles.Left) == AnchorStyles.Left)
				{
					text += separator + "左"; separator = " | ";
				}
				if ((anchor & AnchorStyles.Top) == AnchorStyles.Top)
				{
					text += separator + "顶"; separator = " | ";
				}
				if ((anchor & AnchorStyles.Right) == AnchorStyles.Right)
				{
					text += separator + "右"; separator = " | ";
				}
				if ((anchor & AnchorStyles.Bottom) == AnchorStyles.Bottom)
				{
					text += separator + "底"; separator = " | ";
				}
				this.lblText.Text = text;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.dropDownButton = new ixleVik.DropDownButton();
			this.lblText = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// dropDownButton
			// 
			this.dropDownButton.Dock = System.Windows.Forms.DockStyle.Right;
			this.dropDownButton.Location = new System.Drawing.Point(215, 0);
			this.dropDownButton.Name = "dropDownButton";
			this.dropDownButton.Size = new System.Drawing.Size(26, 22);
			this.dropDownButton.TabIndex = 0;
			this.dropDownButton.UseComboBoxTheme = true;
			this.dropDownButton.UseVisualStyleBackColor = true;
			this.dropDownButton.Click += new System.EventHandler(this.dropDownButton_Click);
			// 
			// lblText
			// 
			this.lblText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblText.Location = new System.Drawing.Point(0, 0);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(215, 22);
			this.lblText.TabIndex = 1;
			this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// DropDownPicker
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.dropDownButton);
			this.Name = "DropDownPicker";
			this.Size = new System.Drawing.Size(241, 22);
			this.ResumeLayout(false);

		}
	}
}
