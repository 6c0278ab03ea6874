/*
 * Tests printing and the sheet layout. Each print test opens a main window, swaps the printer for
 * a preview controller, paints the card red, presses a print menu and answers its dialogs in order
 * through Ui.Answer. It then reads colours from the single preview page at millimetre positions.
 * The last tests cover refused sheet dialog input and saving and reopening a layout file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using NameCard;
using Xunit;

public class PrintTests
{
    /// <summary>Presses a print menu with a preview controller in place of the printer; the one page printed.</summary>
    static Bitmap Print(FormMain f, string menu, params Action<Form>[] dialogs)
    {
        PreviewPrintController preview = new PreviewPrintController();
        // With a preview controller the pages are kept as images and never reach a printer.
        Ui.Get<PrintDocument>(f, "_prtDocument").PrintController = preview;
        // A red card stands apart from the white paper and from the frame colour that FramePixels
        // counts.
        Ui.Card(f).Color = Color.Red;
        Ui.Answer(() => Ui.Click(f, menu), dialogs);
        // Assert.Single fails unless the menu printed exactly one page.
        return (Bitmap)Assert.Single(preview.GetPreviewPageInfo()).Image;
    }

    /// <summary>The colour at a point in mm; the preview page is drawn at 96 dpi.</summary>
    static int At(Bitmap page, float xmm, float ymm)
    {
        // 96 / 25.4 is about 3.78 pixels a mm, so 45.5 mm gives 171.97 and truncates to pixel 171.
        return page.GetPixel((int)(xmm * 96f / 25.4f), (int)(ymm * 96f / 25.4f)).ToArgb();
    }

    static readonly int Red = Color.Red.ToArgb(), White = Color.White.ToArgb();

    /// <summary>Pixels of the frame's colour, the red card's negative.</summary>
    static int FramePixels(Bitmap page)
    {
        int n = 0;
        for (int x = 0; x < page.Width; x++)
            for (int y = 0; y < page.Height; y++)
            {
                Color c = page.GetPixel(x, y);
                // Low red with high green is the frame colour; red card pixels (green 0) and white
                // paper (red 255) are never counted.
                if (c.R < 100 && c.G > 100) n++;
            }
        return n;
    }

    /// <summary>
    /// The offsets 45.5 and 27.5 sample the centre of each 91 by 55 mm card; the four white checks
    /// lie 2 mm beyond the outer left, top, right and bottom edges of the whole m by n block.
    /// </summary>
    static void AssertCards(Bitmap page, int m, int n, float left, float top, float h, float v)
    {
        for (int i = 0; i < m; i++)
            for (int j = 0; j < n; j++)
                Assert.Equal(Red, At(page, left + i * h + 45.5f, top + j * v + 27.5f));
        Assert.Equal(White, At(page, left - 2f, top + 27.5f));
        Assert.Equal(White, At(page, left + 45.5f, top - 2f));
        Assert.Equal(White, At(page, left + (m - 1) * h + 93f, top + 27.5f));
        Assert.Equal(White, At(page, left + 45.5f, top + (n - 1) * v + 57f));
    }

    [Fact]
    public void TrialPrintOfACardPrintsOneCardWithAFrame()
    {
        using (FormMain f = Ui.Main())
        {
            Bitmap page = Print(f, "_tsmPrintACard", Ui.PrintOk);
            Assert.Equal(Red, At(page, 45.5f, 27.5f));
            // 93 and 57 are 2 mm past the right and bottom edges of a card at the origin.
            Assert.Equal(White, At(page, 93f, 27.5f));
            Assert.Equal(White, At(page, 45.5f, 57f));
            Assert.True(FramePixels(page) > 0);
        }
    }

    [Fact]
    public void SheetLayoutTrialPrintPutsMByNFramedCardsOnTheChosenPaper()
    {
        using (FormMain f = Ui.Main())
        {
            Bitmap page = Print(f, "_tsmPrintASheet", Ui.Ok<FormEditSheet>(d =>
            {
                // A4 is the dialog's starting paper.
                Assert.Equal(PaperKind.A4, d.SheetSize);
                d.M = 2;
                d.N = 3;
                d.MarginLeft = 10f;
                d.MarginTop = 30f;
                d.IntervalH = 95f;
                d.IntervalV = 60f;
            }), Ui.PrintOk);
            // The page image and the document's default paper both report 826 by 1169.
            Assert.Equal(new Size(826, 1169), page.Size);
            PaperSize paper = Ui.Get<PrintDocument>(f, "_prtDocument").DefaultPageSettings.PaperSize;
            Assert.Equal(826, paper.Width);
            Assert.Equal(1169, paper.Height);
            AssertCards(page, 2, 3, 10f, 30f, 95f, 60f);
            // Column one ends at 10 + 91 = 101 mm and column two starts at 105, so 103 mm falls in
            // the white gap between them.
            Assert.Equal(White, At(page, 103f, 50f));
            Assert.True(FramePixels(page) > 0);
        }
    }

    [Fact]
    public void PrintSheetsPutsMByNCardsWithoutFrames()
    {
        using (FormMain f = Ui.Main())
        {
            Bitmap page = Print(f, "_tsmPrintSheets", Ui.PrintOk);
            // With steps equal to the card size, 91 and 55, the default cards touch with no gap.
            AssertCards(page, 2, 5, 14f, 11f, 91f, 55f);
            Assert.Equal(0, FramePixels(page));
        }
    }

    [Theory]
    [InlineData("_txtMarginLeft", "abc", "印刷開始位置（紙左端から）の値が読み取れません。")]
    [InlineData("_txtM", "0", "枚数（横）の値は1以上にして下さい。")]
    [InlineData("_txtN", "0", "枚数（縦）の値は1以上にして下さい。")]
    [InlineData("_txtIntervalV", "", "インターバル（縦）の値が読み取れません。")]
    public void SheetDialogRefusesUnreadableNumbersAndNoColumnsOrRows(string box, string text, string message)
    {
        using (FormMain f = Ui.Main())
        {
            // Refusal presses OK, records the message box, then cancels the dialog.
            List<string> messages = Ui.Refusal<FormEditSheet>(() => Ui.Click(f, "_tsmPrintASheet"), d => Ui.Get<TextBox>(d, box).Text = text);
            Assert.Equal(new[] { message }, messages);
            // After a refusal and cancel, the layout keeps its default of 2 columns.
            Assert.Equal(2, Ui.Get<SheetLayout>(f, "_sheetlayout").M);
        }
    }

    [Fact]
    public void SavedSheetLayoutIsReadBackKeepingTheCardAndOnlyFromALayoutFile()
    {
        string dir = Ui.Folder("layout");
        string path = Path.Combine(dir, "layout.sly");
        using (FormMain f = Ui.Main())
        {
            // The print dialog that follows the sheet dialog is cancelled, so the layout changes
            // without printing.
            Ui.Answer(() => Ui.Click(f, "_tsmPrintASheet"),
                Ui.Ok<FormEditSheet>(d => { d.SheetSize = PaperKind.Letter; d.M = 3; d.N = 4; d.MarginTop = 7.5f; d.IntervalH = 60f; }),
                d => d.DialogResult = DialogResult.Cancel);
            // The file is prefilled with 8192 bytes so the length check proves the save shortens
            // the file.
            File.WriteAllBytes(path, new byte[8192]);
            Ui.Answer(() => Ui.Click(f, "_tsmSheetLayoutSave"), Ui.File(path), Ui.Message(new List<string>()));
            Assert.True(new FileInfo(path).Length < 8192);
            // This card file later serves as the wrong kind of file for opening a layout.
            Ui.Card(f).SaveAs(new FileInfo(Path.Combine(dir, "card.nmc")));
            f.Close();
        }
        using (FormMain f = Ui.Main())
        {
            // This selected image is later checked to still be selected after the refused open.
            Ui.AddImage(f, 0f, 0f, 5f, 5f);
            string initial = null;
            Ui.Answer(() => Ui.Click(f, "_tsmSheetLayoutOpen"), d =>
            {
                initial = Ui.Get<FileDialog>(d, "owner").InitialDirectory;
                Ui.File(path)(d);
            });
            Assert.Equal(dir, initial);
            SheetLayout layout = Ui.Get<SheetLayout>(f, "_sheetlayout");
            Assert.Equal(PaperKind.Letter, layout.Size.Kind);
            // Left margin 14 and vertical interval 55 were never set, so they keep their defaults.
            Assert.Equal(new float[] { 3, 4, 14f, 7.5f, 60f, 55f }, new[] { layout.M, layout.N, layout.MarginLeftmm, layout.MarginTopmm, layout.IntervalHmm, layout.IntervalVmm });
            Assert.Equal(path, layout.File.FullName);
            Assert.True(Ui.Enabled(f, "_tsmUndo"));

            List<string> messages = new List<string>();
            Ui.Answer(() => Ui.Click(f, "_tsmSheetLayoutOpen"), Ui.File(Path.Combine(dir, "card.nmc")), Ui.Message(messages));
            // Opening a card file is refused with a message, and both the layout object and the
            // selection stay as they were.
            Assert.StartsWith("用紙レイアウトデータではありません。", Assert.Single(messages));
            Assert.Same(layout, Ui.Get<SheetLayout>(f, "_sheetlayout"));
            Assert.Equal(GISelectionStatus.OneBitmapImage, Ui.Card(f).SelectionStatus);
        }
    }
}
