using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CS_Generate_window_frame_Net_m054;
using Xunit;

/// <summary>Opens the dialog as the host does and reaches its parts as InitializeComponent joins them.</summary>
internal sealed class Dialog : IDisposable
{
    public readonly CSGeneratewindowframeNetm054Form Form;

    public Dialog(string attributesPath = null)
    {
        // Each dialog gets its own attributes path, so one test's saved values never reach
        // another.
        Form = new CSGeneratewindowframeNetm054Form { AttributesPath = attributesPath ?? Path.GetTempFileName() + ".attributes" };
        Form.Show();
        // The opening restores the highlights on the first timer tick, which writes the count label.
        PumpUntil(() => Get<Label>("countLabel").Text.Length > 0);
    }

    /// <summary>
    /// A renamed field makes GetField return null, and the cast then fails with a
    /// NullReferenceException rather than a clear message.
    /// </summary>
    public T Get<T>(string field) =>
        (T)typeof(CSGeneratewindowframeNetm054Form).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);

    /// <summary>
    /// The search goes through nested controls; Single throws when no control or more than one has
    /// the name.
    /// </summary>
    public T Control<T>(string name) where T : Control => (T)Form.Controls.Find(name, true).Single();

    /// <summary>
    /// The handler runs as if the form raised the event itself, with empty arguments.
    /// </summary>
    public void Call(string handler) =>
        typeof(CSGeneratewindowframeNetm054Form).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { Form, EventArgs.Empty });

    /// <summary>
    /// Members are numbered from 1: member 1 is frameParts[0].
    /// </summary>
    public ConnectionPanel Member(int number) => Get<System.Collections.Generic.List<ConnectionPanel>>("frameParts")[number - 1];

    public void Highlight(params int[] members)
    {
        foreach (int number in members) Member(number).IsHighlighted = true;
        typeof(CSGeneratewindowframeNetm054Form).GetMethod("RefreshPreview", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, null);
    }

    /// <summary>
    /// The result is in ascending member order, so tests compare it with sorted arrays.
    /// </summary>
    public int[] Highlighted() => Enumerable.Range(1, 24).Where(n => Member(n).IsHighlighted).ToArray();

    public string Count => Get<Label>("countLabel").Text;

    /// <summary>
    /// Messages are pumped for at most five seconds so timer ticks can run; the final assert turns
    /// a timeout into a failure instead of a hang.
    /// </summary>
    public void PumpUntil(Func<bool> done)
    {
        var clock = Stopwatch.StartNew();
        while (!done() && clock.ElapsedMilliseconds < 5000) Application.DoEvents();
        Assert.True(done(), "the dialog did not get there");
    }

    public void Dispose()
    {
        Form.Close();
        Form.Dispose();
    }
}
