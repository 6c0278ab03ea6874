namespace NameCard
{
    partial class FormMain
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
            this.components = new System.ComponentModel.Container();
            this._prtDocument = new System.Drawing.Printing.PrintDocument();
            this._msMain = new System.Windows.Forms.MenuStrip();
            this._tsmFile = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmNew = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmOpen = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmsplit1 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmSave = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmsplit2 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmQuit = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmEdit = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmUndo = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmsplit12 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmEditCard = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmsplit3 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmCopyPaste = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmsplit4 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmInsertCharacters = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmEditCharacters = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmsplit5 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmInsertImage = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmEditImage = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmsplit6 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmGroup = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmDissolve = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmsplit9 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmDelete = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmLayout = new System.Windows.Forms.ToolStripMenuItem();
            this._tscStride = new System.Windows.Forms.ToolStripComboBox();
            this._tsmMoveLeft = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmMoveRight = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmMoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmMoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmsplit8 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmAlignLeft = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmAlignCenter = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmAlignRight = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmsplit13 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmAlignUp = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmAlignMiddle = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmAlignDown = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmAlignEqualGap = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmAlignNoGap = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmAlignFontInterval = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this._tscMagnify = new System.Windows.Forms.ToolStripComboBox();
            this._tsmPrint = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmPrintACard = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmsplit11 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmPrintASheet = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmSheetLayoutSave = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmSheetLayoutOpen = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmsplit10 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmPrintSheets = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmHelp = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmAbout = new System.Windows.Forms.ToolStripMenuItem();
            this._cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._msMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // _msMain
            // 
            this._msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmFile,
            this._tsmEdit,
            this._tsmLayout,
            this._tsmDisplay,
            this._tsmPrint,
            this._tsmHelp});
            this._msMain.Location = new System.Drawing.Point(0, 0);
            this._msMain.Name = "_msMain";
            this._msMain.Size = new System.Drawing.Size(742, 26);
            this._msMain.TabIndex = 0;
            this._msMain.Text = "menuStrip1";
            // 
            // _tsmFile
            // 
            this._tsmFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmNew,
            this._tsmOpen,
            this._tsmsplit1,
            this._tsmSave,
            this._tsmSaveAs,
            this._tsmsplit2,
            this._tsmQuit});
            this._tsmFile.Name = "_tsmFile";
            this._tsmFile.Size = new System.Drawing.Size(85, 22);
            this._tsmFile.Text = "ファイル(&F)";
            // 
            // _tsmNew
            // 
            this._tsmNew.Name = "_tsmNew";
            this._tsmNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this._tsmNew.Size = new System.Drawing.Size(201, 22);
            this._tsmNew.Text = "新規作成(&N)";
            this._tsmNew.Click += new System.EventHandler(this._tsmNew_Click);
            // 
            // _tsmOpen
            // 
            this._tsmOpen.Name = "_tsmOpen";
            this._tsmOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this._tsmOpen.Size = new System.Drawing.Size(201, 22);
            this._tsmOpen.Text = "開く(&O)";
            this._tsmOpen.Click += new System.EventHandler(this._tsmOpen_Click);
            // 
            // _tsmsplit1
            // 
            this._tsmsplit1.Name = "_tsmsplit1";
            this._tsmsplit1.Size = new System.Drawing.Size(198, 6);
            // 
            // _tsmSave
            // 
            this._tsmSave.Name = "_tsmSave";
            this._tsmSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this._tsmSave.Size = new System.Drawing.Size(201, 22);
            this._tsmSave.Text = "上書き保存(&S)";
            this._tsmSave.Click += new System.EventHandler(this._tsmSave_Click);
            // 
            // _tsmSaveAs
            // 
            this._tsmSaveAs.Name = "_tsmSaveAs";
            this._tsmSaveAs.Size = new System.Drawing.Size(201, 22);
            this._tsmSaveAs.Text = "名前を付けて保存(&A)";
            this._tsmSaveAs.Click += new System.EventHandler(this._tsmSaveAs_Click);
            // 
            // _tsmsplit2
            // 
            this._tsmsplit2.Name = "_tsmsplit2";
            this._tsmsplit2.Size = new System.Drawing.Size(198, 6);
            // 
            // _tsmQuit
            // 
            this._tsmQuit.Name = "_tsmQuit";
            this._tsmQuit.Size = new System.Drawing.Size(201, 22);
            this._tsmQuit.Text = "終了(&X)";
            this._tsmQuit.Click += new System.EventHandler(this._tsmQuit_Click);
            // 
            // _tsmEdit
            // 
            this._tsmEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmUndo,
            this._tsmsplit12,
            this._tsmEditCard,
            this._tsmsplit3,
            this._tsmSelectAll,
            this._tsmCopyPaste,
            this._tsmsplit4,
            this._tsmInsertCharacters,
            this._tsmEditCharacters,
            this._tsmsplit5,
            this._tsmInsertImage,
            this._tsmEditImage,
            this._tsmsplit6,
            this._tsmGroup,
            this._tsmDissolve,
            this._tsmsplit9,
            this._tsmDelete});
            this._tsmEdit.Name = "_tsmEdit";
            this._tsmEdit.Size = new System.Drawing.Size(61, 22);
            this._tsmEdit.Text = "編集(&E)";
            // 
            // _tsmUndo
            // 
            this._tsmUndo.Name = "_tsmUndo";
            this._tsmUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this._tsmUndo.Size = new System.Drawing.Size(237, 22);
            this._tsmUndo.Text = "元に戻す(&U)";
            this._tsmUndo.Click += new System.EventHandler(this._tsmUndo_Click);
            // 
            // _tsmsplit12
            // 
            this._tsmsplit12.Name = "_tsmsplit12";
            this._tsmsplit12.Size = new System.Drawing.Size(234, 6);
            // 
            // _tsmEditCard
            // 
            this._tsmEditCard.Name = "_tsmEditCard";
            this._tsmEditCard.Size = new System.Drawing.Size(237, 22);
            this._tsmEditCard.Text = "名刺の外観";
            this._tsmEditCard.Click += new System.EventHandler(this._tsmEditCard_Click);
            // 
            // _tsmsplit3
            // 
            this._tsmsplit3.Name = "_tsmsplit3";
            this._tsmsplit3.Size = new System.Drawing.Size(234, 6);
            // 
            // _tsmSelectAll
            // 
            this._tsmSelectAll.Name = "_tsmSelectAll";
            this._tsmSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this._tsmSelectAll.Size = new System.Drawing.Size(237, 22);
            this._tsmSelectAll.Text = "全て選択(&A)";
            this._tsmSelectAll.Click += new System.EventHandler(this._tsmSelectAll_Click);
            // 
            // _tsmCopyPaste
            // 
            this._tsmCopyPaste.Name = "_tsmCopyPaste";
            this._tsmCopyPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this._tsmCopyPaste.Size = new System.Drawing.Size(237, 22);
            this._tsmCopyPaste.Text = "コピー・貼り付け(&C)";
            this._tsmCopyPaste.Click += new System.EventHandler(this._tsmCopyPaste_Click);
            // 
            // _tsmsplit4
            // 
            this._tsmsplit4.Name = "_tsmsplit4";
            this._tsmsplit4.Size = new System.Drawing.Size(234, 6);
            // 
            // _tsmInsertCharacters
            // 
            this._tsmInsertCharacters.Name = "_tsmInsertCharacters";
            this._tsmInsertCharacters.Size = new System.Drawing.Size(237, 22);
            this._tsmInsertCharacters.Text = "文字の挿入(&I)";
            this._tsmInsertCharacters.Click += new System.EventHandler(this._tsmInsertCharacters_Click);
            // 
            // _tsmEditCharacters
            // 
            this._tsmEditCharacters.Name = "_tsmEditCharacters";
            this._tsmEditCharacters.Size = new System.Drawing.Size(237, 22);
            this._tsmEditCharacters.Text = "文字の編集(&E)";
            this._tsmEditCharacters.Click += new System.EventHandler(this._tsmEditCharacters_Click);
            // 
            // _tsmsplit5
            // 
            this._tsmsplit5.Name = "_tsmsplit5";
            this._tsmsplit5.Size = new System.Drawing.Size(234, 6);
            // 
            // _tsmInsertImage
            // 
            this._tsmInsertImage.Name = "_tsmInsertImage";
            this._tsmInsertImage.Size = new System.Drawing.Size(237, 22);
            this._tsmInsertImage.Text = "図の挿入(&P)";
            this._tsmInsertImage.Click += new System.EventHandler(this._tsmInsertImage_Click);
            // 
            // _tsmEditImage
            // 
            this._tsmEditImage.Name = "_tsmEditImage";
            this._tsmEditImage.Size = new System.Drawing.Size(237, 22);
            this._tsmEditImage.Text = "図の編集(Q)";
            this._tsmEditImage.Click += new System.EventHandler(this._tsmEditImage_Click);
            // 
            // _tsmsplit6
            // 
            this._tsmsplit6.Name = "_tsmsplit6";
            this._tsmsplit6.Size = new System.Drawing.Size(234, 6);
            // 
            // _tsmGroup
            // 
            this._tsmGroup.Name = "_tsmGroup";
            this._tsmGroup.Size = new System.Drawing.Size(237, 22);
            this._tsmGroup.Text = "グループ化(&G)";
            this._tsmGroup.Click += new System.EventHandler(this._tsmGroup_Click);
            // 
            // _tsmDissolve
            // 
            this._tsmDissolve.Name = "_tsmDissolve";
            this._tsmDissolve.Size = new System.Drawing.Size(237, 22);
            this._tsmDissolve.Text = "グループ解除(&R)";
            this._tsmDissolve.Click += new System.EventHandler(this._tsmGroup_Click);
            // 
            // _tsmsplit9
            // 
            this._tsmsplit9.Name = "_tsmsplit9";
            this._tsmsplit9.Size = new System.Drawing.Size(234, 6);
            // 
            // _tsmDelete
            // 
            this._tsmDelete.Name = "_tsmDelete";
            this._tsmDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this._tsmDelete.Size = new System.Drawing.Size(237, 22);
            this._tsmDelete.Text = "削除(&D)";
            this._tsmDelete.Click += new System.EventHandler(this._tsmDelete_Click);
            // 
            // _tsmLayout
            // 
            this._tsmLayout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tscStride,
            this._tsmMoveLeft,
            this._tsmMoveRight,
            this._tsmMoveUp,
            this._tsmMoveDown,
            this._tsmsplit8,
            this._tsmAlignLeft,
            this._tsmAlignCenter,
            this._tsmAlignRight,
            this._tsmsplit13,
            this._tsmAlignUp,
            this._tsmAlignMiddle,
            this._tsmAlignDown,
            this._tsmAlignEqualGap,
            this._tsmAlignNoGap,
            this._tsmAlignFontInterval});
            this._tsmLayout.Name = "_tsmLayout";
            this._tsmLayout.Size = new System.Drawing.Size(61, 22);
            this._tsmLayout.Text = "配置(&L)";
            // 
            // _tscStride
            // 
            this._tscStride.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._tscStride.Name = "_tscStride";
            this._tscStride.Size = new System.Drawing.Size(121, 26);
            // 
            // _tsmMoveLeft
            // 
            this._tsmMoveLeft.Name = "_mnsMoveLeft";
            this._tsmMoveLeft.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Left)));
            this._tsmMoveLeft.Size = new System.Drawing.Size(202, 22);
            this._tsmMoveLeft.Text = "左移動(&S)";
            this._tsmMoveLeft.Click += new System.EventHandler(this._tsmMove_Click);
            // 
            // _tsmMoveRight
            // 
            this._tsmMoveRight.Name = "_mnsMoveRight";
            this._tsmMoveRight.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Right)));
            this._tsmMoveRight.Size = new System.Drawing.Size(202, 22);
            this._tsmMoveRight.Text = "右移動(&D)";
            this._tsmMoveRight.Click += new System.EventHandler(this._tsmMove_Click);
            // 
            // _tsmMoveUp
            // 
            this._tsmMoveUp.Name = "_mnsMoveUp";
            this._tsmMoveUp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up)));
            this._tsmMoveUp.Size = new System.Drawing.Size(202, 22);
            this._tsmMoveUp.Text = "上移動(&W)";
            this._tsmMoveUp.Click += new System.EventHandler(this._tsmMove_Click);
            // 
            // _tsmMoveDown
            // 
            this._tsmMoveDown.Name = "_mnsMoveDown";
            this._tsmMoveDown.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down)));
            this._tsmMoveDown.Size = new System.Drawing.Size(202, 22);
            this._tsmMoveDown.Text = "下移動(&X)";
            this._tsmMoveDown.Click += new System.EventHandler(this._tsmMove_Click);
            // 
            // _tsmsplit8
            // 
            this._tsmsplit8.Name = "toolStripMenuItem8";
            this._tsmsplit8.Size = new System.Drawing.Size(199, 6);
            // 
            // _tsmAlignLeft
            // 
            this._tsmAlignLeft.Name = "_mnsAlignLeft";
            this._tsmAlignLeft.Size = new System.Drawing.Size(202, 22);
            this._tsmAlignLeft.Text = "左揃え(&L)";
            this._tsmAlignLeft.Click += new System.EventHandler(this._tsmAlign_Click);
            // 
            // _tsmAlignCenter
            // 
            this._tsmAlignCenter.Name = "_mnsAlignCenter";
            this._tsmAlignCenter.Size = new System.Drawing.Size(202, 22);
            this._tsmAlignCenter.Text = "左右中央揃え(&C)";
            this._tsmAlignCenter.Click += new System.EventHandler(this._tsmAlign_Click);
            // 
            // _tsmAlignRight
            // 
            this._tsmAlignRight.Name = "_mnsAlignRight";
            this._tsmAlignRight.Size = new System.Drawing.Size(202, 22);
            this._tsmAlignRight.Text = "右揃え(&R)";
            this._tsmAlignRight.Click += new System.EventHandler(this._tsmAlign_Click);
            // 
            // _tsmsplit13
            // 
            this._tsmsplit13.Name = "toolStripMenuItem13";
            this._tsmsplit13.Size = new System.Drawing.Size(199, 6);
            // 
            // _tsmAlignUp
            // 
            this._tsmAlignUp.Name = "_mnsAlignTop";
            this._tsmAlignUp.Size = new System.Drawing.Size(202, 22);
            this._tsmAlignUp.Text = "上揃え(&T)";
            this._tsmAlignUp.Click += new System.EventHandler(this._tsmAlign_Click);
            // 
            // _tsmAlignMiddle
            // 
            this._tsmAlignMiddle.Name = "_mnsAlignMiddle";
            this._tsmAlignMiddle.Size = new System.Drawing.Size(202, 22);
            this._tsmAlignMiddle.Text = "上下中央揃え(&M)";
            this._tsmAlignMiddle.Click += new System.EventHandler(this._tsmAlign_Click);
            // 
            // _tsmAlignDown
            // 
            this._tsmAlignDown.Name = "_mnsAlignBottom";
            this._tsmAlignDown.Size = new System.Drawing.Size(202, 22);
            this._tsmAlignDown.Text = "下揃え(B)";
            this._tsmAlignDown.Click += new System.EventHandler(this._tsmAlign_Click);
            // 
            // _tsmAlignEqualGap
            // 
            this._tsmAlignEqualGap.Name = "_mnsAlignEqualGap";
            this._tsmAlignEqualGap.Size = new System.Drawing.Size(202, 22);
            this._tsmAlignEqualGap.Text = "上下等ギャップ幅(&E)";
            this._tsmAlignEqualGap.Click += new System.EventHandler(this._tsmAlign_Click);
            // 
            // _tsmAlignNoGap
            // 
            this._tsmAlignNoGap.Name = "_mnsAlignNoGap";
            this._tsmAlignNoGap.Size = new System.Drawing.Size(202, 22);
            this._tsmAlignNoGap.Text = "上下ギャップ無し(&N)";
            this._tsmAlignNoGap.Click += new System.EventHandler(this._tsmAlign_Click);
            // 
            // _tsmAlignFontInterval
            // 
            this._tsmAlignFontInterval.Name = "_mnsAlignFontInterval";
            this._tsmAlignFontInterval.Size = new System.Drawing.Size(202, 22);
            this._tsmAlignFontInterval.Text = "上下フォント行間(&F)";
            this._tsmAlignFontInterval.Click += new System.EventHandler(this._tsmAlign_Click);
            // 
            // _tsmDisplay
            // 
            this._tsmDisplay.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tscMagnify});
            this._tsmDisplay.Name = "_tsmDisplay";
            this._tsmDisplay.Size = new System.Drawing.Size(62, 22);
            this._tsmDisplay.Text = "表示(&V)";
            // 
            // _tscMagnify
            // 
            this._tscMagnify.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._tscMagnify.Name = "_tscMagnify";
            this._tscMagnify.Size = new System.Drawing.Size(121, 26);
            this._tscMagnify.SelectedIndexChanged += new System.EventHandler(this._tscMagnify_SelectedIndexChanged);
            // 
            // _tsmPrint
            // 
            this._tsmPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmPrintACard,
            this._tsmsplit11,
            this._tsmPrintASheet,
            this._tsmSheetLayoutSave,
            this._tsmSheetLayoutOpen,
            this._tsmsplit10,
            this._tsmPrintSheets});
            this._tsmPrint.Name = "_tsmPrint";
            this._tsmPrint.Size = new System.Drawing.Size(61, 22);
            this._tsmPrint.Text = "印刷(&P)";
            // 
            // _tsmPrintACard
            // 
            this._tsmPrintACard.Name = "_tsmPrintACard";
            this._tsmPrintACard.Size = new System.Drawing.Size(262, 22);
            this._tsmPrintACard.Text = "名刺試し刷り(&C)";
            this._tsmPrintACard.Click += new System.EventHandler(this._tsmPrintACard_Click);
            // 
            // _tsmsplit11
            // 
            this._tsmsplit11.Name = "_tsmsplit11";
            this._tsmsplit11.Size = new System.Drawing.Size(259, 6);
            // 
            // _tsmPrintASheet
            // 
            this._tsmPrintASheet.Name = "_tsmPrintASheet";
            this._tsmPrintASheet.Size = new System.Drawing.Size(262, 22);
            this._tsmPrintASheet.Text = "シートのレイアウトと試し刷り(&S)";
            this._tsmPrintASheet.Click += new System.EventHandler(this._tsmPrintASheet_Click);
            // 
            // _tsmSheetLayoutSave
            // 
            this._tsmSheetLayoutSave.Name = "_tsmSheetLayoutSave";
            this._tsmSheetLayoutSave.Size = new System.Drawing.Size(262, 22);
            this._tsmSheetLayoutSave.Text = "シートレイアウトの保存(&A)";
            this._tsmSheetLayoutSave.Click += new System.EventHandler(this._tsmSheetLayoutSave_Click);
            // 
            // _tsmSheetLayoutOpen
            // 
            this._tsmSheetLayoutOpen.Name = "_tsmSheetLayoutOpen";
            this._tsmSheetLayoutOpen.Size = new System.Drawing.Size(262, 22);
            this._tsmSheetLayoutOpen.Text = "シートレイアウトの読み込み(&O)";
            this._tsmSheetLayoutOpen.Click += new System.EventHandler(this._tsmSheetLayoutOpen_Click);
            // 
            // _tsmsplit10
            // 
            this._tsmsplit10.Name = "_tsmsplit10";
            this._tsmsplit10.Size = new System.Drawing.Size(259, 6);
            // 
            // _tsmPrintSheets
            // 
            this._tsmPrintSheets.Name = "_tsmPrintSheets";
            this._tsmPrintSheets.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this._tsmPrintSheets.Size = new System.Drawing.Size(262, 22);
            this._tsmPrintSheets.Text = "シート印刷(&P)";
            this._tsmPrintSheets.Click += new System.EventHandler(this._tsmPrintSheets_Click);
            // 
            // _tsmHelp
            // 
            this._tsmHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmAbout});
            this._tsmHelp.Name = "_tsmHelp";
            this._tsmHelp.Size = new System.Drawing.Size(75, 22);
            this._tsmHelp.Text = "ヘルプ(&H)";
            // 
            // _tsmAbout
            // 
            this._tsmAbout.Name = "_tsmAbout";
            this._tsmAbout.Size = new System.Drawing.Size(214, 22);
            this._tsmAbout.Text = "名刺エディタについて(&A)";
            this._tsmAbout.Click += new System.EventHandler(this._tsmAbout_Click);
            // 
            // _cmsMain
            // 
            this._cmsMain.Name = "_cmsMain";
            this._cmsMain.Size = new System.Drawing.Size(61, 4);
            this._cmsMain.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this._cmsMain_Closed);
            this._cmsMain.Opening += new System.ComponentModel.CancelEventHandler(this._cmsMain_Opening);
            // 
            // FormMain
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(742, 510);
            this.Controls.Add(this._msMain);
            this.DoubleBuffered = true;
            this.MainMenuStrip = this._msMain;
            this.Name = "FormMain";
            this.Text = "名刺エディタ";
            this._msMain.ResumeLayout(false);
            this._msMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Drawing.Printing.PrintDocument _prtDocument;
        private System.Windows.Forms.MenuStrip _msMain;
        private System.Windows.Forms.ToolStripMenuItem _tsmFile;
        private System.Windows.Forms.ToolStripMenuItem _tsmNew;
        private System.Windows.Forms.ToolStripMenuItem _tsmOpen;
        private System.Windows.Forms.ToolStripSeparator _tsmsplit1;
        private System.Windows.Forms.ToolStripMenuItem _tsmSave;
        private System.Windows.Forms.ToolStripMenuItem _tsmSaveAs;
        private System.Windows.Forms.ToolStripSeparator _tsmsplit2;
        private System.Windows.Forms.ToolStripMenuItem _tsmQuit;
        private System.Windows.Forms.ToolStripMenuItem _tsmEdit;
        private System.Windows.Forms.ToolStripMenuItem _tsmEditCard;
        private System.Windows.Forms.ToolStripSeparator _tsmsplit3;
        private System.Windows.Forms.ToolStripMenuItem _tsmSelectAll;
        private System.Windows.Forms.ToolStripMenuItem _tsmCopyPaste;
        private System.Windows.Forms.ToolStripSeparator _tsmsplit4;
        private System.Windows.Forms.ToolStripMenuItem _tsmInsertCharacters;
        private System.Windows.Forms.ToolStripMenuItem _tsmEditCharacters;
        private System.Windows.Forms.ToolStripSeparator _tsmsplit5;
        private System.Windows.Forms.ToolStripMenuItem _tsmInsertImage;
        private System.Windows.Forms.ToolStripMenuItem _tsmEditImage;
        private System.Windows.Forms.ToolStripSeparator _tsmsplit6;
        private System.Windows.Forms.ToolStripMenuItem _tsmDelete;
        private System.Windows.Forms.ToolStripMenuItem _tsmLayout;
        private System.Windows.Forms.ToolStripMenuItem _tsmMoveLeft;
        private System.Windows.Forms.ToolStripMenuItem _tsmMoveRight;
        private System.Windows.Forms.ToolStripMenuItem _tsmMoveUp;
        private System.Windows.Forms.ToolStripMenuItem _tsmMoveDown;
        private System.Windows.Forms.ToolStripSeparator _tsmsplit8;
        private System.Windows.Forms.ToolStripMenuItem _tsmAlignLeft;
        private System.Windows.Forms.ToolStripMenuItem _tsmAlignCenter;
        private System.Windows.Forms.ToolStripMenuItem _tsmAlignRight;
        private System.Windows.Forms.ToolStripMenuItem _tsmAlignUp;
        private System.Windows.Forms.ToolStripMenuItem _tsmAlignMiddle;
        private System.Windows.Forms.ToolStripMenuItem _tsmAlignDown;
        private System.Windows.Forms.ToolStripMenuItem _tsmPrint;
        private System.Windows.Forms.ToolStripMenuItem _tsmPrintACard;
        private System.Windows.Forms.ToolStripMenuItem _tsmDisplay;
        private System.Windows.Forms.ToolStripMenuItem _tsmAlignEqualGap;
        private System.Windows.Forms.ToolStripMenuItem _tsmAlignNoGap;
        private System.Windows.Forms.ToolStripMenuItem _tsmAlignFontInterval;
        private System.Windows.Forms.ToolStripMenuItem _tsmGroup;
        private System.Windows.Forms.ToolStripMenuItem _tsmDissolve;
        private System.Windows.Forms.ToolStripSeparator _tsmsplit9;
        private System.Windows.Forms.ToolStripMenuItem _tsmPrintASheet;
        private System.Windows.Forms.ToolStripMenuItem _tsmPrintSheets;
        private System.Windows.Forms.ToolStripMenuItem _tsmSheetLayoutSave;
        private System.Windows.Forms.ToolStripMenuItem _tsmSheetLayoutOpen;
        private System.Windows.Forms.ToolStripSeparator _tsmsplit10;
        private System.Windows.Forms.ToolStripSeparator _tsmsplit11;
        private System.Windows.Forms.ToolStripMenuItem _tsmUndo;
        private System.Windows.Forms.ToolStripSeparator _tsmsplit12;
        private System.Windows.Forms.ToolStripSeparator _tsmsplit13;
        private System.Windows.Forms.ToolStripMenuItem _tsmHelp;
        private System.Windows.Forms.ToolStripMenuItem _tsmAbout;
        private System.Windows.Forms.ContextMenuStrip _cmsMain;
        private System.Windows.Forms.ToolStripComboBox _tscMagnify;
        private System.Windows.Forms.ToolStripComboBox _tscStride;
    }
}
