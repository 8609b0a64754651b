using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives the program's modal windows from a test: each step gets the next window that opens.
    /// </summary>
    static class Ui
    {
        public static List<string> messages = new List<string>();
        static List<Timer> timers = new List<Timer>();
        public static Exception failure;

        /// <summary>Forgets the messages and the steps that an earlier test left unused.</summary>
        public static void reset()
        {
            messages.Clear();
            failure = null;
            timers.ForEach(timer => timer.Dispose());
            timers.Clear();
        }

        public static void answer(params Action<Form>[] steps)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            HashSet<Form> done = new HashSet<Form>();
            Timer timer = new Timer { Interval = 20 };
            timers.Add(timer);
            timer.Tick += (sender, e) =>
            {
                if (queue.Count == 0)
                {
                    timer.Stop();
                    return;
                }
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && !done.Contains(f));
                if (form == null) return;
                done.Add(form);
                try
                {
                    queue.Dequeue()(form);
                }
                catch (Exception stepFailure)
                {
                    // A failed step closes its window, so that the test goes on to report it.
                    failure = failure ?? stepFailure;
                    form.Close();
                }
            };
            timer.Start();
        }

        /// <summary>A message box: its text is kept, and it is closed with the given button.</summary>
        public static Action<Form> message(DialogResult result)
        {
            return form =>
            {
                messages.Add((string)get(form, "msgbox_text"));
                form.DialogResult = result;
            };
        }

        /// <summary>A file dialog: the path is typed as its file name, then its Open/Save button is clicked.</summary>
        public static Action<Form> fileDialog(FileDialog dialog, string path)
        {
            return form =>
            {
                ((ComboBox)get(dialog, "fileNameComboBox")).Text = path;
                click(dialog, "openSaveButton");
            };
        }

        public static object get(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null) return field.GetValue(owner);
            }
            throw new MissingFieldException(name);
        }

        public static T get<T>(object owner, string name)
        {
            return (T)get(owner, name);
        }

        public static object call(object owner, string name, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Clicks a menu item or button of a form as a person would.</summary>
        public static void click(object owner, string name)
        {
            object item = get(owner, name);
            if (item is ToolStripItem) ((ToolStripItem)item).PerformClick();
            else call(item, "OnClick", EventArgs.Empty);
        }
    }
}
