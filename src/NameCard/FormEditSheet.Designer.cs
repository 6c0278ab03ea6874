namespace NameCard
{
    partial class FormEditSheet
    {
        private System.ComponentModel.IContainer components = null;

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
            this._btnOk = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._lblPosition = new System.Windows.Forms.Label();
            this._txtMarginLeft = new System.Windows.Forms.TextBox();
            this._txtMarginTop = new System.Windows.Forms.TextBox();
            this._lblPositionLeft = new System.Windows.Forms.Label();
            this._lblPositionTop = new System.Windows.Forms.Label();
            this._cmbSheetSize = new System.Windows.Forms.ComboBox();
            this._lblSheetSize = new System.Windows.Forms.Label();
            this._lblNumberOfCard = new System.Windows.Forms.Label();
            this._lblV = new System.Windows.Forms.Label();
            this._lblH = new System.Windows.Forms.Label();
            this._txtN = new System.Windows.Forms.TextBox();
            this._txtM = new System.Windows.Forms.TextBox();
            this._lblColumn = new System.Windows.Forms.Label();
            this._lblRows = new System.Windows.Forms.Label();
            this._txtIntervalV = new System.Windows.Forms.TextBox();
            this._txtIntervalH = new System.Windows.Forms.TextBox();
            this._lblInterval = new System.Windows.Forms.Label();
            this._lblIntH = new System.Windows.Forms.Label();
            this._lblIntV = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _btnOk
            // 
            this._btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnOk.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._btnOk.Location = new System.Drawing.Point(279, 9);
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
            this._btnCancel.Location = new System.Drawing.Point(279, 40);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(88, 24);
            this._btnCancel.TabIndex = 10;
            this._btnCancel.Text = "キャンセル";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _lblPosition
            // 
            this._lblPosition.AutoSize = true;
            this._lblPosition.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblPosition.Location = new System.Drawing.Point(7, 45);
            this._lblPosition.Name = "_lblPosition";
            this._lblPosition.Size = new System.Drawing.Size(166, 18);
            this._lblPosition.TabIndex = 10;
            this._lblPosition.Text = "印刷開始（左上）位置 (mm)";
            // 
            // _txtMarginLeft
            // 
            this._txtMarginLeft.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._txtMarginLeft.Location = new System.Drawing.Point(95, 66);
            this._txtMarginLeft.Name = "_txtMarginLeft";
            this._txtMarginLeft.Size = new System.Drawing.Size(48, 25);
            this._txtMarginLeft.TabIndex = 1;
            this._txtMarginLeft.Text = "0";
            this._txtMarginLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this._txtMarginLeft.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // _txtMarginTop
            // 
            this._txtMarginTop.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._txtMarginTop.Location = new System.Drawing.Point(215, 66);
            this._txtMarginTop.Name = "_txtMarginTop";
            this._txtMarginTop.Size = new System.Drawing.Size(48, 25);
            this._txtMarginTop.TabIndex = 2;
            this._txtMarginTop.Text = "0";
            this._txtMarginTop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this._txtMarginTop.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // _lblPositionLeft
            // 
            this._lblPositionLeft.AutoSize = true;
            this._lblPositionLeft.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblPositionLeft.Location = new System.Drawing.Point(23, 69);
            this._lblPositionLeft.Name = "_lblPositionLeft";
            this._lblPositionLeft.Size = new System.Drawing.Size(68, 18);
            this._lblPositionLeft.TabIndex = 13;
            this._lblPositionLeft.Text = "紙左端から";
            // 
            // _lblPositionTop
            // 
            this._lblPositionTop.AutoSize = true;
            this._lblPositionTop.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblPositionTop.Location = new System.Drawing.Point(152, 69);
            this._lblPositionTop.Name = "_lblPositionTop";
            this._lblPositionTop.Size = new System.Drawing.Size(56, 18);
            this._lblPositionTop.TabIndex = 14;
            this._lblPositionTop.Text = "上端から";
            // 
            // _cmbSheetSize
            // 
            this._cmbSheetSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbSheetSize.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._cmbSheetSize.FormattingEnabled = true;
            this._cmbSheetSize.Location = new System.Drawing.Point(71, 9);
            this._cmbSheetSize.Name = "_cmbSheetSize";
            this._cmbSheetSize.Size = new System.Drawing.Size(160, 26);
            this._cmbSheetSize.TabIndex = 0;
            // 
            // _lblSheetSize
            // 
            this._lblSheetSize.AutoSize = true;
            this._lblSheetSize.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblSheetSize.Location = new System.Drawing.Point(7, 13);
            this._lblSheetSize.Name = "_lblSheetSize";
            this._lblSheetSize.Size = new System.Drawing.Size(44, 18);
            this._lblSheetSize.TabIndex = 5;
            this._lblSheetSize.Text = "大きさ";
            // 
            // _lblNumberOfCard
            // 
            this._lblNumberOfCard.AutoSize = true;
            this._lblNumberOfCard.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblNumberOfCard.Location = new System.Drawing.Point(7, 104);
            this._lblNumberOfCard.Name = "_lblNumberOfCard";
            this._lblNumberOfCard.Size = new System.Drawing.Size(56, 18);
            this._lblNumberOfCard.TabIndex = 15;
            this._lblNumberOfCard.Text = "名刺枚数";
            // 
            // _lblV
            // 
            this._lblV.AutoSize = true;
            this._lblV.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblV.Location = new System.Drawing.Point(191, 104);
            this._lblV.Name = "_lblV";
            this._lblV.Size = new System.Drawing.Size(20, 18);
            this._lblV.TabIndex = 19;
            this._lblV.Text = "縦";
            // 
            // _lblH
            // 
            this._lblH.AutoSize = true;
            this._lblH.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblH.Location = new System.Drawing.Point(71, 104);
            this._lblH.Name = "_lblH";
            this._lblH.Size = new System.Drawing.Size(20, 18);
            this._lblH.TabIndex = 18;
            this._lblH.Text = "横";
            // 
            // _txtN
            // 
            this._txtN.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._txtN.Location = new System.Drawing.Point(215, 101);
            this._txtN.Name = "_txtN";
            this._txtN.Size = new System.Drawing.Size(24, 25);
            this._txtN.TabIndex = 4;
            this._txtN.Text = "0";
            this._txtN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this._txtN.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // _txtM
            // 
            this._txtM.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._txtM.Location = new System.Drawing.Point(95, 101);
            this._txtM.Name = "_txtM";
            this._txtM.Size = new System.Drawing.Size(24, 25);
            this._txtM.TabIndex = 3;
            this._txtM.Text = "0";
            this._txtM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this._txtM.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // _lblColumn
            // 
            this._lblColumn.AutoSize = true;
            this._lblColumn.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblColumn.Location = new System.Drawing.Point(127, 104);
            this._lblColumn.Name = "_lblColumn";
            this._lblColumn.Size = new System.Drawing.Size(20, 18);
            this._lblColumn.TabIndex = 20;
            this._lblColumn.Text = "列";
            // 
            // _lblRows
            // 
            this._lblRows.AutoSize = true;
            this._lblRows.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblRows.Location = new System.Drawing.Point(247, 104);
            this._lblRows.Name = "_lblRows";
            this._lblRows.Size = new System.Drawing.Size(20, 18);
            this._lblRows.TabIndex = 21;
            this._lblRows.Text = "行";
            // 
            // _txtIntervalV
            // 
            this._txtIntervalV.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._txtIntervalV.Location = new System.Drawing.Point(215, 157);
            this._txtIntervalV.Name = "_txtIntervalV";
            this._txtIntervalV.Size = new System.Drawing.Size(48, 25);
            this._txtIntervalV.TabIndex = 6;
            this._txtIntervalV.Text = "0";
            this._txtIntervalV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this._txtIntervalV.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // _txtIntervalH
            // 
            this._txtIntervalH.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._txtIntervalH.Location = new System.Drawing.Point(95, 157);
            this._txtIntervalH.Name = "_txtIntervalH";
            this._txtIntervalH.Size = new System.Drawing.Size(48, 25);
            this._txtIntervalH.TabIndex = 5;
            this._txtIntervalH.Text = "0";
            this._txtIntervalH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this._txtIntervalH.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // _lblInterval
            // 
            this._lblInterval.AutoSize = true;
            this._lblInterval.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblInterval.Location = new System.Drawing.Point(7, 136);
            this._lblInterval.Name = "_lblInterval";
            this._lblInterval.Size = new System.Drawing.Size(284, 18);
            this._lblInterval.TabIndex = 22;
            this._lblInterval.Text = "インターバル（名刺の左上端同士の間隔）（mm）";
            // 
            // _lblIntH
            // 
            this._lblIntH.AutoSize = true;
            this._lblIntH.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblIntH.Location = new System.Drawing.Point(71, 160);
            this._lblIntH.Name = "_lblIntH";
            this._lblIntH.Size = new System.Drawing.Size(20, 18);
            this._lblIntH.TabIndex = 26;
            this._lblIntH.Text = "横";
            // 
            // _lblIntV
            // 
            this._lblIntV.AutoSize = true;
            this._lblIntV.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblIntV.Location = new System.Drawing.Point(191, 160);
            this._lblIntV.Name = "_lblIntV";
            this._lblIntV.Size = new System.Drawing.Size(20, 18);
            this._lblIntV.TabIndex = 27;
            this._lblIntV.Text = "縦";
            // 
            // FormEditSheet
            // 
            this.AcceptButton = this._btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this._btnCancel;
            this.ClientSize = new System.Drawing.Size(375, 194);
            this.ControlBox = false;
            this.Controls.Add(this._lblIntV);
            this.Controls.Add(this._lblIntH);
            this.Controls.Add(this._txtIntervalV);
            this.Controls.Add(this._txtIntervalH);
            this.Controls.Add(this._lblInterval);
            this.Controls.Add(this._lblRows);
            this.Controls.Add(this._lblColumn);
            this.Controls.Add(this._lblV);
            this.Controls.Add(this._lblH);
            this.Controls.Add(this._txtN);
            this.Controls.Add(this._txtM);
            this.Controls.Add(this._lblNumberOfCard);
            this.Controls.Add(this._lblPositionTop);
            this.Controls.Add(this._lblPositionLeft);
            this.Controls.Add(this._txtMarginTop);
            this.Controls.Add(this._txtMarginLeft);
            this.Controls.Add(this._lblPosition);
            this.Controls.Add(this._lblSheetSize);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnOk);
            this.Controls.Add(this._cmbSheetSize);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormEditSheet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "用紙の編集";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label _lblPosition;
        private System.Windows.Forms.Label _lblPositionLeft;
        private System.Windows.Forms.TextBox _txtMarginLeft;
        private System.Windows.Forms.Label _lblPositionTop;
        private System.Windows.Forms.TextBox _txtMarginTop;
        private System.Windows.Forms.Button _btnOk;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.ComboBox _cmbSheetSize;
        private System.Windows.Forms.Label _lblSheetSize;
        private System.Windows.Forms.Label _lblNumberOfCard;
        private System.Windows.Forms.Label _lblV;
        private System.Windows.Forms.Label _lblH;
        private System.Windows.Forms.TextBox _txtN;
        private System.Windows.Forms.TextBox _txtM;
        private System.Windows.Forms.Label _lblColumn;
        private System.Windows.Forms.Label _lblRows;
        private System.Windows.Forms.TextBox _txtIntervalV;
        private System.Windows.Forms.TextBox _txtIntervalH;
        private System.Windows.Forms.Label _lblInterval;
        private System.Windows.Forms.Label _lblIntH;
        private System.Windows.Forms.Label _lblIntV;
    }
}
