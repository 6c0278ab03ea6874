namespace NameCard
{
    partial class FormEditCard
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this._lblCardSize = new System.Windows.Forms.Label();
            this._lblWidth = new System.Windows.Forms.Label();
            this._txtWidth = new System.Windows.Forms.TextBox();
            this._lblHeight = new System.Windows.Forms.Label();
            this._txtHeight = new System.Windows.Forms.TextBox();
            this._lblColor = new System.Windows.Forms.Label();
            this._btnColor = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _btnOk
            // 
            this._btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnOk.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._btnOk.Location = new System.Drawing.Point(136, 72);
            this._btnOk.Name = "_btnOk";
            this._btnOk.Size = new System.Drawing.Size(88, 24);
            this._btnOk.TabIndex = 3;
            this._btnOk.Text = "OK";
            this._btnOk.UseVisualStyleBackColor = true;
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._btnCancel.Location = new System.Drawing.Point(232, 72);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(88, 24);
            this._btnCancel.TabIndex = 4;
            this._btnCancel.Text = "キャンセル";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _lblCardSize
            // 
            this._lblCardSize.AutoSize = true;
            this._lblCardSize.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblCardSize.Location = new System.Drawing.Point(8, 8);
            this._lblCardSize.Name = "_lblCardSize";
            this._lblCardSize.Size = new System.Drawing.Size(82, 18);
            this._lblCardSize.TabIndex = 5;
            this._lblCardSize.Text = "サイズ (mm)";
            // 
            // _lblWidth
            // 
            this._lblWidth.AutoSize = true;
            this._lblWidth.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblWidth.Location = new System.Drawing.Point(96, 8);
            this._lblWidth.Name = "_lblWidth";
            this._lblWidth.Size = new System.Drawing.Size(20, 18);
            this._lblWidth.TabIndex = 6;
            this._lblWidth.Text = "幅";
            // 
            // _txtWidth
            // 
            this._txtWidth.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._txtWidth.Location = new System.Drawing.Point(136, 5);
            this._txtWidth.Name = "_txtWidth";
            this._txtWidth.Size = new System.Drawing.Size(48, 25);
            this._txtWidth.TabIndex = 0;
            this._txtWidth.Text = "0";
            // 
            // _lblHeight
            // 
            this._lblHeight.AutoSize = true;
            this._lblHeight.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblHeight.Location = new System.Drawing.Point(232, 8);
            this._lblHeight.Name = "_lblHeight";
            this._lblHeight.Size = new System.Drawing.Size(32, 18);
            this._lblHeight.TabIndex = 7;
            this._lblHeight.Text = "高さ";
            // 
            // _txtHeight
            // 
            this._txtHeight.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._txtHeight.Location = new System.Drawing.Point(272, 5);
            this._txtHeight.Name = "_txtHeight";
            this._txtHeight.Size = new System.Drawing.Size(48, 25);
            this._txtHeight.TabIndex = 1;
            this._txtHeight.Text = "0";
            // 
            // _lblColor
            // 
            this._lblColor.AutoSize = true;
            this._lblColor.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblColor.Location = new System.Drawing.Point(8, 40);
            this._lblColor.Name = "_lblColor";
            this._lblColor.Size = new System.Drawing.Size(20, 18);
            this._lblColor.TabIndex = 8;
            this._lblColor.Text = "色";
            // 
            // _btnColor
            // 
            this._btnColor.BackColor = System.Drawing.Color.White;
            this._btnColor.Location = new System.Drawing.Point(136, 36);
            this._btnColor.Name = "_btnColor";
            this._btnColor.Size = new System.Drawing.Size(32, 26);
            this._btnColor.TabIndex = 2;
            this._btnColor.UseVisualStyleBackColor = false;
            this._btnColor.Click += new System.EventHandler(this._btnColor_Click);
            // 
            // FormEditCard
            // 
            this.AcceptButton = this._btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this._btnCancel;
            this.ClientSize = new System.Drawing.Size(329, 104);
            this.ControlBox = false;
            this.Controls.Add(this._btnColor);
            this.Controls.Add(this._lblColor);
            this.Controls.Add(this._txtHeight);
            this.Controls.Add(this._lblHeight);
            this.Controls.Add(this._txtWidth);
            this.Controls.Add(this._lblWidth);
            this.Controls.Add(this._lblCardSize);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormEditCard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "名刺の外観";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button _btnOk;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Label _lblCardSize;
        private System.Windows.Forms.Label _lblWidth;
        private System.Windows.Forms.TextBox _txtWidth;
        private System.Windows.Forms.Label _lblHeight;
        private System.Windows.Forms.TextBox _txtHeight;
        private System.Windows.Forms.Label _lblColor;
        private System.Windows.Forms.Button _btnColor;
    }
}
