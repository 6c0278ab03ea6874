/*
 * Covers saving and opening card files: Save As and Save, opening in place of an edited card,
 * refusal of files that are not cards, drag and drop of a single card file, and the discard
 * question on New and Quit. Most tests first write a real card with two known items to their own
 * folder, and read it back in a second FormMain so that nothing in memory carries over. Disposal
 * of the replaced editor is checked through its private _disposed flag.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using NameCard;
using Xunit;

public class FileTests
{
    /// <summary>A card with characters and a picture, saved through 名前を付けて保存.</summary>
    static string SavedCard(string dir)
    {
        // The card holds italic red text at 1, 2 and a 10 × 5 picture at 30, 20. AssertSameItems
        // checks these exact values after reading the card back.
        string path = Path.Combine(dir, "card.nmc");
        using (FormMain f = Ui.Main())
        {
            Ui.Card(f).InsertCharacters("名刺", new FontInfo("ＭＳ 明朝", 10f, FontStyle.Italic, Color.Red), new PointF(1f, 2f));
            Ui.AddImage(f, 30f, 20f, 10f, 5f);
            Ui.Answer(() => Ui.Click(f, "_tsmSaveAs"), Ui.File(path));
            // A successful Save As clears the undo list, which also marks the card as saved.
            Assert.Equal(0, Ui.Card(f).UndoListCount);
            Assert.False(Ui.Enabled(f, "_tsmUndo"));
        }
        return path;
    }

    static void AssertSameItems(FormMain f)
    {
        NameCard.NameCard card = Ui.Get<NameCard.NameCard>(Ui.Card(f), "_card");
        // The two items must come back in order, with the text, font, position and picture
        // rectangle unchanged.
        Assert.Equal(2, card.Count);
        Characters c = Assert.IsType<Characters>(card[0]);
        Assert.Equal("名刺", c.Text);
        Assert.True(c.Font == new FontInfo("ＭＳ 明朝", 10f, FontStyle.Italic, Color.Red));
        Assert.Equal(new PointF(1f, 2f), c.Positionmm);
        Assert.IsType<BitmapImage>(card[1]);
        Assert.Equal(new RectangleF(30f, 20f, 10f, 5f), new RectangleF(card[1].Positionmm, card[1].Sizemm));
    }

    [Fact]
    public void OpenReadsSavedCardInPlaceOfTheEditedOneAndRemembersItsFolderAfterRestart()
    {
        string dir = Ui.Folder("open");
        string path = SavedCard(dir);
        using (FormMain f = Ui.Main())
        {
            Ui.AddImage(f, 0f, 0f, 5f, 5f);
            Editor card = Ui.Card(f);
            // Opening over an edited card must dispose the old editor and load the saved items
            // into a new one.
            Ui.Answer(() => Ui.Click(f, "_tsmOpen"), Ui.File(path), Ui.Message(new List<string>()));
            Assert.True(Ui.Get<bool>(card, "_disposed"));
            AssertSameItems(f);
            Assert.True(Ui.Enabled(f, "_tsmEdit") && Ui.Enabled(f, "_tsmSave"));
            f.Close();
        }
        // A second form, started with no card, must open its file dialog in the folder used
        // before, so the folder survives a restart. Cancelling leaves no card.
        using (FormMain f = Ui.Main(newCard: false))
        {
            string initial = null;
            Ui.Answer(() => Ui.Click(f, "_tsmOpen"), d =>
            {
                initial = Ui.Get<FileDialog>(d, "owner").InitialDirectory;
                d.DialogResult = DialogResult.Cancel;
            });
            Assert.Equal(dir, initial);
            Assert.Null(Ui.Card(f));
        }
    }

    [Fact]
    public void SaveOverwritesWithoutAskingAndClearsUndo()
    {
        string path = SavedCard(Ui.Folder("save"));
        using (FormMain f = Ui.Main(newCard: false))
        {
            // FileOpen is called directly with the path, skipping the dialog. The click at 31, 21
            // selects the picture, and move right shifts it by the default 0.5 mm.
            Ui.Call(f, "FileOpen", path);
            Ui.ClickAt(f, 31f, 21f);
            Ui.Click(f, "_tsmMoveRight");
            Assert.True(Ui.Enabled(f, "_tsmUndo"));
            // Save writes to the known path without a dialog and clears undo.
            Ui.Answer(() => Ui.Click(f, "_tsmSave"));
            Assert.False(Ui.Enabled(f, "_tsmUndo"));
        }
        using (FormMain f = Ui.Main(newCard: false))
        {
            Ui.Call(f, "FileOpen", path);
            // The reopened picture is at 30.5, 20, which proves that the move was written.
            Assert.Equal(new PointF(30.5f, 20f), Ui.Pos(f, 1));
            long length = new FileInfo(path).Length;
            Ui.ClickAt(f, 31f, 21f);
            Ui.Click(f, "_tsmDelete");
            Ui.Answer(() => Ui.Click(f, "_tsmSave"));
            // After deleting the picture and saving again, the file is shorter, so it was
            // overwritten rather than kept.
            Assert.True(new FileInfo(path).Length < length);
        }
    }

    [Fact]
    public void SaveAsThatCannotWriteSaysSoAndKeepsTheCardUnsaved()
    {
        string path = Path.Combine(Ui.Folder("held"), "card.nmc");
        // The file is held open with FileShare.None, so the save cannot write to it. The second
        // message must report the failure.
        using (FileStream held = File.Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
        using (FormMain f = Ui.Main())
        {
            Ui.AddImage(f, 0f, 0f, 5f, 5f);
            List<string> messages = new List<string>();
            Ui.Answer(() => Ui.Click(f, "_tsmSaveAs"), Ui.File(path), Ui.Message(messages), Ui.Message(messages));
            Assert.StartsWith("ファイルに保存できません。", messages[1]);
            // Undo stays enabled after the failed save, so the card still counts as unsaved.
            Assert.True(Ui.Enabled(f, "_tsmUndo"));
        }
    }

    [Fact]
    public void OpeningAFileThatIsNotACardLeavesNoCardOpen()
    {
        string path = Path.Combine(Ui.Folder("bad"), "bad.nmc");
        // Two kinds of non-card file are tried: plain text, and a valid BinaryFormatter stream
        // holding a SheetLayout. Both must give the "not card data" message and leave no card
        // open.
        File.WriteAllText(path, "not a card at all");
        string layout = Path.ChangeExtension(path, ".sly");
        using (FileStream s = File.Create(layout)) new BinaryFormatter().Serialize(s, new SheetLayout());
        foreach (string file in new[] { path, layout })
        using (FormMain f = Ui.Main())
        {
            List<string> messages = new List<string>();
            Ui.Answer(() => Ui.Call(f, "FileOpen", file), Ui.Message(messages));
            Assert.StartsWith("名刺データではありません。", Assert.Single(messages));
            Assert.Null(Ui.Card(f));
            Assert.False(Ui.Enabled(f, "_tsmEdit") || Ui.Enabled(f, "_tsmSave"));
        }
    }

    [Fact]
    public void DroppingOneCardFileOpensItAfterAskingAndOtherDropsAreRefused()
    {
        string dir = Ui.Folder("drop");
        string path = SavedCard(dir);
        string other = Path.Combine(dir, "card.txt");
        File.WriteAllText(other, "");
        using (FormMain f = Ui.Main())
        {
            // This builds a file drop holding the given paths, passes it to OnDragOver and returns
            // the effect it chose.
            DragDropEffects Over(params string[] files)
            {
                DragEventArgs e = new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                Ui.Call(f, "OnDragOver", e);
                return e.Effect;
            }
            // A folder, the same card listed twice, and a non-card file are all refused. Only a
            // single card file is accepted, with Link.
            Assert.Equal(DragDropEffects.None, Over(dir));
            Assert.Equal(DragDropEffects.None, Over(path, path));
            Assert.Equal(DragDropEffects.None, Over(other));
            Assert.Equal(DragDropEffects.Link, Over(path));

            Ui.AddImage(f, 0f, 0f, 5f, 5f);
            Editor card = Ui.Card(f);
            List<string> messages = new List<string>();
            // The drop is answered Cancel and then OK. The old editor may be disposed only after
            // OK, and each drop asks once, giving two messages.
            foreach (DialogResult answer in new[] { DialogResult.Cancel, DialogResult.OK })
            {
                Ui.Answer(() => Ui.Call(f, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.All, DragDropEffects.Link)),
                    Ui.Message(messages, answer));
                Assert.Equal(answer == DialogResult.OK, Ui.Get<bool>(card, "_disposed"));
            }
            Assert.Equal(2, messages.Count);
            AssertSameItems(f);
        }
    }

    [Fact]
    public void NewOrQuitWithUnsavedChangesAsksAndCancelKeepsTheCard()
    {
        using (FormMain f = Ui.Main())
        {
            Ui.AddImage(f, 0f, 0f, 5f, 5f);
            Editor card = Ui.Card(f);
            List<string> messages = new List<string>();
            // With unsaved changes, both New and Quit ask the same discard question. Cancel keeps
            // the form visible and the same editor.
            Ui.Answer(() => Ui.Click(f, "_tsmNew"), Ui.Message(messages, DialogResult.Cancel));
            Ui.Answer(() => Ui.Click(f, "_tsmQuit"), Ui.Message(messages, DialogResult.Cancel));
            Assert.Equal(new[] { "作業中のデータがあります。破棄しますか？", "作業中のデータがあります。破棄しますか？" }, messages);
            Assert.True(f.Visible);
            Assert.Same(card, Ui.Card(f));

            Ui.Answer(() => Ui.Click(f, "_tsmNew"), Ui.Message(messages, DialogResult.OK));
            Assert.True(Ui.Get<bool>(card, "_disposed"));
            Assert.Equal(GISelectionStatus.NoItemFirstOfAll, Ui.Card(f).SelectionStatus);
            Ui.AddImage(f, 0f, 0f, 5f, 5f);
            // After New is confirmed the form holds a new empty card. A further change followed by
            // Quit answered OK disposes the form.
            Ui.Answer(() => Ui.Click(f, "_tsmQuit"), Ui.Message(messages, DialogResult.OK));
            Assert.True(f.IsDisposed);
        }
        using (FormMain f = Ui.Main())
        {
            // A new card with no changes must close and be disposed without any question being
            // answered.
            Ui.Answer(() => f.Close());
            Assert.True(f.IsDisposed);
        }
    }
}
