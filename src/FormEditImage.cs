/*
 * Runs a modal dialog for choosing a bitmap and entering where it is drawn and how large it is,
 * both in millimetres. The bitmap comes either from the file button, which reads it from disk and
 * fills the size boxes from its pixel size and resolution, or from the Image property, which also
 * disables that button. AdjustDrawSize shrinks the preview box to fit the bitmap, and the width
 * and height boxes rewrite each other to keep the image's aspect ratio while the user types.
 * OnClosing holds the dialog open until all inputs parse, and the caller then reads ImagePosition
 * and ImageSize, which parse the box texts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NameCard
{
    internal partial class FormEditImage : Form
    {
        /// <summary>
        /// Millimetres per inch, used to turn a bitmap's pixel count and its dots per inch into
        /// millimetres.
        /// </summary>
        private const float MM_INCH = 25.4f;
        /// <summary>
        /// Pixel limits for the preview box; larger bitmaps are scaled to fit inside 224 x 101 with
        /// their aspect ratio kept.
        /// </summary>
        private const int MAX_WIDTH = 224;
        private const int MAX_HEIGHT = 101;

        public FormEditImage()
        {
            InitializeComponent();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            // Cancel closes the dialog at once, skipping every check below.
            if (this.DialogResult == DialogResult.Cancel)
            {
                return;
            }

            // Set before the checks so that every early return keeps the dialog open; only
            // reaching the end of the method clears it.
            e.Cancel = true;

            if (this._pctImage.Image == null)
            {
                MessageBox.Show("画像が選ばれていません。",
                                "入力エラー",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);

                return;
            }

            // f is reused for each parse; only width and height get a lower bound of 0.1 mm, while
            // the positions are only checked for being numbers.
            float f;

            if (!float.TryParse(this._txtPositionLeft.Text,
                                out f))
            {
                MessageBox.Show("位置左端の値が読み取れません。",
                                "入力エラー",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);

                return;
            }

            if (!float.TryParse(this._txtPositionTop.Text,
                                out f))
            {
                MessageBox.Show("位置上端の値が読み取れません。",
                                "入力エラー",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);

                return;
            }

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

            if (this._pctImage.Image == null)
            {
                MessageBox.Show("画像が選ばれていません。",
                                "入力エラー",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
            }

            e.Cancel = false;
        }

        private void _btnFileRead_Click(object sender, EventArgs e)
        {
            Bitmap image;
            using (OpenFileDialog ofdlg = new OpenFileDialog())
            {
                ofdlg.CheckFileExists = true;
                ofdlg.CheckPathExists = true;
                ofdlg.Multiselect = false;

                if (DialogResult.Cancel == ofdlg.ShowDialog())
                {
                    return;
                }

                // On a read failure the error is shown and the preview is emptied, disposing any
                // earlier bitmap, so pressing OK afterwards reports that no image is chosen.
                try
                {
                    image = new Bitmap(ofdlg.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("画像ファイルの読み取りに失敗しました。\r\n\r\n" + ex.Message,
                                    "ファイルアクセスエラー",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);

                    if (this._pctImage.Image != null)
                    {
                        this._pctImage.Image.Dispose();
                    }
                    this._pctImage.Image = null;

                    return;
                }
            }

            // The preview box is resized before the new bitmap is shown, and the bitmap it
            // replaces is disposed.
            this.AdjustDrawSize(image);

            if (this._pctImage.Image != null)
            {
                this._pctImage.Image.Dispose();
            }
            this._pctImage.Image = image;
            // Example: 600 px high at 300 dpi gives 600 / 300 * 25.4 = 50.80 mm. Unless a size box
            // has focus, its TextChanged handler returns at once, so these two assignments do not
            // rescale each other.
            this._txtHeight.Text = (image.Size.Height / image.VerticalResolution * MM_INCH).ToString("0.00");
            this._txtWidth.Text = (image.Size.Width / image.HorizontalResolution * MM_INCH).ToString("0.00");
        }

        /// <summary>
        /// Selecting the whole text on entry lets a typed value replace the old one.
        /// </summary>
        private void TextBox_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through digits, backspace, and a '.' only while the box holds none; every other
            // key is swallowed, so no sign can be typed.
            if ('0' <= e.KeyChar && e.KeyChar <= '9') { return; }
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') < 0) { return; }
            if (e.KeyChar == '\b') { return; }

            e.Handled = true;
        }

        /// <summary>
        /// Keeps the image's aspect ratio: for a 400 x 200 px bitmap, typing width 10 sets height
        /// to 10 * 200 / 400 = 5.00. The focus check stops a loop, because writing _txtHeight.Text
        /// fires _txtHeight_TextChanged, which returns since the height box is not focused.
        /// </summary>
        private void _txtWidth_TextChanged(object sender, EventArgs e)
        {
            if (this._pctImage.Image == null)
            {
                return;
            }

            if (!this._txtWidth.Focused)
            {
                return;
            }

            float w;
            if (!float.TryParse(this._txtWidth.Text,
                                out w))
            {
                return;
            }

            this._txtHeight.Text = (w * this._pctImage.Image.Height / this._pctImage.Image.Width).ToString("0.00");
        }

        /// <summary>
        /// Mirror of the width handler: height 5 on a 400 x 200 px bitmap sets width to 5 * 400 /
        /// 200 = 10.00.
        /// </summary>
        private void _txtHeight_TextChanged(object sender, EventArgs e)
        {
            if (this._pctImage.Image == null)
            {
                return;
            }

            if (!this._txtHeight.Focused)
            {
                return;
            }

            float f;
            if (!float.TryParse(this._txtHeight.Text,
                                out f))
            {
                return;
            }

            this._txtWidth.Text = (f * this._pctImage.Image.Width / this._pctImage.Image.Height).ToString("0.00");
        }

        /// <summary>
        /// 描画サイズを調整する。
        /// </summary>
        /// <param name="bmp">表示する元画像</param>
        private void AdjustDrawSize(Bitmap bmp)
        {
            // A bitmap smaller than both limits is shown at its own size. Otherwise its aspect is
            // compared with 224 / 101 ≈ 2.22 to choose which side to pin. Example: 448 x 101 has
            // aspect ≈ 4.44, so width 224 and height (int)(224 / 4.44) = 50; 300 x 300 has aspect
            // 1, so height 101 and width 101.
            if (bmp.Width < MAX_WIDTH &&
                bmp.Height < MAX_HEIGHT)
            {
                this._pctImage.Size = bmp.Size;
                return;
            }

            float aspect = (float)bmp.Width / bmp.Height;

            if (aspect > (float)MAX_WIDTH / MAX_HEIGHT)
            {
                this._pctImage.Width = MAX_WIDTH;
                this._pctImage.Height = (int)(MAX_WIDTH / aspect);
                return;
            }

            this._pctImage.Height = MAX_HEIGHT;
            this._pctImage.Width = (int)(MAX_HEIGHT * aspect);
        }

        /// <summary>
        /// 表示コントロールの画像を取得/設定する。
        /// </summary>
        public Bitmap Image
        {
            get { return (Bitmap)this._pctImage.Image; }
            // The setter sizes the preview from value, so value must not be null. It also disables
            // the file button, so a bitmap supplied by the caller cannot be swapped for one from
            // disk.
            set
            {
                this.AdjustDrawSize(value);
                this._pctImage.Image = value;
                this._btnFileRead.Enabled = false;
            }
        }

        /// <summary>
        /// 描画位置
        /// </summary>
        public PointF ImagePosition
        {
            // float.Parse throws on unreadable text. After the dialog closes through OK,
            // OnClosing's checks have passed and all four boxes hold numbers.
            get { return new PointF(float.Parse(this._txtPositionLeft.Text),
                                    float.Parse(this._txtPositionTop.Text)); }
            set
            {
                // Written with two decimals, the same format the size boxes use.
                this._txtPositionLeft.Text = value.X.ToString("0.00");
                this._txtPositionTop.Text = value.Y.ToString("0.00");
            }
        }

        /// <summary>
        /// 描画サイズ[mm]
        /// </summary>
        public SizeF ImageSize
        {
            get { return new SizeF(float.Parse(this._txtWidth.Text),
                                   float.Parse(this._txtHeight.Text)); }
            set
            {
                this._txtWidth.Text = value.Width.ToString("0.00");
                this._txtHeight.Text = value.Height.ToString("0.00");
            }
        }

    }
}
