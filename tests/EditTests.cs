/*
 * Exercises selection, copy, grouping, deletion, moving, alignment, vertical spacing, undo, the
 * context menu and zoom on the main form. Most tests start from pictures at known mm rectangles,
 * so the expected positions can be worked out by hand from the 91 × 55 mm card. Item order in the
 * card's list is insertion order, and Ui.Pos(f, i) reads item i, so every expected value ties to a
 * specific picture. Menu enabling is checked after each change, because the form recomputes it
 * from the selection status.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NameCard;
using Xunit;

public class EditTests
{
    /// <summary>
    /// Three pictures, each 10 mm wide, with rectangles (0,0)-(10,5), (20,12)-(30,16) and
    /// (40,30)-(50,36). Their tops are 0, 12 and 30, and their heights are 5, 4 and 6.
    /// </summary>
    static FormMain ThreeImages()
    {
        FormMain f = Ui.Main();
        Ui.AddImage(f, 0f, 0f, 10f, 5f);
        Ui.AddImage(f, 20f, 12f, 10f, 4f);
        Ui.AddImage(f, 40f, 30f, 10f, 6f);
        return f;
    }

    /// <summary>
    /// This gives the effect of a Ctrl-click without a mouse event. Hit with true toggles the item
    /// under the point within the selection, and the result is passed to EnableEditMenus so that
    /// the menus follow.
    /// </summary>
    static void CtrlClick(FormMain f, float x, float y)
    {
        Ui.Call(f, "EnableEditMenus", Ui.Card(f).Hit(new PointF(x, y), true));
    }

    static float[] Tops(FormMain f) { return Enumerable.Range(0, 3).Select(i => Ui.Pos(f, i).Y).ToArray(); }

    [Fact]
    public void ClickCtrlClickAndSelectAllSelectAndMenusFollow()
    {
        using (FormMain f = ThreeImages())
        {
            // The point 25, 14 lies inside the second picture only.
            Ui.ClickAt(f, 25f, 14f);
            Assert.Equal(GISelectionStatus.OneBitmapImage, Ui.Card(f).SelectionStatus);
            Assert.True(Ui.Enabled(f, "_tsmEditImage") && Ui.Enabled(f, "_tsmCopyPaste") && Ui.Enabled(f, "_tsmDelete"));
            Assert.False(Ui.Enabled(f, "_tsmGroup") || Ui.Enabled(f, "_tsmEditCharacters") || Ui.Enabled(f, "_tsmAlignEqualGap"));

            // Ctrl-clicking the third picture gives two selected items. Clicking it again removes
            // it, leaving the single picture.
            CtrlClick(f, 45f, 32f);
            Assert.Equal(GISelectionStatus.MultipleItems, Ui.Card(f).SelectionStatus);
            Assert.True(Ui.Enabled(f, "_tsmGroup") && Ui.Enabled(f, "_tsmAlignEqualGap"));
            Assert.False(Ui.Enabled(f, "_tsmCopyPaste") || Ui.Enabled(f, "_tsmEditImage"));
            CtrlClick(f, 45f, 32f);
            Assert.Equal(GISelectionStatus.OneBitmapImage, Ui.Card(f).SelectionStatus);

            // The point 80, 50 is on the card but outside every picture, so the selection is
            // cleared.
            Ui.ClickAt(f, 80f, 50f);
            Assert.Equal(GISelectionStatus.None, Ui.Card(f).SelectionStatus);
            Assert.True(Ui.Enabled(f, "_tsmSelectAll"));
            Assert.False(Ui.Enabled(f, "_tsmDelete") || Ui.Enabled(f, "_tsmMoveLeft"));

            // Select all followed by group leaves one grouped item selected, which enables
            // dissolve.
            Ui.Click(f, "_tsmSelectAll");
            Assert.Equal(GISelectionStatus.MultipleItems, Ui.Card(f).SelectionStatus);
            Ui.Click(f, "_tsmGroup");
            Assert.Equal(GISelectionStatus.OneGroupedItem, Ui.Card(f).SelectionStatus);
            Assert.True(Ui.Enabled(f, "_tsmDissolve"));
        }
    }

    [Fact]
    public void CopyPastePutsSelectedDuplicateAtOrigin()
    {
        using (FormMain f = ThreeImages())
        {
            // The copy is placed at 0, 0 with the same 10 × 4 mm size and becomes the selection.
            // The original stays at 20, 12, which makes 4 items in all.
            Ui.ClickAt(f, 25f, 14f);
            Ui.Click(f, "_tsmCopyPaste");
            Bitmap image;
            SizeF size;
            PointF pos;
            Ui.Card(f).GetSelectedImage(out image, out size, out pos);
            Assert.Equal(new PointF(0f, 0f), pos);
            Assert.Equal(new SizeF(10f, 4f), size);
            Assert.Equal(new PointF(20f, 12f), Ui.Pos(f, 1));
            Assert.Equal(4, Ui.Get<NameCard.NameCard>(Ui.Card(f), "_card").Count);
        }
    }

    [Fact]
    public void GroupMovesAsOneAndDissolveGivesItemsBack()
    {
        using (FormMain f = ThreeImages())
        {
            Ui.Click(f, "_tsmSelectAll");
            Ui.Click(f, "_tsmGroup");
            NameCard.NameCard card = Ui.Get<NameCard.NameCard>(Ui.Card(f), "_card");
            Assert.Equal(1, card.Count);
            GroupedItem g = Assert.IsType<GroupedItem>(card[0]);
            // The group's rectangle is the union of the three pictures: from 0, 0 to 50, 36.
            Assert.Equal(new RectangleF(0f, 0f, 50f, 36f), new RectangleF(g.Positionmm, g.Sizemm));

            // Aligning the group right moves it by 91 − 50 = 41 mm as one unit, so the third
            // picture goes from 40, 30 to 81, 30.
            Ui.Click(f, "_tsmAlignRight");
            Assert.Equal(new PointF(81f, 30f), g[2].Positionmm);

            Ui.Click(f, "_tsmDissolve");
            Assert.Equal(3, card.Count);
            Assert.Equal(GISelectionStatus.MultipleItems, Ui.Card(f).SelectionStatus);
            // After dissolving, all three items stay selected and keep the shift, so the first
            // picture is at 41, 0.
            Assert.Equal(new PointF(41f, 0f), Ui.Pos(f, 0));
        }
    }

    [Fact]
    public void DeleteRemovesSelectedItems()
    {
        using (FormMain f = ThreeImages())
        {
            // The first and third pictures are selected and deleted, leaving the second as item 0
            // with nothing selected.
            Ui.ClickAt(f, 5f, 2f);
            CtrlClick(f, 45f, 32f);
            Ui.Click(f, "_tsmDelete");
            Assert.Equal(new PointF(20f, 12f), Ui.Pos(f, 0));
            Assert.Equal(1, Ui.Get<NameCard.NameCard>(Ui.Card(f), "_card").Count);
            Assert.Equal(GISelectionStatus.None, Ui.Card(f).SelectionStatus);
            Assert.False(Ui.Enabled(f, "_tsmDelete"));
        }
    }

    [Fact]
    public void MoveByEachStrideAndKeyRepeatPushesNoUndo()
    {
        using (FormMain f = Ui.Main())
        {
            Ui.AddImage(f, 10f, 10f, 5f, 5f);
            ToolStripComboBox stride = Ui.Get<ToolStripComboBox>(f, "_tscStride");
            // The default stride must be 0.5 mm. Right by 0.5, up by 0.1, then down and left by
            // 1.0 gives X = 10 + 0.5 − 1 = 9.5 and Y = 10 − 0.1 + 1 = 10.9.
            Ui.Click(f, "_tsmMoveRight");
            stride.SelectedItem = "移動量0.1mm";
            Ui.Click(f, "_tsmMoveUp");
            stride.SelectedItem = "移動量1.0mm";
            Ui.Click(f, "_tsmMoveDown");
            Ui.Click(f, "_tsmMoveLeft");
            Assert.Equal(9.5f, Ui.Pos(f, 0).X, 3);
            Assert.Equal(10.9f, Ui.Pos(f, 0).Y, 3);
            int pushed = Ui.Card(f).UndoListCount;

            // 0x0100 is WM_KEYDOWN, and bit 30 of lParam (0x40000000) marks a key that was already
            // down, that is, an auto-repeat. A move during key repeat must not push undo, so
            // holding a key is not recorded as many steps.
            Message repeat = Message.Create(f.Handle, 0x0100, (System.IntPtr)Keys.Left, (System.IntPtr)0x40000000);
            f.PreProcessMessage(ref repeat);
            Ui.Click(f, "_tsmMoveLeft");
            Assert.Equal(pushed, Ui.Card(f).UndoListCount);
            // 0x0101 is WM_KEYUP. After the key is released, the next move pushes again, and two 1
            // mm left moves bring X from 9.5 to 7.5.
            Message up = Message.Create(f.Handle, 0x0101, (System.IntPtr)Keys.Left, System.IntPtr.Zero);
            f.PreProcessMessage(ref up);
            Ui.Click(f, "_tsmMoveLeft");
            Assert.Equal(pushed + 1, Ui.Card(f).UndoListCount);
            Assert.Equal(7.5f, Ui.Pos(f, 0).X, 3);
        }
    }

    /// <summary>
    /// Alone, the 10 × 5 picture at 10, 5 aligns to the 91 × 55 card: centre (91 − 10) / 2 = 40.5,
    /// right 81, middle (55 − 5) / 2 = 25, bottom 50. Together with the 20 × 10 picture at 30, 20,
    /// left, right, top and bottom use the extreme edge (10, 50, 5, 30). Centre and middle use the
    /// mean of the two centres: (15 + 40) / 2 = 27.5 gives 22.5 and 17.5, and (7.5 + 25) / 2 =
    /// 16.25 gives 13.75 and 11.25.
    /// </summary>
    [Theory]
    [InlineData("_tsmAlignLeft", 0f, 10f, 10f)]
    [InlineData("_tsmAlignCenter", 40.5f, 22.5f, 17.5f)]
    [InlineData("_tsmAlignRight", 81f, 40f, 30f)]
    [InlineData("_tsmAlignUp", 0f, 5f, 5f)]
    [InlineData("_tsmAlignMiddle", 25f, 13.75f, 11.25f)]
    [InlineData("_tsmAlignDown", 50f, 25f, 20f)]
    public void AlignOneAgainstCardSeveralAgainstEachOther(string menu, float alone, float a, float b)
    {
        bool horizontal = menu.EndsWith("Left") || menu.EndsWith("Center") || menu.EndsWith("Right");
        float Along(PointF p) { return horizontal ? p.X : p.Y; }
        using (FormMain f = Ui.Main())
        {
            Ui.AddImage(f, 10f, 5f, 10f, 5f);
            Ui.Click(f, menu);
            Assert.Equal(alone, Along(Ui.Pos(f, 0)), 3);
            int pushed = Ui.Card(f).UndoListCount;
            // Aligning something that is already aligned changes nothing and must push no undo
            // entry.
            Ui.Click(f, menu);
            Assert.Equal(pushed, Ui.Card(f).UndoListCount);

            // Undo returns the first picture to 10, 5 before the second picture is added.
            Ui.Click(f, "_tsmUndo");
            Ui.AddImage(f, 30f, 20f, 20f, 10f);
            Ui.Click(f, "_tsmSelectAll");
            Ui.Click(f, menu);
            Assert.Equal(a, Along(Ui.Pos(f, 0)), 3);
            Assert.Equal(b, Along(Ui.Pos(f, 1)), 3);
            // Alignment moves only one axis. The first picture's other coordinate must still be 5
            // for Y or 10 for X.
            Assert.Equal(horizontal ? 5f : 10f, horizontal ? Ui.Pos(f, 0).Y : Ui.Pos(f, 0).X, 3);
        }
    }

    [Fact]
    public void VerticalSpacingEvenPackedAndByFontLineHeight()
    {
        using (FormMain f = ThreeImages())
        {
            Ui.Click(f, "_tsmSelectAll");
            // Equal gap keeps the first top at 0 and the last bottom at 36. The spare space is 36
            // − (5 + 4 + 6) = 21, split into two gaps of 10.5, so the tops are 0, 5 + 10.5 = 15.5
            // and 15.5 + 4 + 10.5 = 30.
            Ui.Click(f, "_tsmAlignEqualGap");
            Assert.Equal(new[] { 0f, 15.5f, 30f }, Tops(f));
            // No gap stacks each top directly under the item above: 0, 5 and 5 + 4 = 9.
            Ui.Click(f, "_tsmAlignNoGap");
            Assert.Equal(new[] { 0f, 5f, 9f }, Tops(f));
        }
        using (FormMain f = Ui.Main())
        {
            Ui.Card(f).InsertCharacters("行", new FontInfo("ＭＳ 明朝", 20f, FontStyle.Regular, Color.Black), new PointF(0f, 1f));
            Ui.Card(f).InsertImage(new Bitmap(4, 4), new SizeF(1f, 1f), new PointF(20f, 40f));
            Ui.Card(f).InsertImage(new Bitmap(4, 4), new SizeF(1f, 3f), new PointF(30f, 45f));
            // The form is refreshed before the line height is checked, and FontHeightmm must be
            // positive.
            f.Refresh();
            Ui.ClickAt(f, 80f, 50f);
            Ui.Click(f, "_tsmSelectAll");
            Ui.Click(f, "_tsmAlignFontInterval");
            Characters c = (Characters)Ui.Get<NameCard.NameCard>(Ui.Card(f), "_card")[0];
            Assert.True(c.FontHeightmm > 0f);
            // The first picture follows the text at 1 + FontHeightmm. The second picture follows
            // one more mm after that, which is the 1 mm height of the first picture.
            Assert.Equal(1f + c.FontHeightmm, Ui.Pos(f, 1).Y, 3);
            Assert.Equal(2f + c.FontHeightmm, Ui.Pos(f, 2).Y, 3);
        }
    }

    [Fact]
    public void UndoBringsBackTheStateBeforeTheLastChangeAndItsMenus()
    {
        using (FormMain f = Ui.Main())
        {
            // Adding the picture and deleting it are two undo entries. Each undo also restores the
            // selection and the menu state of its time.
            Ui.AddImage(f, 10f, 10f, 5f, 5f);
            Ui.Click(f, "_tsmDelete");
            Ui.Click(f, "_tsmUndo");
            Assert.Equal(new PointF(10f, 10f), Ui.Pos(f, 0));
            Assert.Equal(GISelectionStatus.OneBitmapImage, Ui.Card(f).SelectionStatus);
            Assert.True(Ui.Enabled(f, "_tsmDelete"));

            Ui.Click(f, "_tsmUndo");
            Assert.Equal(GISelectionStatus.NoItemFirstOfAll, Ui.Card(f).SelectionStatus);
            // The second undo returns to the empty first state, with undo and select all disabled
            // again.
            Assert.False(Ui.Enabled(f, "_tsmUndo") || Ui.Enabled(f, "_tsmSelectAll"));
        }
    }

    [Fact]
    public void RightClickOffersItemsBySelectionStatus()
    {
        using (FormMain f = Ui.Main())
        {
            ContextMenuStrip menu = Ui.Get<ContextMenuStrip>(f, "_cmsMain");
            // This right-clicks at a point and returns the menu texts, each cut at "(" to drop the
            // accelerator. It then checks that closing the menu empties it, so each right-click
            // rebuilds the menu from the current selection.
            string Offered(float x, float y)
            {
                Ui.ClickAt(f, x, y, MouseButtons.Right);
                string texts = string.Join(" ", menu.Items.Cast<ToolStripItem>().Select(i => i.Text.Split('(')[0]));
                menu.Close();
                Assert.Empty(menu.Items);
                return texts;
            }
            string align = "左揃え 左右中央揃え 右揃え 上揃え 上下中央揃え 下揃え";
            // An empty card offers only card appearance and the two inserts. Select all is added
            // once the card has items.
            Assert.Equal("名刺の外観 文字の挿入 図の挿入", Offered(80f, 50f));
            Ui.AddImage(f, 0f, 0f, 10f, 5f);
            Ui.Card(f).InsertCharacters("字", new FontInfo("ＭＳ 明朝", 9f, FontStyle.Regular, Color.Black), new PointF(20f, 20f));
            Ui.ClickAt(f, 80f, 50f);
            Assert.Equal("全て選択 名刺の外観 文字の挿入 図の挿入", Offered(80f, 50f));
            Ui.ClickAt(f, 5f, 2f);
            Assert.Equal("図の編集 " + align + " 削除", Offered(5f, 2f));
            Ui.ClickAt(f, 20.5f, 20.5f);
            Assert.Equal("文字の編集 " + align + " 削除", Offered(20.5f, 20.5f));
            Ui.Click(f, "_tsmSelectAll");
            // A multiple selection adds the three vertical spacing items and group. A single item
            // instead gets its own edit entry in front of the alignments.
            Assert.Equal(align + " 上下等ギャップ幅 上下ギャップ無し 上下フォント行間 グループ化 削除", Offered(5f, 2f));
            Ui.Click(f, "_tsmGroup");
            Assert.Equal("グループ解除 " + align + " 削除", Offered(5f, 2f));
            // Dissolve from the context menu must behave like the main menu item, leaving the
            // items selected.
            Ui.Get<Dictionary<string, ToolStripItem>>(f, "_contextmenus")["グループ解除(&R)"].PerformClick();
            Assert.Equal(GISelectionStatus.MultipleItems, Ui.Card(f).SelectionStatus);
        }
    }

    [Fact]
    public void ZoomRedrawsAtScaleAndMapsClicksToMm()
    {
        using (FormMain f = Ui.Main())
        {
            Ui.AddImage(f, 50f, 40f, 10f, 10f);
            Ui.ClickAt(f, 80f, 50f);
            Ui.Get<ToolStripComboBox>(f, "_tscMagnify").SelectedItem = "倍率150%";
            // The test takes the card's origin as the client's left edge, just under the menu
            // strip. A point of 55, 45 mm, the centre of the picture at 50, 40, becomes pixels as
            // mm × 1.5 / 25.4 × dpi.
            float px = 55f * 1.5f / 25.4f * Ui.Get<float>(f, "_dpix");
            int top = Ui.Get<MenuStrip>(f, "_msMain").Height;
            Ui.Call(f, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, (int)px, top + (int)(45f * 1.5f / 25.4f * Ui.Get<float>(f, "_dpiy")), 0));
            Assert.Equal(GISelectionStatus.OneBitmapImage, Ui.Card(f).SelectionStatus);
            using (Bitmap b = new Bitmap(f.ClientSize.Width, f.ClientSize.Height))
            {
                f.DrawToBitmap(b, new Rectangle(Point.Empty, b.Size));
                // At 150% the column at 100 mm of screen maps to about 66.7 mm of card. That is
                // inside the 91 mm width but right of the picture, whose screen span is 75 to 90
                // mm, so it must be card white.
                Assert.Equal(Color.White.ToArgb(), b.GetPixel((int)(100f / 25.4f * Ui.Get<float>(f, "_dpix")), top + 10).ToArgb());
            }
        }
    }
}
