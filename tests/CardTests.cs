/*
 * Drives the main form through its menus and checks what the user gets: the window state at start,
 * the defaults of a new card, the card appearance dialog with its nested colour dialog, refusal of
 * bad sizes, and the About text. Each test builds its own FormMain and disposes it at the end of a
 * using block, so no state carries between tests. Card state is read back through the form's
 * editor, and menu state through whether named menu items are enabled.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NameCard;
using Xunit;

public class CardTests
{
    [Fact]
    public void StartShowsMainWindowWithOnlyFileDisplayAndHelpUsable()
    {
        using (FormMain f = Ui.Main(newCard: false))
        {
            Assert.Equal("名刺エディタ", f.Text);
            Assert.True(Ui.Enabled(f, "_tsmFile") && Ui.Enabled(f, "_tsmDisplay") && Ui.Enabled(f, "_tsmHelp"));
            Assert.False(Ui.Enabled(f, "_tsmEdit") || Ui.Enabled(f, "_tsmLayout") || Ui.Enabled(f, "_tsmPrint"));
            Assert.False(Ui.Enabled(f, "_tsmSave"));
            // Before any card exists the form has no editor at all, not an empty one.
            Assert.Null(Ui.Card(f));
        }
    }

    [Fact]
    public void NewCardIsWhite91By55AndEnablesEditing()
    {
        using (FormMain f = Ui.Main())
        {
            // A new card starts at 91 × 55 mm. Later tests compare against these same numbers to
            // prove that nothing changed.
            Assert.Equal(new SizeF(91f, 55f), Ui.Card(f).Sizemm);
            Assert.Equal(Color.White.ToArgb(), Ui.Card(f).Color.ToArgb());
            Assert.True(Ui.Enabled(f, "_tsmEdit") && Ui.Enabled(f, "_tsmLayout") && Ui.Enabled(f, "_tsmPrint"));
            // A fresh card has no history and no items, so both undo and select all stay disabled
            // even though editing is enabled.
            Assert.False(Ui.Enabled(f, "_tsmUndo") || Ui.Enabled(f, "_tsmSelectAll"));
        }
    }

    [Fact]
    public void CardAppearanceChangesSizeAndColourAndUndoBringsThemBack()
    {
        using (FormMain f = Ui.Main())
        {
            // The custom colour table is set on the colour dialog and must reach the card
            // unchanged, as checked below.
            int[] custom = { 0x00FF00 };
            SizeF shown = SizeF.Empty;
            // The first lambda fills in the appearance dialog and presses its colour button. The
            // second lambda works on the colour dialog that this button opens, so the two run
            // nested, in this order.
            Ui.Answer(() => Ui.Click(f, "_tsmEditCard"),
                Ui.Ok<FormEditCard>(d =>
                {
                    // This records the size the dialog was opened with, which must be the card's
                    // current 91 × 55.
                    shown = d.Sizemm;
                    Ui.Get<TextBox>(d, "_txtWidth").Text = "100";
                    Ui.Get<TextBox>(d, "_txtHeight").Text = "60";
                    Ui.Click(d, "_btnColor");
                }),
                d =>
                {
                    ColorDialog cd = Ui.Get<ColorDialog>(d, "owner");
                    cd.Color = Color.LightBlue;
                    cd.CustomColors = custom;
                    Ui.Click(cd, "okButton");
                });
            Assert.Equal(new SizeF(91f, 55f), shown);
            Assert.Equal(new SizeF(100f, 60f), Ui.Card(f).Sizemm);
            Assert.Equal(Color.LightBlue, Ui.Card(f).Color);
            Assert.Equal(0x00FF00, Ui.Card(f).CustomColors[0]);
            using (Bitmap b = new Bitmap(f.ClientSize.Width, f.ClientSize.Height))
            {
                f.DrawToBitmap(b, new Rectangle(Point.Empty, b.Size));
                // A pixel at (10, 200) is expected to fall on the card face, so it must now be
                // drawn in the new colour.
                Assert.Equal(Color.LightBlue.ToArgb(), b.GetPixel(10, 200).ToArgb());
            }

            // After these two undos both size and colour must be back at the new-card values, with
            // no undo left.
            Ui.Click(f, "_tsmUndo");
            Ui.Click(f, "_tsmUndo");
            Assert.Equal(new SizeF(91f, 55f), Ui.Card(f).Sizemm);
            Assert.Equal(Color.White, Ui.Card(f).Color);
            Assert.False(Ui.Enabled(f, "_tsmUndo"));
        }
    }

    /// <summary>
    /// Each row breaks exactly one field. A width of 0 or a height of 0.05 is below the 0.1 mm
    /// minimum, while "abc" and an empty height cannot be parsed. Each row expects one message
    /// naming that field.
    /// </summary>
    [Theory]
    [InlineData("0", "55", "サイズ幅の値は0.1mm以上にして下さい。")]
    [InlineData("abc", "55", "サイズ幅の値が読み取れません。")]
    [InlineData("91", "0.05", "サイズ高さの値は0.1mm以上にして下さい。")]
    [InlineData("91", "", "サイズ高さの値が読み取れません。")]
    public void CardAppearanceRefusesBadSize(string width, string height, string message)
    {
        using (FormMain f = Ui.Main())
        {
            List<string> messages = Ui.Refusal<FormEditCard>(() => Ui.Click(f, "_tsmEditCard"), d =>
            {
                Ui.Get<TextBox>(d, "_txtWidth").Text = width;
                Ui.Get<TextBox>(d, "_txtHeight").Text = height;
            });
            Assert.Equal(new[] { message }, messages);
            // A refused dialog must leave the card at 91 × 55 and push nothing onto the undo list.
            Assert.Equal(new SizeF(91f, 55f), Ui.Card(f).Sizemm);
            Assert.False(Ui.Enabled(f, "_tsmUndo"));
        }
    }

    [Fact]
    public void AboutShowsVersionExecutableAndRuntime()
    {
        using (FormMain f = Ui.Main(newCard: false))
        {
            List<string> messages = new List<string>();
            Ui.Answer(() => Ui.Click(f, "_tsmAbout"), Ui.Message(messages));
            string text = Assert.Single(messages);
            // The About message must carry the assembly version, the executable path and the
            // runtime version.
            Assert.Contains("Assembly version : " + typeof(FormMain).Assembly.GetName().Version, text);
            Assert.Contains(Application.ExecutablePath, text);
            Assert.Contains(System.Environment.Version.ToString(), text);
        }
    }
}
