/*
 * Checks inserting and editing text items: the dialog's default text and font, placement by menu
 * and by right-click, undo entries for edits, and the dialog's refusals. Items are read straight
 * from the card's inner list, where index 0 is the first item inserted. Each test uses a new card,
 * so that index always refers to the item under test.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using NameCard;
using Xunit;

public class CharsTests
{
    /// <summary>
    /// This returns the card's first item cast to Characters. The cast throws if the first item is
    /// of any other type.
    /// </summary>
    static Characters Item(FormMain f) { return (Characters)Ui.Get<NameCard.NameCard>(Ui.Card(f), "_card")[0]; }

    [Fact]
    public void InsertCharactersOffersDefaultFontAndPutsTextOnCard()
    {
        using (FormMain f = Ui.Main())
        {
            // The dialog's properties are captured inside the handler, because the dialog is gone
            // once it closes.
            FontInfo offered = new FontInfo();
            string text = null;
            Font shown = null;
            Ui.Answer(() => Ui.Click(f, "_tsmInsertCharacters"), Ui.Ok<FormEditChars>(d =>
            {
                offered = d.CharsFont;
                text = d.CharsText;
                shown = Ui.Get<TextBox>(d, "_txtText").Font;
                Ui.Get<CheckBox>(d, "_chkFontBold").Checked = true;
                Ui.Get<TextBox>(d, "_txtFontSize").Text = "12";
                d.CharsPosition = new PointF(5f, 7f);
            }));
            Assert.Equal("新規文字", text);
            // The text box's font is expected to be unusable once the dialog has closed, so
            // ToHfont must throw ArgumentException.
            Assert.Throws<System.ArgumentException>(() => shown.ToHfont());
            // The dialog offers 9 pt regular black by default. Below, the bold box and the size of
            // 12 change only the style and the size.
            Assert.True(offered == new FontInfo("ＭＳ 明朝", 9f, FontStyle.Regular, Color.Black));
            Characters c = Item(f);
            Assert.Equal("新規文字", c.Text);
            Assert.True(c.Font == new FontInfo("ＭＳ 明朝", 12f, FontStyle.Bold, Color.Black));
            Assert.Equal(new PointF(5f, 7f), c.Positionmm);
            // A newly inserted item is not left selected, yet it makes both undo and select all
            // available.
            Assert.Equal(GISelectionStatus.None, Ui.Card(f).SelectionStatus);
            Assert.True(Ui.Enabled(f, "_tsmUndo") && Ui.Enabled(f, "_tsmSelectAll"));
        }
    }

    [Fact]
    public void RightClickInsertsCharactersAtThatPoint()
    {
        using (FormMain f = Ui.Main())
        {
            // Right-clicking at 20, 30 mm must offer the insert item. The position then comes from
            // the pixel click, so the check allows ±0.3 mm for rounding.
            Ui.ClickAt(f, 20f, 30f, MouseButtons.Right);
            ContextMenuStrip menu = Ui.Get<ContextMenuStrip>(f, "_cmsMain");
            // The context menu item is found by its menu text, accelerator included, in the form's
            // lookup table.
            ToolStripItem insert = Ui.Get<Dictionary<string, ToolStripItem>>(f, "_contextmenus")["文字の挿入(&I)"];
            Assert.Contains(insert, menu.Items.Cast<ToolStripItem>());
            // The menu is closed before the item is clicked, so the dialog opens with no menu
            // showing.
            menu.Close();
            Ui.Answer(() => insert.PerformClick(), Ui.Ok<FormEditChars>(d => { }));
            Assert.InRange(Item(f).Leftmm, 19.7f, 20.3f);
            Assert.InRange(Item(f).Topmm, 29.7f, 30.3f);
        }
    }

    [Fact]
    public void EditCharactersKeepsChangeAndPushesNothingWhenUnchanged()
    {
        using (FormMain f = Ui.Main())
        {
            // The item is inserted directly at 10, 10 mm, and the click at 10.5, 10.5 lands inside
            // it to select it.
            Ui.Card(f).InsertCharacters("山田", new FontInfo("ＭＳ 明朝", 9f, FontStyle.Regular, Color.Black), new PointF(10f, 10f));
            Ui.ClickAt(f, 10.5f, 10.5f);
            Assert.True(Ui.Enabled(f, "_tsmEditCharacters"));
            Ui.Answer(() => Ui.Click(f, "_tsmEditCharacters"), Ui.Ok<FormEditChars>(d => { }));
            // Pressing OK with nothing changed leaves only the insertion on the undo list.
            Assert.Equal(1, Ui.Card(f).UndoListCount);

            string shown = null;
            Ui.Answer(() => Ui.Click(f, "_tsmEditCharacters"), Ui.Ok<FormEditChars>(d => { shown = d.CharsText; d.CharsText = "山田太郎"; }));
            Assert.Equal("山田", shown);
            Assert.Equal("山田太郎", Item(f).Text);
            // A real change to the text adds a second entry, and undoing it restores the earlier
            // text.
            Assert.Equal(2, Ui.Card(f).UndoListCount);
            Ui.Click(f, "_tsmUndo");
            Assert.Equal("山田", Item(f).Text);
        }
    }

    /// <summary>
    /// Four cases are refused: empty text, sizes of 1.5 pt (below 2) and 145 pt (above 144), and a
    /// size that cannot be read. In each the bold box is also ticked, which must not matter.
    /// </summary>
    [Theory]
    [InlineData("", "9", "文字列の長さがゼロです。")]
    [InlineData("abc", "1.5", "フォントサイズの値は2pt以上にして下さい。")]
    [InlineData("abc", "145", "フォントサイズの値は144pt以下にして下さい。")]
    [InlineData("abc", "", "フォントサイズの値が読み取れません。")]
    public void CharactersDialogRefusesEmptyTextAndUnreadableOrOutOfRangeSize(string text, string size, string message)
    {
        using (FormMain f = Ui.Main())
        {
            List<string> messages = Ui.Refusal<FormEditChars>(() => Ui.Click(f, "_tsmInsertCharacters"), d =>
            {
                d.CharsText = text;
                Ui.Get<TextBox>(d, "_txtFontSize").Text = size;
                Ui.Get<CheckBox>(d, "_chkFontBold").Checked = true;
            });
            Assert.Equal(new[] { message }, messages);
            // A refused insert leaves the card with no items, in its first empty state.
            Assert.Equal(GISelectionStatus.NoItemFirstOfAll, Ui.Card(f).SelectionStatus);
        }
    }
}
