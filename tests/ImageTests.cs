using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using NameCard;
using Xunit;

public class ImageTests
{
    /// <summary>A 100 x 50 PNG at 254 x 127 dpi (10 x 10 mm); its pHYs chunk is written here, as libgdiplus writes none.</summary>
    static string Png()
    {
        string path = Path.Combine(Path.GetTempPath(), "namecard-test.png");
        byte[] png;
        using (Bitmap b = new Bitmap(100, 50))
        using (MemoryStream ms = new MemoryStream())
        {
            b.Save(ms, ImageFormat.Png);
            png = ms.ToArray();
        }
        byte[] phys = { (byte)'p', (byte)'H', (byte)'Y', (byte)'s', 0, 0, 0x27, 0x10, 0, 0, 0x13, 0x88, 1 };
        // CRC-32 as PNG defines it, taken over the chunk type and data but not the length.
        uint crc = 0xFFFFFFFF;
        foreach (byte x in phys)
        {
            crc ^= x;
            for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
        }
        crc = ~crc;
        using (FileStream fs = File.Create(path))
        {
            // The first 33 bytes are the 8-byte signature and the 25-byte IHDR chunk; pHYs goes
            // right after, before the image data.
            fs.Write(png, 0, 33);
            // The length counts the data only, not the type: 9 bytes.
            fs.Write(new byte[] { 0, 0, 0, 9 }, 0, 4);
            fs.Write(phys, 0, phys.Length);
            fs.Write(new[] { (byte)(crc >> 24), (byte)(crc >> 16), (byte)(crc >> 8), (byte)crc }, 0, 4);
            fs.Write(png, 33, png.Length - 33);
        }
        return path;
    }

    [Fact]
    public void InsertImageReadsFileAndSizesItFromResolution()
    {
        using (FormMain f = Ui.Main())
        {
            string w = null, h = null, png = Png();
            Bitmap first = null;
            Ui.Answer(() => Ui.Click(f, "_tsmInsertImage"),
                d =>
                {
                    // Reading a second file replaces the first image, which must then be disposed.
                    Ui.Click(d, "_btnFileRead");
                    first = ((FormEditImage)d).Image;
                    Ui.Click(d, "_btnFileRead");
                    w = Ui.Get<TextBox>(d, "_txtWidth").Text;
                    h = Ui.Get<TextBox>(d, "_txtHeight").Text;
                    ((FormEditImage)d).ImagePosition = new PointF(3f, 4f);
                    Ui.Click(d, "_btnOk");
                },
                Ui.File(png), Ui.File(png));
            Assert.Throws<System.ArgumentException>(() => first.Width);
            // 100 px at 254 dpi and 50 px at 127 dpi both come to 10 mm, shown to two decimals.
            Assert.Equal("10.00", w);
            Assert.Equal("10.00", h);
            GraphicItem item = Ui.Get<NameCard.NameCard>(Ui.Card(f), "_card")[0];
            Assert.IsType<BitmapImage>(item);
            Assert.Equal(new RectangleF(3f, 4f, 10f, 10f), new RectangleF(item.Positionmm, item.Sizemm));
        }
    }

    [Fact]
    public void TypingOneSideOfAnImageKeepsItsAspect()
    {
        using (FormMain f = Ui.Main())
        {
            Ui.AddImage(f, 0f, 0f, 10f, 5f);
            string h = null, w = null;
            Ui.Answer(() => Ui.Click(f, "_tsmEditImage"), Ui.Ok<FormEditImage>(d =>
            {
                TextBox width = Ui.Get<TextBox>(d, "_txtWidth"), height = Ui.Get<TextBox>(d, "_txtHeight");
                // The focused box is the one that drives the other: 8 wide keeps the 10:5 aspect
                // for 4.00 high, then 3 high gives 6.00 wide.
                Assert.True(width.Focus());
                width.Text = "8";
                h = height.Text;
                Assert.True(height.Focus());
                height.Text = "3";
                w = width.Text;
                d.ImagePosition = new PointF(1f, 2f);
            }));
            Assert.Equal("4.00", h);
            Assert.Equal("6.00", w);
            GraphicItem item = Ui.Get<NameCard.NameCard>(Ui.Card(f), "_card")[0];
            Assert.Equal(new RectangleF(1f, 2f, 6f, 3f), new RectangleF(item.Positionmm, item.Sizemm));
        }
    }

    [Theory]
    [InlineData(false, "1", "画像が選ばれていません。")]
    [InlineData(true, "0.05", "サイズ幅の値は0.1mm以上にして下さい。")]
    public void ImageDialogRefusesNoImageAndTooSmallSize(bool image, string width, string message)
    {
        using (FormMain f = Ui.Main())
        {
            List<string> messages = Ui.Refusal<FormEditImage>(() => Ui.Click(f, "_tsmInsertImage"), d =>
            {
                if (image) d.Image = new Bitmap(4, 4);
                Ui.Get<TextBox>(d, "_txtWidth").Text = width;
                Ui.Get<TextBox>(d, "_txtHeight").Text = "1";
            });
            Assert.Equal(new[] { message }, messages);
            Assert.Equal(GISelectionStatus.NoItemFirstOfAll, Ui.Card(f).SelectionStatus);
        }
    }
}
