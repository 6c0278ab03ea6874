/*
 * Edits a sheet layout for printing cards: the paper kind, the start offset from the left and top
 * edges in mm, the card counts across and down, and the spacing between cards. The key filter
 * limits what can be typed, and the closing check rejects unreadable or zero values before an OK
 * close is allowed. A caller fills the public properties before showing the dialog and reads them
 * back after OK. The getters parse the text boxes directly, so they rely on that closing check
 * having passed.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace NameCard
{
    internal partial class FormEditSheet : Form
    {
        public FormEditSheet()
        {
            InitializeComponent();

            // Adds the PaperKind values 1 through 118 to the list, skipping 48 and 49, then
            // selects A4 as the default.
            for (int i = 1; i <= 118; i++)
            {
                if (i != 48 && i != 49)
                {
                    _cmbSheetSize.Items.Add((PaperKind)i);
                }
            }
            _cmbSheetSize.SelectedItem = PaperKind.A4;
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);

            // キャンセルボタンが押された場合はエラーチェックせず
            if (base.DialogResult == DialogResult.Cancel)
            {
                return;
            }

            // The close stays blocked unless every check passes, so each early return keeps the
            // dialog open after its message. Only the first bad field is reported.
            e.Cancel = true;

            float f;
            int n;

            if (!float.TryParse(_txtMarginLeft.Text, out f))
            {
                MessageBox.Show("印刷開始位置（紙左端から）の値が読み取れません。",
                    "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            if (!float.TryParse(_txtMarginTop.Text, out f))
            {
                MessageBox.Show("印刷開始位置（上端から）の値が読み取れません。",
                    "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            if (!int.TryParse(_txtM.Text, out n))
            {
                MessageBox.Show("枚数（横）の値が読み取れません。",
                    "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // The key filter blocks '-', so zero is the only low value the check rejects; for
            // example, "0" typed in the across box stops here.
            if (n == 0)
            {
                MessageBox.Show("枚数（横）の値は1以上にして下さい。",
                    "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            if (!int.TryParse(_txtN.Text, out n))
            {
                MessageBox.Show("枚数（縦）の値が読み取れません。",
                    "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if (n == 0)
            {
                MessageBox.Show("枚数（縦）の値は1以上にして下さい。",
                    "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            if (!float.TryParse(_txtIntervalH.Text, out f))
            {
                MessageBox.Show("インターバル（横）の値が読み取れません。",
                    "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            if (!float.TryParse(_txtIntervalV.Text, out f))
            {
                MessageBox.Show("インターバル（縦）の値が読み取れません。",
                    "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // All six boxes parsed, so closing goes ahead and the property getters below can parse
            // without failing.
            e.Cancel = false;
        }

        /// <summary>
        /// Selecting all text on focus lets new typing replace the old value instead of adding to
        /// it.
        /// </summary>
        void TextBox_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 数字
            if ('0' <= e.KeyChar && e.KeyChar <= '9')
            {
                return;
            }

            // バックスペース
            if (e.KeyChar == '\b')
            {
                return;
            }

            // Any key that is not a digit or backspace reaches this point and is dropped unless it
            // is an allowed decimal point.
            TextBox txt = (TextBox)sender;

            // 少数点
            if (txt != _txtM && txt != _txtN)
            {
                // A dot is accepted only in the mm boxes, never in the integer count boxes, and
                // only while the box holds no dot yet. With "1.5" in a box, a second '.' is
                // dropped.
                if (e.KeyChar == '.')
                {
                    if (txt.Text.IndexOf('.') < 0)
                    {
                        return;
                    }
                }
            }

            e.Handled = true;
        }

        public PaperKind SheetSize
        {
            // The cast assumes an item is selected, which the constructor ensures by selecting A4.
            get { return (PaperKind)_cmbSheetSize.SelectedItem; }
            set { _cmbSheetSize.SelectedItem = value; }
        }

        public float MarginLeft
        {
            // float.Parse throws on text it cannot read, so read this only after the dialog closed
            // with OK.
            get { return float.Parse(_txtMarginLeft.Text); }
            // Shown with two decimals, for example 3 becomes "3.00".
            set { _txtMarginLeft.Text = value.ToString("0.00"); }
        }

        public float MarginTop
        {
            get { return float.Parse(_txtMarginTop.Text); }
            set { _txtMarginTop.Text = value.ToString("0.00"); }
        }

        public int M
        {
            get { return int.Parse(_txtM.Text); }
            set { _txtM.Text = value.ToString(); }
        }

        public int N
        {
            get { return int.Parse(_txtN.Text); }
            set { _txtN.Text = value.ToString(); }
        }

        public float IntervalH
        {
            get { return float.Parse(_txtIntervalH.Text); }
            set { _txtIntervalH.Text = value.ToString("0.00"); }
        }

        public float IntervalV
        {
            get { return float.Parse(_txtIntervalV.Text); }
            set { _txtIntervalV.Text = value.ToString("0.00"); }
        }
    }
}
