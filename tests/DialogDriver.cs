using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Drives a dialog as a user would: a timer on its message loop closes each message box, keeping
/// its caption, and runs each step on the newest open window of the step's type once it is free.
/// </summary>
internal static class DialogDriver
{
    public static Control Find(Form f, string name) => f.Controls.Find(name, true)[0];

    public static Tuple<Type, Action<Form>> Step<T>(Action<T> act) where T : Form => Tuple.Create<Type, Action<Form>>(typeof(T), f => act((T)f));

    public static List<string> Drive(Form dialog, params Tuple<Type, Action<Form>>[] steps)
    {
        var captions = new List<string>();
        var queue = new Queue<Tuple<Type, Action<Form>>>(steps);
        var busy = new HashSet<Form>();
        var end = DateTime.Now.AddSeconds(60);
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            var open = Application.OpenForms.Cast<Form>().Where(x => x.Visible && !x.InvokeRequired).ToList();
            var box = open.FirstOrDefault(x => x.GetType().Name == "MessageBoxForm");
            if (box != null)
            {
                captions.Add(box.Text);
                box.Close();
                return;
            }
            if (DateTime.Now > end)
                open.ForEach(x => x.Close());
            var form = queue.Count == 0 ? null : open.LastOrDefault(x => x.GetType() == queue.Peek().Item1);
            if (form == null || busy.Contains(form))
                return;
            var act = queue.Dequeue().Item2;
            busy.Add(form);
            // Run outside the tick, which does not fire again while its handler runs.
            form.BeginInvoke(new Action(() => { act(form); busy.Remove(form); }));
        };
        timer.Start();
        dialog.ShowDialog();
        timer.Dispose();
        Assert.Empty(queue);
        return captions;
    }
}
