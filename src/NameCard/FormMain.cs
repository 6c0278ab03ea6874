/*
 * Runs a business-card editor window. Menu and context-menu commands go to an Editor held in
 * _card, which draws the card and returns a selection status that decides which commands are
 * enabled. Mouse positions are converted from screen pixels to card millimetres using the screen
 * DPI, the menu-strip height and the zoom factor, and painting applies the inverse transform. Card
 * files are opened through a dialog or by dropping a file, and DisposeCard asks about unsaved
 * work. Each print command attaches a PrintPage handler that removes itself after its page, and
 * sheet layouts are saved and loaded with BinaryFormatter.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Printing;
using NameCard.Properties;

namespace NameCard
{
    partial class FormMain : Form
    {
        /* from winuser.h */
        const int WM_KEYDOWN = 0x0100;
        const int WM_KEYUP = 0x0101;
        const int WM_CHAR = 0x0102;
        const int WM_SYSKEYDOWN = 0x0104;
        const int WM_SYSKEYUP = 0x0105;
        /// <summary>
        /// Bit 30 of a key message's lParam is set when the key was already down before this
        /// message, so it tells an auto-repeat apart from a fresh press.
        /// </summary>
        const int KEY_REPEAT = 0x40000000;

        /// <summary>
        /// Millimetres per inch, used with the DPI to turn pixels into millimetres: at 96 DPI one
        /// pixel is 25.4/96, about 0.265 mm.
        /// </summary>
        const float MM_INCH = 25.4f;
        /// <summary>
        /// Millimetres per hundredth of an inch, which is the unit of PageSettings hard margins; a
        /// hard margin of 25 becomes 6.35 mm.
        /// </summary>
        const float MM_INCH100TH = 0.254f;

        /// <summary>
        /// Pixel position of the last right-click, used to place newly inserted text or images
        /// there; -1 means there is no stored position, and a left click resets it to -1.
        /// </summary>
        int _lastxp = -1;
        int _lastyp = -1;

        /// <summary>
        /// Holds the last folders used for card and layout files; it is saved when the form closes.
        /// </summary>
        Settings _setting = new Settings();
        /// <summary>
        /// The current sheet layout (paper, margins in millimetres, an M by N grid and its
        /// intervals); opening a layout file replaces the whole object.
        /// </summary>
        SheetLayout _sheetlayout = new SheetLayout();

        /// <summary>
        /// Screen DPI, read once in the constructor; Xmm, Ymm and painting all depend on it.
        /// </summary>
        float _dpix;
        float _dpiy;
        /// <summary>
        /// Zoom factor, set only by the magnify combo's SelectedIndexChanged handler; the
        /// constructor's default selection raises that event, so the value is 1.0 before the first
        /// paint.
        /// </summary>
        float _scale;
        /// <summary>
        /// True while the key being handled is an auto-repeat; it is passed to Editor.Move.
        /// </summary>
        bool _keyrepeat;

        /// <summary>
        /// Context-menu items keyed by their text, built once in the constructor and added to
        /// _cmsMain each time it opens; Dictionary.Add throws if two registered items share a text.
        /// </summary>
        Dictionary<string, ToolStripItem> _contextmenus = new Dictionary<string, ToolStripItem>();

        /// <summary>
        /// The card being edited, or null before New or Open and after a failed open.
        /// </summary>
        Editor _card;

        /// <summary>
        /// Pairs each move stride in millimetres with the label shown in the stride combo; labels
        /// and values share an index, so a selected label maps back to its number.
        /// </summary>
        class MoveStrides
        {
            const int DEFAULT_INDEX = 1;
            static float[] _strides;
            static string[] _strings;
            static MoveStrides()
            {
                _strides = new float[] { 0.1f, 0.5f, 1.0f};
                _strings = new string[_strides.Length];
                for (int i = 0; i < _strides.Length; i++ )
                {
                    // The custom format puts literal text around a one-decimal number, so 0.5
                    // gives a label ending in 0.5mm; GetStride matches these exact strings.
                    _strings[i] = _strides[i].ToString("移動量0.0mm");
                }
            }

            /// <summary>
            /// Yields the labels in array order, which is the order in which the constructor fills
            /// the combo.
            /// </summary>
            public static IEnumerable<string> Strings
            {
                get
                {
                    foreach (string s in _strings)
                    {
                        yield return s;
                    }
                }
            }
            /// <summary>
            /// Reverse lookup by exact string match; a label not produced here, null included,
            /// gives index -1 and throws.
            /// </summary>
            public static float GetStride(string s)
            {
                int index = Array.IndexOf(_strings, s);
                if (index < 0)
                {
                    throw new ArgumentNullException("The string is not found in the list.");
                }
                return _strides[index];
            }
            /// <summary>
            /// DEFAULT_INDEX 1 selects the 0.5 mm stride and its label.
            /// </summary>
            public static float DefaultStride { get { return _strides[DEFAULT_INDEX]; } }
            public static string DefaultString { get { return _strings[DEFAULT_INDEX]; } }
        }
        /// <summary>
        /// Same pattern as MoveStrides, for zoom factors shown in the magnify combo.
        /// </summary>
        class MagnifyingFactors
        {
            const int DEFAULT_INDEX = 1;
            static float[] _factors;
            static string[] _strings;
            static MagnifyingFactors()
            {
                _factors = new float[] { 0.75f, 1.0f, 1.5f, 2.0f };
                _strings = new string[_factors.Length];
                for (int i = 0; i < _factors.Length; i++ )
                {
                    // The percent specifier multiplies by 100, so 0.75 shows as 75% and 1.5 as
                    // 150% inside the label.
                    _strings[i] = _factors[i].ToString("倍率#0%");
                }
            }

            public static IEnumerable<string> Strings
            {
                get
                {
                    foreach (string s in _strings)
                    {
                        yield return s;
                    }
                }
            }
            /// <summary>
            /// Reverse lookup by exact label, the same as GetStride; the magnify handler depends on
            /// it.
            /// </summary>
            public static float GetFactor(string s)
            {
                int index = Array.IndexOf(_strings, s);
                if (index < 0)
                {
                    throw new ArgumentNullException("The string is not found in the list.");
                }
                return _factors[index];
            }
            /// <summary>
            /// Index 1 is the factor 1.0, so the window opens at actual size.
            /// </summary>
            public static float DefaultFactor { get { return _factors[DEFAULT_INDEX]; } }
            public static string DefaultString { get { return _strings[DEFAULT_INDEX]; } }
        }
        public FormMain()
        {
            InitializeComponent();

            // When no card folder has been stored yet, Upgrade is called on the settings before
            // anything reads them.
            if (_setting.NameCardFilePath.Length == 0)
            {
                _setting.Upgrade();
            }

            // Reads the DPI from a temporary Graphics that is disposed at once; the
            // pixel-to-millimetre conversions use these values.
            using (Graphics g = this.CreateGraphics())
            {
                _dpix = g.DpiX;
                _dpiy = g.DpiY;

            }
            foreach (string s in MagnifyingFactors.Strings)
            {
                _tscMagnify.Items.Add(s);
            }
            // Selecting the default raises SelectedIndexChanged, which sets _scale, so this has to
            // run after InitializeComponent has wired that handler.
            _tscMagnify.SelectedItem = MagnifyingFactors.DefaultString;

            foreach (string s in MoveStrides.Strings)
            {
                _tscStride.Items.Add(s);
            }
            // The stride combo has no handler; move commands read its current label each time they
            // run.
            _tscStride.SelectedItem = MoveStrides.DefaultString;

            // The context-menu copies take the main items' texts and click handlers; handlers
            // shared by several items tell them apart by Text, so a copy acts like the menu item
            // it mirrors.
            AddToContextMenus(_tsmEditCard.Text, null, _tsmEditCard_Click);
            AddToContextMenus(_tsmSelectAll.Text, null, _tsmSelectAll_Click);
            AddToContextMenus(_tsmInsertCharacters.Text, null, _tsmInsertCharacters_Click);
            AddToContextMenus(_tsmEditCharacters.Text, null, _tsmEditCharacters_Click);
            AddToContextMenus(_tsmInsertImage.Text, null, _tsmInsertImage_Click);
            AddToContextMenus(_tsmEditImage.Text, null, _tsmEditImage_Click);
            AddToContextMenus(_tsmAlignLeft.Text, null, _tsmAlign_Click);
            AddToContextMenus(_tsmAlignCenter.Text, null, _tsmAlign_Click);
            AddToContextMenus(_tsmAlignRight.Text, null, _tsmAlign_Click);
            AddToContextMenus(_tsmAlignUp.Text, null, _tsmAlign_Click);
            AddToContextMenus(_tsmAlignMiddle.Text, null, _tsmAlign_Click);
            AddToContextMenus(_tsmAlignDown.Text, null, _tsmAlign_Click);
            AddToContextMenus(_tsmAlignEqualGap.Text, null, _tsmAlign_Click);
            AddToContextMenus(_tsmAlignNoGap.Text, null, _tsmAlign_Click);
            AddToContextMenus(_tsmAlignFontInterval.Text, null, _tsmAlign_Click);
            AddToContextMenus(_tsmGroup.Text, null, _tsmGroup_Click);
            AddToContextMenus(_tsmDissolve.Text, null, _tsmGroup_Click);
            AddToContextMenus(_tsmDelete.Text, null, _tsmDelete_Click);

            // Starts with only the file commands usable, because no card exists yet.
            EnableMenusInitial();
        }
        /// <summary>
        /// Creates a separate item instead of reusing the menu-strip item, so putting it into the
        /// context menu does not take it out of the menu strip; the item is stored under its text.
        /// </summary>
        void AddToContextMenus(string text, Image img, EventHandler onclick)
        {
            ToolStripMenuItem it = new ToolStripMenuItem(text, img, onclick);
            _contextmenus.Add(it.Text, it);
        }
        /// <summary>
        /// Runs before shortcut keys are dispatched to menu items, so the repeat flag is already
        /// current when a move shortcut such as Ctrl+Left fires.
        /// </summary>
        public override bool PreProcessMessage(ref Message msg)
        {
            if (msg.Msg == WM_KEYDOWN)
            {
                _keyrepeat = ((int)msg.LParam & KEY_REPEAT) != 0;
            }
            else if (msg.Msg == WM_KEYUP)
            {
                // Clearing on key-up makes the next press count as a fresh one.
                _keyrepeat = false;
            }
            return base.PreProcessMessage(ref msg);
        }
        /// <summary>
        /// Accepts a drop only for exactly one dropped item that is not a directory and whose name
        /// ends in .nmc; otherwise the effect stays None, and no drop is delivered.
        /// </summary>
        protected override void OnDragOver(DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                return;
            }
            String[] files = (String[])e.Data.GetData(DataFormats.FileDrop);
            if (files.Length > 1)
            {
                return;
            }
            FileInfo file = new FileInfo(files[0]);
            if ((file.Attributes & FileAttributes.Directory) > 0)
            {
                return;
            }
            // ToLower makes the extension check ignore letter case, so NAME.NMC is accepted too.
            if (!files[0].ToLower().EndsWith(".nmc"))
            {
                return;
            }
            e.Effect = DragDropEffects.Link;
        }
        /// <summary>
        /// Relies on OnDragOver having allowed only a single .nmc file, and asks about unsaved work
        /// before opening it.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (!DisposeCard())
            {
                return;
            }
            FileOpen(files[0]);
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (_card == null)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                // A left click discards any stored right-click position, so later inserts fall
                // back to the card origin.
                _lastxp = _lastyp = -1;
                // Converts the click to card millimetres and passes whether Control alone is held;
                // Control together with another modifier counts as not held.
                _card.Hit(new PointF(Xmm(e.X), Ymm(e.Y)), Control.ModifierKeys == Keys.Control);
                // The menus follow whatever selection the hit produced.
                EnableEditMenus(_card.SelectionStatus);
            }
            else if (e.Button == MouseButtons.Right)
            {
                // Stores the pixel position for an insert command the context menu may start; it
                // is converted to millimetres only when used, with the zoom in effect at that
                // moment.
                _lastxp = e.X;
                _lastyp = e.Y;
                _cmsMain.Show(this.PointToScreen(e.Location));
            }
        }
        /// <summary>
        /// Turns a client y pixel into card millimetres: subtract the menu-strip height, divide by
        /// DPI to get inches, multiply by 25.4, then undo the zoom. Example: y 122 with a 26-pixel
        /// menu at 96 DPI and zoom 1 gives 96/96*25.4 = 25.4 mm; at zoom 2 it gives 12.7 mm.
        /// </summary>
        float Ymm(float ypx)
        {
            return (ypx - _msMain.Height)/ _dpiy * MM_INCH / _scale;
        }
        /// <summary>
        /// The same conversion for x, with no offset: 192 pixels at 96 DPI and zoom 1.5 give
        /// 2*25.4/1.5, about 33.9 mm.
        /// </summary>
        float Xmm(float xpx)
        {
            return xpx / _dpix * MM_INCH / _scale;
        }
        /// <summary>
        /// Nothing is drawn until a card exists.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_card == null)
            {
                return;
            }
            PaintCard(e.Graphics);
        }
        /// <summary>
        /// Sets up the inverse of Xmm and Ymm: millimetre page units, the zoom, then a downward
        /// shift of -Ymm(0). TranslateTransform is prepended after the scale, so the shift is in
        /// zoomed units; menuHeight/dpi*25.4/scale times scale equals the menu height, which keeps
        /// card y 0 just below the menu strip at every zoom.
        /// </summary>
        void PaintCard(Graphics g)
        {
            g.PageUnit = GraphicsUnit.Millimeter;
            g.ScaleTransform(_scale, _scale);
            g.TranslateTransform(0, -Ymm(0));

            _card.BeDrawnOn(g);
        }
        /// <summary>
        /// Settings are saved before the unsaved-work prompt, so they are written even when the
        /// user then cancels the close.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            _setting.Save();

            if (!DisposeCard())
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Builds the context menu for the current selection. With nothing selected it offers card
        /// appearance, insert text and insert image, and adds Select All at the top when the status
        /// is None rather than NoItemFirstOfAll. With a selection it offers the six alignments and
        /// Delete, puts an edit or ungroup command first for a single text, image or group, and
        /// adds the gap alignments and Group for any other selection.
        /// </summary>
        private void _cmsMain_Opening(object sender, CancelEventArgs e)
        {
            if (_card.SelectionStatus == GISelectionStatus.NoItemFirstOfAll || _card.SelectionStatus == GISelectionStatus.None)
            {
                _cmsMain.Items.Add(_contextmenus[_tsmEditCard.Text]);
                _cmsMain.Items.Add(_contextmenus[_tsmInsertCharacters.Text]);
                _cmsMain.Items.Add(_contextmenus[_tsmInsertImage.Text]);
                if (_card.SelectionStatus == GISelectionStatus.None)
                {
                    _cmsMain.Items.Insert(0, _contextmenus[_tsmSelectAll.Text]);
                }
            }
            else
            {
                _cmsMain.Items.Add(_contextmenus[_tsmAlignLeft.Text]);
                _cmsMain.Items.Add(_contextmenus[_tsmAlignCenter.Text]);
                _cmsMain.Items.Add(_contextmenus[_tsmAlignRight.Text]);
                _cmsMain.Items.Add(_contextmenus[_tsmAlignUp.Text]);
                _cmsMain.Items.Add(_contextmenus[_tsmAlignMiddle.Text]);
                _cmsMain.Items.Add(_contextmenus[_tsmAlignDown.Text]);
                if (_card.SelectionStatus == GISelectionStatus.OneSetOfCharacters)
                {
                    _cmsMain.Items.Insert(0, _contextmenus[_tsmEditCharacters.Text]);
                }
                else if (_card.SelectionStatus == GISelectionStatus.OneBitmapImage)
                {
                    _cmsMain.Items.Insert(0, _contextmenus[_tsmEditImage.Text]);
                }
                else if (_card.SelectionStatus == GISelectionStatus.OneGroupedItem)
                {
                    _cmsMain.Items.Insert(0, _contextmenus[_tsmDissolve.Text]);
                }
                else
                {
                    _cmsMain.Items.Add(_contextmenus[_tsmAlignEqualGap.Text]);
                    _cmsMain.Items.Add(_contextmenus[_tsmAlignNoGap.Text]);
                    _cmsMain.Items.Add(_contextmenus[_tsmAlignFontInterval.Text]);
                    _cmsMain.Items.Add(_contextmenus[_tsmGroup.Text]);
                }
                _cmsMain.Items.Add(_contextmenus[_tsmDelete.Text]);
            }
            // The items added here are removed again in the Closed handler.
            e.Cancel = false;
        }
        /// <summary>
        /// Clearing on close means the next opening builds its list from an empty menu.
        /// </summary>
        private void _cmsMain_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            _cmsMain.Items.Clear();
        }
        /// <summary>
        /// Replaces the card only after any unsaved work has been confirmed as discarded.
        /// </summary>
        private void _tsmNew_Click(object sender, EventArgs e)
        {
            if (!DisposeCard())
            {
                return;
            }
            _card = new Editor(this);
            EnableMenusOnLoad();
        }
        /// <summary>
        /// The dialog starts in the last card folder, or in the user's documents folder when none
        /// is stored; the unsaved-work prompt comes only after a file is chosen, so cancelling the
        /// dialog leaves the current card as it is.
        /// </summary>
        private void _tsmOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.InitialDirectory = (_setting.NameCardFilePath.Length == 0) ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) : _setting.NameCardFilePath;
                dlg.Filter = Editor.FileFilter;
                dlg.CheckPathExists = true;
                dlg.CheckFileExists = true;
                dlg.RestoreDirectory = true;
                if (DialogResult.Cancel == dlg.ShowDialog())
                {
                    return;
                }
                if (!DisposeCard())
                {
                    return;
                }
                FileOpen(dlg.FileName);
            }
        }
        /// <summary>
        /// Loads a card in stages: build it from the file, draw it once on a temporary Graphics to
        /// prove the data renders, then record its folder. A read error, a SerializationException,
        /// or an ArgumentException from drawing each ends in TerminateFileOpening and a message,
        /// leaving no card loaded.
        /// </summary>
        void FileOpen(string filename)
        {
            try
            {
                _card = new Editor(this, new FileInfo(filename));
            }
            catch (IOException ex)
            {
                TerminateFileOpening();
                MessageBox.Show("ファイルの読み取りに失敗しました。\r\n\r\n" + ex.Message, "IOException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (SerializationException ex)
            {
                TerminateFileOpening();
                MessageBox.Show("名刺データではありません。\r\n\r\n" + ex.Message, "SerializationException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                using (Graphics g = this.CreateGraphics())
                {
                    // A trial paint; if the data cannot be drawn, the card is dropped here instead
                    // of failing in every later OnPaint.
                    PaintCard(g);
                }
            }
            catch (ArgumentException ex)
            {
                TerminateFileOpening();
                MessageBox.Show("読み取ったデータで描画できません。\r\n\r\n" + ex.Message, "ArgumentException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only a fully loaded card updates the remembered folder.
            _setting.NameCardFilePath = _card.File.Directory.FullName;
            EnableMenusOnLoad();
        }

        /// <summary>
        /// Drops the card, repaints the now empty window and puts the menus back into their no-card
        /// state.
        /// </summary>
        private void TerminateFileOpening()
        {
            _card = null;
            this.Invalidate();
            EnableMenusInitial();
        }

        /// <summary>
        /// A card that was never saved has no File, so Save falls through to Save As; if
        /// overwriting fails, only a message is shown and the card stays as it is in memory.
        /// </summary>
        private void _tsmSave_Click(object sender, EventArgs e)
        {
            if (_card == null)
            {
                return;
            }
            if (_card.File != null)
            {
                try
                {
                    _card.Save();
                }
                catch (IOException ex)
                {
                    MessageBox.Show("ファイルの上書きができません。\r\n\r\n" + ex.Message, "IOException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                SaveAs();
            }
        }
        private void _tsmSaveAs_Click(object sender, EventArgs e)
        {
            if (_card == null)
            {
                return;
            }
            SaveAs();
        }
        /// <summary>
        /// Prefills the dialog with the current file name and asks before replacing an existing
        /// file; the remembered folder is updated only after a successful save, because a failure
        /// returns early.
        /// </summary>
        private void SaveAs()
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                if (_card.File != null)
                {
                    dlg.FileName = _card.File.Name;
                }
                dlg.Filter = Editor.FileFilter;
                dlg.OverwritePrompt = true;
                dlg.CreatePrompt = false;
                dlg.AddExtension = true;
                dlg.RestoreDirectory = true;
                if (DialogResult.Cancel == dlg.ShowDialog())
                {
                    return;
                }
                try
                {
                    _card.SaveAs(new FileInfo(dlg.FileName));
                }
                catch (IOException ex)
                {
                    MessageBox.Show("ファイルに保存できません。\r\n\r\n" + ex.Message, "IOException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            _setting.NameCardFilePath = _card.File.Directory.FullName;
        }
        private void _tsmQuit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Button2 is Cancel, so pressing Enter on this warning keeps the work.
        /// </summary>
        DialogResult MessageBoxConfirmDispose()
        {
            return MessageBox.Show("作業中のデータがあります。破棄しますか？", "データ喪失注意", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
        }
        // asks before unsaved work is discarded; false when the user keeps it
        bool DisposeCard()
        {
            if (_card != null)
            {
                // An enabled Undo item stands for unsaved changes; when there is nothing to undo,
                // the card is disposed without asking.
                if (_tsmUndo.Enabled && DialogResult.Cancel == MessageBoxConfirmDispose())
                {
                    return false;
                }
                // _card still refers to the disposed editor after this; the callers here replace
                // it right away, set it to null on a failed open, or are closing the form.
                _card.Dispose();
            }
            return true;
        }
        /// <summary>
        /// The no-card state: only file commands work; Save, Save As, Undo and the Edit, Layout and
        /// Print menus are off, and the selection items are reset through EnableEditMenus with
        /// NoItemFirstOfAll.
        /// </summary>
        private void EnableMenusInitial()
        {
            _tsmFile.Enabled = true;
            _tsmNew.Enabled = true;
            _tsmOpen.Enabled = true;
            _tsmSave.Enabled = false;
            _tsmSaveAs.Enabled = false;
            _tsmQuit.Enabled = true;

            _tsmEdit.Enabled = false;
            _tsmUndo.Enabled = false;
            _tsmEditCard.Enabled = false;
            _tsmInsertCharacters.Enabled = false;
            _tsmInsertImage.Enabled = false;

            _tsmLayout.Enabled = false;
            _tscStride.Enabled = false;

            _tsmPrint.Enabled = false;

            EnableEditMenus(GISelectionStatus.NoItemFirstOfAll);
        }
        /// <summary>
        /// The state after a card is created or opened: card-level commands are on, Undo starts off
        /// because there is nothing to undo yet, and selection-dependent items follow the card's
        /// status.
        /// </summary>
        private void EnableMenusOnLoad()
        {
            _tsmSave.Enabled = true;
            _tsmSaveAs.Enabled = true;

            _tsmEdit.Enabled = true;
            _tsmUndo.Enabled = false;
            _tsmEditCard.Enabled = true;
            _tsmInsertCharacters.Enabled = true;
            _tsmInsertImage.Enabled = true;

            _tsmLayout.Enabled = true;
            _tscStride.Enabled = true;

            _tsmPrint.Enabled = true;

            EnableEditMenus(_card.SelectionStatus);
        }
        /// <summary>
        /// First turns every selection-dependent item off, then enables them in steps as the status
        /// allows. NoItemFirstOfAll enables none; None adds Select All; any selection adds Delete
        /// and the four moves. MultipleItems then adds all alignments and Group, and a single item
        /// gets copy-paste, the six basic alignments and one edit command.
        /// </summary>
        private void EnableEditMenus(GISelectionStatus selstat)
        {
            _tsmDelete.Enabled = false;
            _tsmEditCharacters.Enabled = false;
            _tsmEditImage.Enabled = false;
            _tsmCopyPaste.Enabled = false;
            _tsmSelectAll.Enabled = false;
            _tsmGroup.Enabled = false;
            _tsmDissolve.Enabled = false;
            _tsmMoveRight.Enabled = false;
            _tsmMoveLeft.Enabled = false;
            _tsmMoveUp.Enabled = false;
            _tsmMoveDown.Enabled = false;
            _tsmAlignLeft.Enabled = false;
            _tsmAlignRight.Enabled = false;
            _tsmAlignCenter.Enabled = false;
            _tsmAlignUp.Enabled = false;
            _tsmAlignMiddle.Enabled = false;
            _tsmAlignCenter.Enabled = false;
            _tsmAlignDown.Enabled = false;
            _tsmAlignEqualGap.Enabled = false;
            _tsmAlignNoGap.Enabled = false;
            _tsmAlignFontInterval.Enabled = false;

            if (selstat == GISelectionStatus.NoItemFirstOfAll)
            {
                return;
            }
            _tsmSelectAll.Enabled = true;

            if (selstat == GISelectionStatus.None)
            {
                return;
            }
            _tsmDelete.Enabled = true;
            _tsmMoveRight.Enabled = true;
            _tsmMoveLeft.Enabled = true;
            _tsmMoveUp.Enabled = true;
            _tsmMoveDown.Enabled = true;

            if (selstat == GISelectionStatus.MultipleItems)
            {
                _tsmAlignLeft.Enabled = true;
                _tsmAlignRight.Enabled = true;
                _tsmAlignCenter.Enabled = true;
                _tsmAlignUp.Enabled = true;
                _tsmAlignMiddle.Enabled = true;
                _tsmAlignDown.Enabled = true;
                _tsmAlignEqualGap.Enabled = true;
                _tsmAlignNoGap.Enabled = true;
                _tsmAlignFontInterval.Enabled = true;
                _tsmGroup.Enabled = true;
                return;
            }

            _tsmCopyPaste.Enabled = true;
            _tsmAlignLeft.Enabled = true;
            _tsmAlignRight.Enabled = true;
            _tsmAlignCenter.Enabled = true;
            _tsmAlignUp.Enabled = true;
            _tsmAlignMiddle.Enabled = true;
            _tsmAlignDown.Enabled = true;
            if (selstat == GISelectionStatus.OneBitmapImage)
            {
                _tsmEditImage.Enabled = true;
            }
            else if (selstat == GISelectionStatus.OneSetOfCharacters)
            {
                _tsmEditCharacters.Enabled = true;
            }
            else
            {
                _tsmDissolve.Enabled = true;
            }
        }
        /// <summary>
        /// Public, unlike the other menu helpers; DisposeCard reads Undo's enabled state, so this
        /// value also decides whether replacing the card or closing the window asks for
        /// confirmation.
        /// </summary>
        public void EnableUndo()
        {
            _tsmUndo.Enabled = _card.UndoListCount != 0;
        }

        /// <summary>
        /// Undoing can change the selection, so the menus are refreshed from the card afterwards.
        /// </summary>
        private void _tsmUndo_Click(object sender, EventArgs e)
        {
            _card.PopFromUndoList();
            EnableEditMenus(_card.SelectionStatus);
        }

        /// <summary>
        /// Copies size, colour and custom colours into the dialog, and copies them back only when
        /// it is not cancelled, so a cancelled edit changes nothing.
        /// </summary>
        private void _tsmEditCard_Click(object sender, EventArgs e)
        {
            using (FormEditCard dlg = new FormEditCard())
            {
                dlg.Sizemm = _card.Sizemm;
                dlg.Color = _card.Color;
                dlg.CustomColors = _card.CustomColors;
                if (dlg.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                _card.Sizemm = dlg.Sizemm;
                _card.Color = dlg.Color;
                _card.CustomColors = dlg.CustomColors;
            }
        }

        /// <summary>
        /// Editor commands that change the selection return the new status, which goes straight
        /// into EnableEditMenus.
        /// </summary>
        private void _tsmSelectAll_Click(object sender, EventArgs e)
        {
            EnableEditMenus(_card.SelectAll());
        }

        private void _tsmCopyPaste_Click(object sender, EventArgs e)
        {
            EnableEditMenus(_card.CopyPaste());
        }

        /// <summary>
        /// Opens the dialog with a default font and placeholder text, placed at the last
        /// right-click position in millimetres, or at the card origin when no right-click position
        /// is stored.
        /// </summary>
        private void _tsmInsertCharacters_Click(object sender, EventArgs e)
        {
            using (FormEditChars dlg = new FormEditChars())
            {
                dlg.CharsFont = new FontInfo("ＭＳ 明朝", 9f, FontStyle.Regular, Color.Black);
                dlg.CharsText = "新規文字";
                dlg.CharsPosition = _lastxp < 0 ? new PointF(0f, 0f) : new PointF(Xmm(_lastxp), Ymm(_lastyp));
                dlg.CustomColors = _card.CustomColors;
                if (dlg.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                EnableEditMenus(_card.InsertCharacters(dlg.CharsText, dlg.CharsFont, dlg.CharsPosition));
                // Custom colours chosen in the dialog are stored on the card, and the later colour
                // dialogs here are given them again.
                _card.CustomColors = dlg.CustomColors;
            }
        }

        /// <summary>
        /// Reads the selected text, font and position, lets the dialog change them and writes all
        /// three back; custom colours are copied back as on insert.
        /// </summary>
        private void _tsmEditCharacters_Click(object sender, EventArgs e)
        {
            string text;
            FontInfo font;
            PointF position;
            _card.GetSelectedCharacters(out text, out font, out position);
            using (FormEditChars dlg = new FormEditChars())
            {
                dlg.CharsText = text;
                dlg.CharsFont = font;
                dlg.CharsPosition = position;
                dlg.CustomColors = _card.CustomColors;
                if (dlg.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                _card.EditCharacters(dlg.CharsText, dlg.CharsFont, dlg.CharsPosition);
                _card.CustomColors = dlg.CustomColors;
            }
        }

        /// <summary>
        /// A new image starts with a zero size in the dialog; the editor receives the image, size
        /// and position that the dialog returns.
        /// </summary>
        private void _tsmInsertImage_Click(object sender, EventArgs e)
        {
            using (FormEditImage dlg = new FormEditImage())
            {
                dlg.ImagePosition = _lastxp < 0 ? new PointF(0f, 0f) : new PointF(Xmm(_lastxp), Ymm(_lastyp));
                dlg.ImageSize = new SizeF(0f, 0f);
                if (dlg.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                EnableEditMenus(_card.InsertImage(dlg.Image, dlg.ImageSize, dlg.ImagePosition));
            }
        }

        /// <summary>
        /// The bitmap from GetSelectedImage is disposed here after the dialog, whatever the result;
        /// only the size and position are written back, not the image.
        /// </summary>
        private void _tsmEditImage_Click(object sender, EventArgs e)
        {
            Bitmap orgPic;
            SizeF size;
            PointF pos;
            _card.GetSelectedImage(out orgPic, out size, out pos);
            using (FormEditImage dlg = new FormEditImage())
            {
                dlg.Image = orgPic;
                dlg.ImageSize = size;
                dlg.ImagePosition = pos;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    _card.EditImage(dlg.ImageSize, dlg.ImagePosition);
                }
            }
            orgPic.Dispose();
        }
        /// <summary>
        /// Shared by Group and Ungroup, in both the menu and the context menu; comparing Text
        /// instead of the sender object makes the context-menu copies dispatch the same way.
        /// </summary>
        private void _tsmGroup_Click(object sender, EventArgs e)
        {
            string sendertext = ((ToolStripMenuItem)sender).Text;
            EnableEditMenus((_tsmGroup.Text == sendertext) ? _card.Group() : _card.Dissolve());
        }
        private void _tsmDelete_Click(object sender, EventArgs e)
        {
            EnableEditMenus(_card.Remove());
        }

        /// <summary>
        /// Reads the stride label on each call, so a new combo choice applies to the next move, and
        /// passes the repeat flag from PreProcessMessage along. Update then paints the pending
        /// invalidated areas at once instead of after later key messages.
        /// </summary>
        private void _tsmMove_Click(object sender, EventArgs e)
        {
            float stride = MoveStrides.GetStride((string)_tscStride.SelectedItem);
            if (sender == _tsmMoveLeft)
            {
                _card.Move(Editor.Direction.Left, stride, _keyrepeat);
            }
            else if (sender == _tsmMoveRight)
            {
                _card.Move(Editor.Direction.Right, stride, _keyrepeat);
            }
            else if (sender == _tsmMoveUp)
            {
                _card.Move(Editor.Direction.Up, stride, _keyrepeat);
            }
            else if (sender == _tsmMoveDown)
            {
                _card.Move(Editor.Direction.Down, stride, _keyrepeat);
            }
            this.Update();
        }

        /// <summary>
        /// Matched by Text for the same reason as Group, since the context-menu copies are
        /// different objects with the same labels; the first six map to a Direction and the last
        /// three call their own methods.
        /// </summary>
        private void _tsmAlign_Click(object sender, EventArgs e)
        {
            string sendertext = ((ToolStripMenuItem)sender).Text;
            if (_tsmAlignLeft.Text == sendertext)
            {
                _card.Align(Editor.Direction.Left);
            }
            else if (_tsmAlignCenter.Text == sendertext)
            {
                _card.Align(Editor.Direction.Center);
            }
            else if (_tsmAlignRight.Text == sendertext)
            {
                _card.Align(Editor.Direction.Right);
            }
            else if (_tsmAlignUp.Text == sendertext)
            {
                _card.Align(Editor.Direction.Up);
            }
            else if (_tsmAlignMiddle.Text == sendertext)
            {
                _card.Align(Editor.Direction.Middle);
            }
            else if (_tsmAlignDown.Text == sendertext)
            {
                _card.Align(Editor.Direction.Down);
            }
            else if (_tsmAlignEqualGap.Text == sendertext)
            {
                _card.AlignEqualGap();
            }
            else if (_tsmAlignNoGap.Text == sendertext)
            {
                _card.AlignNoGap();
            }
            else if (_tsmAlignFontInterval.Text == sendertext)
            {
                _card.AlignFontInterval();
            }
        }

        /// <summary>
        /// Invalidates the whole form because every drawn position changes with the zoom; later
        /// clicks are converted with the new factor too.
        /// </summary>
        private void _tscMagnify_SelectedIndexChanged(object sender, EventArgs e)
        {
            _scale = MagnifyingFactors.GetFactor((string)_tscMagnify.SelectedItem);
            this.Invalidate();
        }

        /// <summary>
        /// The handler is attached only after the print dialog is accepted and removes itself after
        /// its page, so repeated print commands do not stack handlers on the shared PrintDocument.
        /// </summary>
        private void _tsmPrintACard_Click(object sender, EventArgs e)
        {
            if (_card == null)
            {
                return;
            }
            using (PrintDialog dlg = new PrintDialog())
            {
                dlg.UseEXDialog = true;
                dlg.Document = _prtDocument;
                if (DialogResult.Cancel == dlg.ShowDialog())
                {
                    return;
                }
            }
            // With OriginAtMargins false the Graphics origin is the corner of the printer's
            // printable area, so the card lands at the hard margin.
            _prtDocument.OriginAtMargins = false;
            _prtDocument.PrintPage += _prtDocument_PrintACard;
            _prtDocument.Print();
        }

        /// <summary>
        /// Draws one card in millimetres with a frame and ends the job after this page.
        /// </summary>
        private void _prtDocument_PrintACard(object sender, PrintPageEventArgs e)
        {
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            PrintACardWithAFrame(e);
            e.HasMorePages = false;
            _prtDocument.PrintPage -= _prtDocument_PrintACard;
        }

        /// <summary>
        /// Lets the user edit the layout first; values go into the dialog and come back only when
        /// it is accepted, and cancelling either dialog prints nothing.
        /// </summary>
        private void _tsmPrintASheet_Click(object sender, EventArgs e)
        {
            if (_card == null)
            {
                return;
            }
            using (FormEditSheet dlg = new FormEditSheet())
            {
                dlg.SheetSize = _sheetlayout.Size.Kind;
                dlg.MarginLeft = _sheetlayout.MarginLeftmm;
                dlg.MarginTop = _sheetlayout.MarginTopmm;
                dlg.M = _sheetlayout.M;
                dlg.N = _sheetlayout.N;
                dlg.IntervalH = _sheetlayout.IntervalHmm;
                dlg.IntervalV = _sheetlayout.IntervalVmm;

                if (DialogResult.Cancel == dlg.ShowDialog())
                {
                    return;
                }
                // Setting RawKind on the layout's PaperSize also changes its Kind, which the
                // lookup below compares against the printer's paper list.
                _sheetlayout.Size.RawKind = (int)dlg.SheetSize;
                _sheetlayout.MarginLeftmm = dlg.MarginLeft;
                _sheetlayout.MarginTopmm = dlg.MarginTop;
                _sheetlayout.M = dlg.M;
                _sheetlayout.N = dlg.N;
                _sheetlayout.IntervalHmm = dlg.IntervalH;
                _sheetlayout.IntervalVmm = dlg.IntervalV;
            }
            // Takes the printer's own PaperSize whose kind matches, or whose name equals the
            // kind's enum name; when the printer lists neither, the layout's PaperSize is used as
            // it is.
            _prtDocument.DefaultPageSettings.PaperSize = _prtDocument.PrinterSettings.PaperSizes.Cast<PaperSize>().FirstOrDefault(p => p.Kind == _sheetlayout.Size.Kind || p.PaperName == _sheetlayout.Size.Kind.ToString()) ?? _sheetlayout.Size;
            using (PrintDialog dlg = new PrintDialog())
            {
                dlg.UseEXDialog = true;
                dlg.Document = _prtDocument;
                if (DialogResult.Cancel == dlg.ShowDialog())
                {
                    return;
                }
            }
            _prtDocument.OriginAtMargins = false;
            _prtDocument.PrintPage += _prtDocument_PrintASheet;
            _prtDocument.Print();
        }

        /// <summary>
        /// Prints an M by N grid, with columns stepping by IntervalH and rows by IntervalV, each
        /// card framed in its NegativeColor; a pen width of 0 draws lines one device pixel wide.
        /// </summary>
        private void _prtDocument_PrintASheet(object sender, PrintPageEventArgs e)
        {
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            for (int m = 0; m < _sheetlayout.M; m++)
            {
                for (int n = 0; n < _sheetlayout.N; n++)
                {
                    SetTranslation(m, n, e);
                    _card.BePrintedOn(e.Graphics);
                    using (Pen p = new Pen(_card.NegativeColor, 0f))
                    {
                        e.Graphics.DrawRectangle(p, 0, 0, _card.Sizemm.Width, _card.Sizemm.Height);
                    }
                }
            }
            e.HasMorePages = false;
            _prtDocument.PrintPage -= _prtDocument_PrintASheet;
        }

        /// <summary>
        /// Serializes the whole current layout with BinaryFormatter; FileInfo.Create overwrites an
        /// existing file, then the file and its folder are recorded for the next layout dialogs.
        /// </summary>
        private void _tsmSheetLayoutSave_Click(object sender, EventArgs e)
        {
            FileInfo file;
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                if (_sheetlayout.File != null)
                {
                    dlg.FileName = _sheetlayout.File.Name;
                }
                dlg.Filter = SheetLayout.FileFilter;
                dlg.OverwritePrompt = true;
                dlg.CreatePrompt = false;
                dlg.AddExtension = true;
                if (DialogResult.Cancel == dlg.ShowDialog())
                {
                    return;
                }
                file = new FileInfo(dlg.FileName);
            }
            try
            {
                BinaryFormatter bf = new BinaryFormatter();
                using (FileStream f = file.Create())
                {
                    bf.Serialize(f, _sheetlayout);
                }
            }
            catch (IOException ex)
            {
                MessageBox.Show("ファイルに保存できません。\r\n\r\n" + ex.Message, "IOException", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            _sheetlayout.File = file;
            _setting.SheetLayoutFilePath = file.Directory.FullName;
        }

        /// <summary>
        /// Deserializes a layout with a KnownTypesBinder constructed with SheetLayout, PaperSize
        /// and PaperKind; the current layout is replaced only when deserialization returns, and a
        /// read or format error leaves it unchanged and shows a message.
        /// </summary>
        private void _tsmSheetLayoutOpen_Click(object sender, EventArgs e)
        {
            FileInfo file;
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.InitialDirectory = (_setting.SheetLayoutFilePath.Length == 0) ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) : _setting.SheetLayoutFilePath;
                dlg.Filter = SheetLayout.FileFilter;
                dlg.CheckPathExists = true;
                dlg.CheckFileExists = true;
                dlg.RestoreDirectory = true;
                if (DialogResult.Cancel == dlg.ShowDialog())
                {
                    return;
                }
                file = new FileInfo(dlg.FileName);
            }
            BinaryFormatter bf = new BinaryFormatter();
            bf.Binder = new KnownTypesBinder(typeof(SheetLayout), typeof(PaperSize), typeof(PaperKind));
            try
            {
                using (FileStream f = file.OpenRead())
                {
                    _sheetlayout = (SheetLayout)bf.Deserialize(f);
                }
            }
            catch (IOException ex)
            {
                MessageBox.Show("ファイルの読み取りに失敗しました。\r\n\r\n" + ex.Message, "IOException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (SerializationException ex)
            {
                MessageBox.Show("用紙レイアウトデータではありません。\r\n\r\n" + ex.Message, "SerializationException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            _sheetlayout.File = file;
            _setting.SheetLayoutFilePath = file.Directory.FullName;

            // The menus are then reset for a loaded card, and Undo is set again from the card's
            // undo list.
            EnableMenusOnLoad();
            EnableUndo();
        }

        private void _tsmPrintSheets_Click(object sender, EventArgs e)
        {
            if (_card == null)
            {
                return;
            }
            using (PrintDialog dlg = new PrintDialog())
            {
                dlg.UseEXDialog = true;
                dlg.Document = _prtDocument;
                if (DialogResult.Cancel == dlg.ShowDialog())
                {
                    return;
                }
            }
            _prtDocument.OriginAtMargins = false;
            _prtDocument.PrintPage += _prtDocument_PrintSheets;
            _prtDocument.Print();
        }

        /// <summary>
        /// The same grid as the trial sheet but without frames; removing the handler after the page
        /// leaves the document free for the next print command.
        /// </summary>
        private void _prtDocument_PrintSheets(object sender, PrintPageEventArgs e)
        {
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            for (int m = 0; m < _sheetlayout.M; m++)
            {
                for (int n = 0; n < _sheetlayout.N; n++)
                {
                    SetTranslation(m, n, e);
                    _card.BePrintedOn(e.Graphics);
                }
            }
            _prtDocument.PrintPage -= _prtDocument_PrintSheets;
        }

        /// <summary>
        /// Draws the card at the current origin, then a zero-width frame around its full millimetre
        /// size.
        /// </summary>
        void PrintACardWithAFrame(PrintPageEventArgs e)
        {
            _card.BePrintedOn(e.Graphics);
            using (Pen p = new Pen(_card.NegativeColor, 0f))
            {
                e.Graphics.DrawRectangle(p, 0, 0, _card.Sizemm.Width, _card.Sizemm.Height);
            }
        }
        /// <summary>
        /// Moves the origin to card (i, j); the transform is reset first because TranslateTransform
        /// adds to the existing one. Margins are measured from the paper edge, but the origin is at
        /// the printable area's corner, so the hard margin is converted from hundredths of an inch
        /// and subtracted. Example: column 1, interval 91, margin 10 and hard margin 25 give 91 +
        /// 10 - 6.35 = 94.65 mm.
        /// </summary>
        void SetTranslation(int i, int j, PrintPageEventArgs e)
        {
            e.Graphics.ResetTransform();
            float x = i * _sheetlayout.IntervalHmm + _sheetlayout.MarginLeftmm - e.PageSettings.HardMarginX * MM_INCH100TH;
            float y = j * _sheetlayout.IntervalVmm + _sheetlayout.MarginTopmm - e.PageSettings.HardMarginY * MM_INCH100TH;
            e.Graphics.TranslateTransform(x, y);
        }

        /// <summary>
        /// Shows the assembly version, the executable path and the runtime version; the bit count
        /// comes from the pointer size, so 4 bytes gives 32 and 8 bytes gives 64.
        /// </summary>
        private void _tsmAbout_Click(object sender, EventArgs e)
        {
            string exepath = Application.ExecutablePath;
            Assembly asm = Assembly.GetExecutingAssembly();
            Version ver = asm.GetName().Version;
            string bits = "(" + (IntPtr.Size * 8).ToString() + "bit)";
            string runon = Environment.Version.ToString() + " " + bits;
            string msg = String.Format("名刺エディタ Assembly version : {0}\r\n\r\n問合せ先 : 山田花子\r\ne-mail : support@mail.example\r\nURL : http://www.example/namecardeditor.htm\r\n\r\nExecutable path : \r\n{1}\r\n\r\nRunning on : .Net Framework {2}", ver.ToString(), exepath, runon);
            MessageBox.Show(msg, "名刺エディタについて", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
