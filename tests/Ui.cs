using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NameCard;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives FormMain as a user would: menu presses, mouse, and answers to its modal dialogs.</summary>
static class Ui
{
    const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

    public static T Get<T>(object o, string name)
    {
        // Instance lookups leave out private fields declared in base types, so each base type is
        // searched in turn.
        for (Type t = o.GetType(); ; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, Any);
            if (f != null) return (T)f.GetValue(o);
        }
    }

    public static object Call(object o, string method, params object[] args)
    {
        return o.GetType().GetMethod(method, Any).Invoke(o, args);
    }

    /// <summary>A new empty folder for a test's files.</summary>
    public static string Folder(string name)
    {
        string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "namecard-tests", name);
        if (System.IO.Directory.Exists(dir)) System.IO.Directory.Delete(dir, true);
        System.IO.Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>The main window as Program makes it.</summary>
    public static FormMain Main(bool newCard = true)
    {
        FormMain f = new FormMain();
        f.Show();
        if (newCard) Click(f, "_tsmNew");
        return f;
    }

    public static Editor Card(FormMain f) { return Get<Editor>(f, "_card"); }

    public static void Click(object o, string item)
    {
        object c = Get<object>(o, item);
        if (c is Button b) b.PerformClick(); else ((ToolStripItem)c).PerformClick();
    }

    public static bool Enabled(FormMain f, string item) { return Get<ToolStripItem>(f, item).Enabled; }

    /// <summary>Runs action; each modal dialog it opens is answered by the next handler, in order.</summary>
    public static void Answer(Action action, params Action<Form>[] handlers)
    {
        // Each modal dialog that opens while action runs takes the next handler. Every handler
        // must be used, or the queue check at the end fails.
        Queue<Action<Form>> queue = new Queue<Action<Form>>(handlers);
        HashSet<Form> busy = new HashSet<Form>();
        Exception error = null;
        int ticks = 0;
        // A 50 ms timer keeps firing inside the modal loop of ShowDialog, so it can reach dialogs
        // that action blocks on.
        using (Timer timer = new Timer { Interval = 50 })
        {
            timer.Tick += (s, e) =>
            {
                // OpenForms covers the whole process, so tests running at once could answer each
                // other's dialogs.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
                // A dialog whose handler is still pending is skipped, so it never gets two
                // handlers.
                if (top == null || busy.Contains(top)) return;
                // Extra dialogs, dialogs after a failed handler, and any past the 400th answered
                // are cancelled so the test cannot hang.
                if (queue.Count == 0 || error != null || ++ticks > 400)
                {
                    top.DialogResult = DialogResult.Cancel;
                    return;
                }
                Action<Form> h = queue.Dequeue();
                busy.Add(top);
                // The handler runs after Tick returns, so a message box it opens, for instance by
                // pressing OK, is answered on a later tick.
                top.BeginInvoke(new Action(() =>
                {
                    try { h(top); }
                    catch (Exception ex) { error = ex; top.DialogResult = DialogResult.Cancel; }
                    busy.Remove(top);
                }));
            };
            timer.Start();
            action();
        }
        if (error != null) throw new Exception("dialog handler failed", error);
        Assert.Empty(queue);
    }

    /// <summary>Fills a dialog of type T and presses its OK button.</summary>
    public static Action<Form> Ok<T>(Action<T> fill) where T : Form
    {
        return f => { fill(Assert.IsType<T>(f)); Click(f, "_btnOk"); };
    }

    /// <summary>Fills the dialog that action opens and presses OK; the messages it refuses with, then it is cancelled.</summary>
    public static List<string> Refusal<T>(Action action, Action<T> fill) where T : Form
    {
        List<string> messages = new List<string>();
        // Only the first refusal message is logged. The dialog stays open after it and is then
        // cancelled.
        Answer(action, Ok(fill), Message(messages), d => d.DialogResult = DialogResult.Cancel);
        return messages;
    }

    /// <summary>Answers a MessageBox with the given button, noting its text.</summary>
    public static Action<Form> Message(List<string> log, DialogResult result = DialogResult.OK)
    {
        return f => { log.Add(Get<string>(f, "msgbox_text")); f.DialogResult = result; };
    }

    /// <summary>Answers an open or save file dialog with a path.</summary>
    public static Action<Form> File(string path)
    {
        return f =>
        {
            FileDialog d = Get<FileDialog>(f, "owner");
            Get<ComboBox>(d, "fileNameComboBox").Text = path;
            Get<Button>(d, "openSaveButton").PerformClick();
        };
    }

    /// <summary>Presses OK in the print dialog.</summary>
    public static void PrintOk(Form f) { Get<Button>(Get<PrintDialog>(f, "owner"), "accept_button").PerformClick(); }

    /// <summary>A left click on the card at a point in mm, at the window's scale.</summary>
    public static void ClickAt(FormMain f, float xmm, float ymm, MouseButtons button = MouseButtons.Left)
    {
        // The mm offset is turned into inches, scaled, then turned into pixels. At scale 1 and 96
        // dpi, 10 mm gives 37.8, rounded to 38 px.
        float k = Get<float>(f, "_scale") / 25.4f;
        int x = (int)Math.Round(xmm * k * Get<float>(f, "_dpix"));
        // Mouse coordinates start above the menu strip, so its height is added.
        int y = (int)Math.Round(ymm * k * Get<float>(f, "_dpiy")) + Get<MenuStrip>(f, "_msMain").Height;
        Call(f, "OnMouseDown", new MouseEventArgs(button, 1, x, y, 0));
    }

    /// <summary>Puts a blank picture of the given size (mm, 4 pixels a mm) on the card, selected alone.</summary>
    public static void AddImage(FormMain f, float x, float y, float w, float h)
    {
        Card(f).InsertImage(new Bitmap((int)(w * 4), (int)(h * 4)), new SizeF(w, h), new PointF(x, y));
        ClickAt(f, x + w / 2, y + h / 2);
    }

    public static PointF Pos(FormMain f, int i) { return Get<NameCard.NameCard>(Card(f), "_card")[i].Positionmm; }
}
