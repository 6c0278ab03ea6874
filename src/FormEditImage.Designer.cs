namespace NameCard
{
    partial class FormEditImage
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._btnOk = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._lblImageSize = new System.Windows.Forms.Label();
            this._txtWidth = new System.Windows.Forms.TextBox();
            this._lblPosition = new System.Windows.Forms.Label();
            this._txtPositionLeft = new System.Windows.Forms.TextBox();
            this._txtPositionTop = new System.Windows.Forms.TextBox();
            this._lblPositionLeft = new System.Windows.Forms.Label();
            this._lblPositionTop = new System.Windows.Forms.Label();
            this._lblWidth = new System.Windows.Forms.Label();
            this._lblHeight = new System.Windows.Forms.Label();
            this._txtHeight = new System.Windows.Forms.TextBox();
            this._btnFileRead = new System.Windows.Forms.Button();
            this._pctImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this._pctImage)).BeginInit();
            this.SuspendLayout();
            // 
            // _btnOk
            // 
            this._btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnOk.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._btnOk.Location = new System.Drawing.Point(328, 72);
            this._btnOk.Name = "_btnOk";
            this._btnOk.Size = new System.Drawing.Size(88, 24);
            this._btnOk.TabIndex = 5;
            this._btnOk.Text = "OK";
            this._btnOk.UseVisualStyleBackColor = true;
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._btnCancel.Location = new System.Drawing.Point(424, 72);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(88, 24);
            this._btnCancel.TabIndex = 6;
            this._btnCancel.Text = "キャンセル";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _lblImageSize
            // 
            this._lblImageSize.AutoSize = true;
            this._lblImageSize.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblImageSize.Location = new System.Drawing.Point(240, 40);
            this._lblImageSize.Name = "_lblImageSize";
            this._lblImageSize.Size = new System.Drawing.Size(82, 18);
            this._lblImageSize.TabIndex = 6;
            this._lblImageSize.Text = "サイズ (mm)";
            // 
            // _txtWidth
            // 
            this._txtWidth.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._txtWidth.Location = new System.Drawing.Point(368, 37);
            this._txtWidth.Name = "_txtWidth";
            this._txtWidth.Size = new System.Drawing.Size(48, 25);
            this._txtWidth.TabIndex = 3;
            this._txtWidth.Text = "0";
            this._txtWidth.TextChanged += new System.EventHandler(this._txtWidth_TextChanged);
            this._txtWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this._txtWidth.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // _lblPosition
            // 
            this._lblPosition.AutoSize = true;
            this._lblPosition.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblPosition.Location = new System.Drawing.Point(240, 8);
            this._lblPosition.Name = "_lblPosition";
            this._lblPosition.Size = new System.Drawing.Size(70, 18);
            this._lblPosition.TabIndex = 10;
            this._lblPosition.Text = "位置 (mm)";
            // 
            // _txtPositionLeft
            // 
            this._txtPositionLeft.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._txtPositionLeft.Location = new System.Drawing.Point(368, 5);
            this._txtPositionLeft.Name = "_txtPositionLeft";
            this._txtPositionLeft.Size = new System.Drawing.Size(49, 25);
            this._txtPositionLeft.TabIndex = 1;
            this._txtPositionLeft.Text = "0";
            this._txtPositionLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this._txtPositionLeft.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // _txtPositionTop
            // 
            this._txtPositionTop.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._txtPositionTop.Location = new System.Drawing.Point(464, 5);
            this._txtPositionTop.Name = "_txtPositionTop";
            this._txtPositionTop.Size = new System.Drawing.Size(49, 25);
            this._txtPositionTop.TabIndex = 2;
            this._txtPositionTop.Text = "0";
            this._txtPositionTop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this._txtPositionTop.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // _lblPositionLeft
            // 
            this._lblPositionLeft.AutoSize = true;
            this._lblPositionLeft.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblPositionLeft.Location = new System.Drawing.Point(328, 8);
            this._lblPositionLeft.Name = "_lblPositionLeft";
            this._lblPositionLeft.Size = new System.Drawing.Size(32, 18);
            this._lblPositionLeft.TabIndex = 13;
            this._lblPositionLeft.Text = "左端";
            // 
            // _lblPositionTop
            // 
            this._lblPositionTop.AutoSize = true;
            this._lblPositionTop.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblPositionTop.Location = new System.Drawing.Point(424, 8);
            this._lblPositionTop.Name = "_lblPositionTop";
            this._lblPositionTop.Size = new System.Drawing.Size(32, 18);
            this._lblPositionTop.TabIndex = 14;
            this._lblPositionTop.Text = "上端";
            // 
            // _lblWidth
            // 
            this._lblWidth.AutoSize = true;
            this._lblWidth.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblWidth.Location = new System.Drawing.Point(328, 40);
            this._lblWidth.Name = "_lblWidth";
            this._lblWidth.Size = new System.Drawing.Size(20, 18);
            this._lblWidth.TabIndex = 15;
            this._lblWidth.Text = "幅";
            // 
            // _lblHeight
            // 
            this._lblHeight.AutoSize = true;
            this._lblHeight.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblHeight.Location = new System.Drawing.Point(424, 40);
            this._lblHeight.Name = "_lblHeight";
            this._lblHeight.Size = new System.Drawing.Size(32, 18);
            this._lblHeight.TabIndex = 16;
            this._lblHeight.Text = "高さ";
            // 
            // _txtHeight
            // 
            this._txtHeight.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._txtHeight.Location = new System.Drawing.Point(464, 37);
            this._txtHeight.Name = "_txtHeight";
            this._txtHeight.Size = new System.Drawing.Size(48, 25);
            this._txtHeight.TabIndex = 4;
            this._txtHeight.Text = "0";
            this._txtHeight.TextChanged += new System.EventHandler(this._txtHeight_TextChanged);
            this._txtHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this._txtHeight.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // _btnFileRead
            // 
            this._btnFileRead.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._btnFileRead.Location = new System.Drawing.Point(232, 72);
            this._btnFileRead.Name = "_btnFileRead";
            this._btnFileRead.Size = new System.Drawing.Size(88, 24);
            this._btnFileRead.TabIndex = 0;
            this._btnFileRead.Text = "ファイル読込";
            this._btnFileRead.UseVisualStyleBackColor = true;
            this._btnFileRead.Click += new System.EventHandler(this._btnFileRead_Click);
            // 
            // _pctImage
            // 
            this._pctImage.Location = new System.Drawing.Point(0, 0);
            this._pctImage.Name = "_pctImage";
            this._pctImage.Size = new System.Drawing.Size(224, 96);
            this._pctImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this._pctImage.TabIndex = 19;
            this._pctImage.TabStop = false;
            // 
            // FormEditImage
            // 
            this.AcceptButton = this._btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this._btnCancel;
            this.ClientSize = new System.Drawing.Size(523, 101);
            this.ControlBox = false;
            this.Controls.Add(this._pctImage);
            this.Controls.Add(this._btnFileRead);
            this.Controls.Add(this._txtHeight);
            this.Controls.Add(this._lblHeight);
            this.Controls.Add(this._lblWidth);
            this.Controls.Add(this._lblPositionTop);
            this.Controls.Add(this._lblPositionLeft);
            this.Controls.Add(this._txtPositionTop);
            this.Controls.Add(this._txtPositionLeft);
            this.Controls.Add(this._lblPosition);
            this.Controls.Add(this._txtWidth);
            this.Controls.Add(this._lblImageSize);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormEditImage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "画像の編集";
            ((System.ComponentModel.ISupportInitialize)(this._pctImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _lblImageSize;
        private System.Windows.Forms.TextBox _txtWidth;
        private System.Windows.Forms.Label _lblPosition;
        private System.Windows.Forms.Label _lblPositionLeft;
        private System.Windows.Forms.TextBox _txtPositionLeft;
        private System.Windows.Forms.Label _lblPositionTop;
        private System.Windows.Forms.TextBox _txtPositionTop;
        private System.Windows.Forms.Button _btnOk;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Label _lblWidth;
        private System.Windows.Forms.Label _lblHeight;
        private System.Windows.Forms.TextBox _txtHeight;
        private System.Windows.Forms.Button _btnFileRead;
        private System.Windows.Forms.PictureBox _pctImage;
    }
}
