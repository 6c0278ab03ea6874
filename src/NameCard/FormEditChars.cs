/*
 * Edits one piece of text together with its font family, size, bold, italic and underline flags,
 * colour and left/top position. The caller fills CharsText, CharsFont, CharsPosition and
 * CustomColors, shows the dialog and reads them back after OK. Picking a family or a style redraws
 * the text box in that font as a preview. OnClosing validates the input and keeps the dialog open
 * until every check passes or Cancel is chosen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace NameCard
{
    class FormEditChars : Form
    {
        IContainer components;
        Label _lblText;
        TextBox _txtText;
        Label _lblFontFamilyName;
        ComboBox _cmbFontFamilyNames;
        Label _lblFontSize;
        TextBox _txtFontSize;
        Label _lblFontColor;
        Button _btnFontColor;
        Label _lblPosition;
        Label _lblPositionLeft;
        TextBox _txtPositionLeft;
        Label _lblPositionTop;
        TextBox _txtPositionTop;
        Button _btnOk;
        Button _btnCancel;
        CheckBox _chkFontBold;
        CheckBox _chkFontItalic;
        CheckBox _chkFontUnderline;
        /// <summary>
        /// Custom colour slots of the colour dialog, carried between its openings and exposed
        /// through CustomColors; null until assigned.
        /// </summary>
        int[] _customcolors;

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
            this._cmbFontFamilyNames = new System.Windows.Forms.ComboBox();
            this._txtText = new System.Windows.Forms.TextBox();
            this._lblText = new System.Windows.Forms.Label();
            this._btnOk = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._lblFontFamilyName = new System.Windows.Forms.Label();
            this._lblFontSize = new System.Windows.Forms.Label();
            this._txtFontSize = new System.Windows.Forms.TextBox();
            this._lblFontColor = new System.Windows.Forms.Label();
            this._lblPosition = new System.Windows.Forms.Label();
            this._txtPositionLeft = new System.Windows.Forms.TextBox();
            this._txtPositionTop = new System.Windows.Forms.TextBox();
            this._lblPositionLeft = new System.Windows.Forms.Label();
            this._lblPositionTop = new System.Windows.Forms.Label();
            this._btnFontColor = new System.Windows.Forms.Button();
            this._chkFontBold = new System.Windows.Forms.CheckBox();
            this._chkFontItalic = new System.Windows.Forms.CheckBox();
            this._chkFontUnderline = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // _cmbFontFamilyNames
            // 
            this._cmbFontFamilyNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbFontFamilyNames.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._cmbFontFamilyNames.FormattingEnabled = true;
            this._cmbFontFamilyNames.Location = new System.Drawing.Point(72, 46);
            this._cmbFontFamilyNames.Name = "_cmbFontFamilyNames";
            this._cmbFontFamilyNames.Size = new System.Drawing.Size(168, 26);
            this._cmbFontFamilyNames.TabIndex = 1;
            this._cmbFontFamilyNames.SelectedIndexChanged += new System.EventHandler(this._cmbFontFamilyNames_SelectedIndexChanged);
            // 
            // _txtText
            // 
            this._txtText.Font = new System.Drawing.Font("ＭＳ 明朝", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._txtText.Location = new System.Drawing.Point(72, 5);
            this._txtText.Name = "_txtText";
            this._txtText.Size = new System.Drawing.Size(528, 28);
            this._txtText.TabIndex = 0;
            this._txtText.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // _lblText
            // 
            this._lblText.AutoSize = true;
            this._lblText.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblText.Location = new System.Drawing.Point(8, 8);
            this._lblText.Name = "_lblText";
            this._lblText.Size = new System.Drawing.Size(44, 18);
            this._lblText.TabIndex = 2;
            this._lblText.Text = "文字列";
            // 
            // _btnOk
            // 
            this._btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnOk.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._btnOk.Location = new System.Drawing.Point(416, 82);
            this._btnOk.Name = "_btnOk";
            this._btnOk.Size = new System.Drawing.Size(88, 24);
            this._btnOk.TabIndex = 9;
            this._btnOk.Text = "OK";
            this._btnOk.UseVisualStyleBackColor = true;
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._btnCancel.Location = new System.Drawing.Point(512, 82);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(88, 24);
            this._btnCancel.TabIndex = 10;
            this._btnCancel.Text = "キャンセル";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _lblFontFamilyName
            // 
            this._lblFontFamilyName.AutoSize = true;
            this._lblFontFamilyName.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblFontFamilyName.Location = new System.Drawing.Point(8, 50);
            this._lblFontFamilyName.Name = "_lblFontFamilyName";
            this._lblFontFamilyName.Size = new System.Drawing.Size(56, 18);
            this._lblFontFamilyName.TabIndex = 5;
            this._lblFontFamilyName.Text = "フォント";
            // 
            // _lblFontSize
            // 
            this._lblFontSize.AutoSize = true;
            this._lblFontSize.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblFontSize.Location = new System.Drawing.Point(248, 50);
            this._lblFontSize.Name = "_lblFontSize";
            this._lblFontSize.Size = new System.Drawing.Size(70, 18);
            this._lblFontSize.TabIndex = 6;
            this._lblFontSize.Text = "サイズ (pt)";
            // 
            // _txtFontSize
            // 
            this._txtFontSize.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._txtFontSize.Location = new System.Drawing.Point(320, 47);
            this._txtFontSize.Name = "_txtFontSize";
            this._txtFontSize.Size = new System.Drawing.Size(48, 25);
            this._txtFontSize.TabIndex = 2;
            this._txtFontSize.Text = "9";
            this._txtFontSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this._txtFontSize.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // _lblFontColor
            // 
            this._lblFontColor.AutoSize = true;
            this._lblFontColor.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblFontColor.Location = new System.Drawing.Point(544, 50);
            this._lblFontColor.Name = "_lblFontColor";
            this._lblFontColor.Size = new System.Drawing.Size(20, 18);
            this._lblFontColor.TabIndex = 9;
            this._lblFontColor.Text = "色";
            // 
            // _lblPosition
            // 
            this._lblPosition.AutoSize = true;
            this._lblPosition.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblPosition.Location = new System.Drawing.Point(8, 82);
            this._lblPosition.Name = "_lblPosition";
            this._lblPosition.Size = new System.Drawing.Size(70, 18);
            this._lblPosition.TabIndex = 10;
            this._lblPosition.Text = "位置 (mm)";
            // 
            // _txtPositionLeft
            // 
            this._txtPositionLeft.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._txtPositionLeft.Location = new System.Drawing.Point(136, 79);
            this._txtPositionLeft.Name = "_txtPositionLeft";
            this._txtPositionLeft.Size = new System.Drawing.Size(49, 25);
            this._txtPositionLeft.TabIndex = 7;
            this._txtPositionLeft.Text = "0";
            this._txtPositionLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this._txtPositionLeft.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // _txtPositionTop
            // 
            this._txtPositionTop.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._txtPositionTop.Location = new System.Drawing.Point(232, 79);
            this._txtPositionTop.Name = "_txtPositionTop";
            this._txtPositionTop.Size = new System.Drawing.Size(49, 25);
            this._txtPositionTop.TabIndex = 8;
            this._txtPositionTop.Text = "0";
            this._txtPositionTop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this._txtPositionTop.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // _lblPositionLeft
            // 
            this._lblPositionLeft.AutoSize = true;
            this._lblPositionLeft.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblPositionLeft.Location = new System.Drawing.Point(96, 82);
            this._lblPositionLeft.Name = "_lblPositionLeft";
            this._lblPositionLeft.Size = new System.Drawing.Size(32, 18);
            this._lblPositionLeft.TabIndex = 13;
            this._lblPositionLeft.Text = "左端";
            // 
            // _lblPositionTop
            // 
            this._lblPositionTop.AutoSize = true;
            this._lblPositionTop.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblPositionTop.Location = new System.Drawing.Point(192, 82);
            this._lblPositionTop.Name = "_lblPositionTop";
            this._lblPositionTop.Size = new System.Drawing.Size(32, 18);
            this._lblPositionTop.TabIndex = 14;
            this._lblPositionTop.Text = "上端";
            // 
            // _btnFontColor
            // 
            this._btnFontColor.BackColor = System.Drawing.Color.Black;
            this._btnFontColor.Location = new System.Drawing.Point(568, 46);
            this._btnFontColor.Name = "_btnFontColor";
            this._btnFontColor.Size = new System.Drawing.Size(32, 26);
            this._btnFontColor.TabIndex = 6;
            this._btnFontColor.UseVisualStyleBackColor = false;
            this._btnFontColor.Click += new System.EventHandler(this._btnFontColor_Click);
            // 
            // _chkFontBold
            // 
            this._chkFontBold.AutoSize = true;
            this._chkFontBold.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._chkFontBold.Location = new System.Drawing.Point(376, 48);
            this._chkFontBold.Name = "_chkFontBold";
            this._chkFontBold.Size = new System.Drawing.Size(51, 22);
            this._chkFontBold.TabIndex = 3;
            this._chkFontBold.Text = "太字";
            this._chkFontBold.UseVisualStyleBackColor = true;
            this._chkFontBold.CheckedChanged += new System.EventHandler(this._chkFont_CheckedChanged);
            // 
            // _chkFontItalic
            // 
            this._chkFontItalic.AutoSize = true;
            this._chkFontItalic.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._chkFontItalic.Location = new System.Drawing.Point(432, 48);
            this._chkFontItalic.Name = "_chkFontItalic";
            this._chkFontItalic.Size = new System.Drawing.Size(51, 22);
            this._chkFontItalic.TabIndex = 4;
            this._chkFontItalic.Text = "斜体";
            this._chkFontItalic.UseVisualStyleBackColor = true;
            this._chkFontItalic.CheckedChanged += new System.EventHandler(this._chkFont_CheckedChanged);
            // 
            // _chkFontUnderline
            // 
            this._chkFontUnderline.AutoSize = true;
            this._chkFontUnderline.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._chkFontUnderline.Location = new System.Drawing.Point(488, 48);
            this._chkFontUnderline.Name = "_chkFontUnderline";
            this._chkFontUnderline.Size = new System.Drawing.Size(51, 22);
            this._chkFontUnderline.TabIndex = 5;
            this._chkFontUnderline.Text = "下線";
            this._chkFontUnderline.UseVisualStyleBackColor = true;
            this._chkFontUnderline.CheckedChanged += new System.EventHandler(this._chkFont_CheckedChanged);
            // 
            // FormEditChars
            // 
            this.AcceptButton = this._btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this._btnCancel;
            this.ClientSize = new System.Drawing.Size(609, 111);
            this.ControlBox = false;
            this.Controls.Add(this._chkFontUnderline);
            this.Controls.Add(this._chkFontItalic);
            this.Controls.Add(this._chkFontBold);
            this.Controls.Add(this._btnFontColor);
            this.Controls.Add(this._lblPositionTop);
            this.Controls.Add(this._lblPositionLeft);
            this.Controls.Add(this._txtPositionTop);
            this.Controls.Add(this._txtPositionLeft);
            this.Controls.Add(this._lblPosition);
            this.Controls.Add(this._lblFontColor);
            this.Controls.Add(this._txtFontSize);
            this.Controls.Add(this._lblFontSize);
            this.Controls.Add(this._lblFontFamilyName);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnOk);
            this.Controls.Add(this._lblText);
            this.Controls.Add(this._txtText);
            this.Controls.Add(this._cmbFontFamilyNames);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormEditChars";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "文字の編集";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public FormEditChars()
        {
            InitializeComponent();

            // Family names are listed in the order FontFamily.Families gives them, and the
            // CharsFont setter looks families up by these exact names.
            foreach (FontFamily ff in FontFamily.Families)
            {
                _cmbFontFamilyNames.Items.Add(ff.Name);
            }
        }


        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            // Cancel closes without any checks.
            if (DialogResult == DialogResult.Cancel)
            {
                return;
            }

            // Each failing check below returns with the close still cancelled, so the dialog stays
            // open on the shown error; only reaching the end lets it close.
            e.Cancel = true;

            if (_txtText.Text == null) 
            {
                MessageBox.Show("文字列が入力されていません。",
                    "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            if (_txtText.Text.Length == 0)
            {
                MessageBox.Show("文字列の長さがゼロです。",
                    "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            float f;

            if (!float.TryParse(_txtFontSize.Text, out f))
            {
                MessageBox.Show("フォントサイズの値が読み取れません。",
                    "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                
                return;
            }

            // Accepted sizes run from 2 to 144 points inclusive; for example, 1.5 or 200 keep the
            // dialog open.
            if (f < 2)
            {
                MessageBox.Show("フォントサイズの値は2pt以上にして下さい。",
                    "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            if (f > 144)
            {
                MessageBox.Show("フォントサイズの値は144pt以下にして下さい。",
                    "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            // Positions are checked only for being parseable, not for range, which is what the
            // CharsPosition getter's float.Parse relies on.
            if (!float.TryParse(_txtPositionLeft.Text, out f))
            {
                MessageBox.Show("位置左端の値が読み取れません。",
                    "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            if (!float.TryParse(_txtPositionTop.Text, out f))
            {
                MessageBox.Show("位置上端の値が読み取れません。",
                    "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            try
            {
                // Building a font from the current choices and disposing it at once tests that the
                // family can be made in the chosen style; an ArgumentException keeps the dialog
                // open.
                CharsFont.CreateFont().Dispose();
            }
            catch (ArgumentException)
            {
                MessageBox.Show("このフォントは選ばれたスタイルに対応していません。",
                    "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            e.Cancel = false;
        }

        void TextBox_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, a single decimal point and backspace pass; any other key, such as a minus
            // sign or a '.' typed into '1.5', is dropped by setting Handled.
            if ('0' <= e.KeyChar && e.KeyChar <= '9') return;

            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') < 0) return; 

            if (e.KeyChar == '\b') return;    // back space

            e.Handled = true;
        }

        void _btnFontColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog cd = new ColorDialog())
            {
                cd.AnyColor = true;
                // The current colour lives only in the button's BackColor.
                cd.Color = _btnFontColor.BackColor;
                cd.CustomColors = _customcolors;

                // Cancel leaves both the colour and the custom colours unchanged.
                if (cd.ShowDialog() == DialogResult.Cancel) return;

                _btnFontColor.BackColor = cd.Color;
                _customcolors = cd.CustomColors;
            }
        }

        void _cmbFontFamilyNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            ApplyFontToTextBox();
        }

        void _chkFont_CheckedChanged(object sender, EventArgs e)
        {
            ApplyFontToTextBox();
        }

        void ApplyFontToTextBox()
        {
            Font old = _txtText.Font;

            // If the style can't be made, the old font stays in place and is not disposed.
            try
            {
                // The preview uses a fixed 16 pt size rather than the typed size, so only the
                // family and the style show.
                _txtText.Font = new Font(CharsFont.FamilyName, 16, CharsFont.Style);
            }
            catch (ArgumentException)
            {
                return;    // the family has no face of this style
            }

            if (_txtText.IsHandleCreated)
            {
                old.Dispose();    // until its window is made, the text box may still measure its text with the old font
            }
        }

        public string CharsText
        {
            get { return _txtText.Text; }
            set { _txtText.Text = value; }
        }

        internal FontInfo CharsFont
        {
            get
            {
                FontInfo fi = new FontInfo();

                fi.FamilyName = _cmbFontFamilyNames.Text;
                // When the size text won't parse, TryParse leaves EmSizePoint at 0.
                float.TryParse(_txtFontSize.Text, out fi.EmSizePoint);

                fi.Style = FontStyle.Regular;
                if (_chkFontBold.Checked) fi.Style |= FontStyle.Bold;
                if (_chkFontItalic.Checked) fi.Style |= FontStyle.Italic;
                if (_chkFontUnderline.Checked) fi.Style |= FontStyle.Underline;

                fi.Color = _btnFontColor.BackColor;
                
                return fi;
            }
            set
            {
                int i = _cmbFontFamilyNames.Items.IndexOf(value.FamilyName);

                // A family that is not among the listed installed fonts is rejected before any
                // control changes.
                if (i < 0) throw new Exception("The font is not available");

                // Changing the index and the check boxes can each fire a preview update. The
                // explicit call at the end still refreshes the preview when none of them changed.
                _cmbFontFamilyNames.SelectedIndex = i;
                _txtFontSize.Text = value.EmSizePoint.ToString();

                _chkFontBold.Checked = ((value.Style & FontStyle.Bold) == FontStyle.Bold);
                _chkFontItalic.Checked = ((value.Style & FontStyle.Italic) == FontStyle.Italic);
                _chkFontUnderline.Checked = ((value.Style & FontStyle.Underline) == FontStyle.Underline);

                _btnFontColor.BackColor = value.Color;

                ApplyFontToTextBox();
            }
        }

        public PointF CharsPosition
        {
            // float.Parse throws on text that won't parse.
            get { return new PointF(float.Parse(_txtPositionLeft.Text), float.Parse(_txtPositionTop.Text)); }
            set
            {
                // Two decimals are written; for example, 14 becomes 14.00 and 3.456 becomes 3.46.
                _txtPositionLeft.Text = value.X.ToString("0.00");
                _txtPositionTop.Text = value.Y.ToString("0.00");
            }
        }

        public int[] CustomColors
        {
            get { return _customcolors; }
            set { _customcolors = value; }
        }
    }
}
