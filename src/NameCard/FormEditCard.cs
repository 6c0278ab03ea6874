/*
 * Lets the user edit a card's size in millimetres and its background color. Callers set Sizemm,
 * Color and CustomColors before showing the dialog and read them back afterward. The width and
 * height text boxes hold the size, and the color button's BackColor holds the color. OnClosing
 * blocks any non-Cancel close until both sizes parse as numbers of at least 0.1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NameCard
{
    internal partial class FormEditCard : Form
    {
        /// <summary>
        /// Custom colors handed to and taken back from the ColorDialog, so they carry over between
        /// openings of the picker; null until a caller sets them or a dialog is accepted.
        /// </summary>
        private int[] _customcolors;

        public FormEditCard()
        {
            InitializeComponent();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            if (this.DialogResult == DialogResult.Cancel)
            {
                return;
            }

            // Cancel the close up front so every early return below keeps the dialog open; only
            // passing all four checks reaches the reset at the end.
            e.Cancel = true;

            float f;

            if (!float.TryParse(this._txtWidth.Text,
                                out f))
            {
                MessageBox.Show("サイズ幅の値が読み取れません。",
                                "入力エラー",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);

                return;
            }

            if (f < 0.1f)
            {
                MessageBox.Show("サイズ幅の値は0.1mm以上にして下さい。",
                                "入力エラー",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);

                return;
            }

            if (!float.TryParse(this._txtHeight.Text,
                                out f))
            {
                MessageBox.Show("サイズ高さの値が読み取れません。",
                                "入力エラー",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);

                return;
            }

            if (f < 0.1f)
            {
                MessageBox.Show("サイズ高さの値は0.1mm以上にして下さい。",
                                "入力エラー",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);

                return;
            }

            e.Cancel = false;
        }

        private void _btnColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog cd = new ColorDialog())
            {
                cd.AnyColor = true;
                cd.Color = this._btnColor.BackColor;
                cd.CustomColors = this._customcolors;

                // On Cancel, neither the button color nor the stored custom colors change.
                if (cd.ShowDialog() == DialogResult.Cancel) return;

                this._btnColor.BackColor = cd.Color;
                this._customcolors = cd.CustomColors;
            }
        }

        /// <summary>
        /// 名刺サイズ[mm]
        /// </summary>
        public SizeF Sizemm
        {
            // Parses the text boxes when read, so it throws if they don't hold numbers;
            // OnClosing's checks ensure they do after a non-Cancel close.
            get { return new SizeF(float.Parse(this._txtWidth.Text),
                                   float.Parse(this._txtHeight.Text)); }
            set
            {
                // Shows two decimals, e.g. a size of 91 x 55 displays as "91.00" and "55.00".
                this._txtWidth.Text = value.Width.ToString("0.00");
                this._txtHeight.Text = value.Height.ToString("0.00");
            }
        }

        /// <summary>
        /// 名刺の背景色
        /// </summary>
        public Color Color
        {
            get { return this._btnColor.BackColor; }
            set { this._btnColor.BackColor = value; }
        }

        /// <summary>
        /// カラーダイアログのユーザ定義カラー
        /// </summary>
        public int[] CustomColors
        {
            get { return this._customcolors; }
            set { this._customcolors = value; }
        }
    }
}
