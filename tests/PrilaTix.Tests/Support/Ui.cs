using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrilaTix.Tests
{
    /// <summary>
    /// Answers the modal dialogs (message boxes and the program's own forms) that an action opens,
    /// as a user would: each dialog that opens is handed to the next handler, on the UI thread.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Runs the action; every modal dialog it opens goes to the next handler in turn. Fails
        /// when a dialog opens that no handler is left for, or when handlers are left unused.
        /// </summary>
        public static void WithDialogs(Action _action, params Action<Form>[] _handlers)
        {
            var _queue = new Queue<Action<Form>>(_handlers);
            var _seen = new HashSet<Form>();
            var _unexpected = new List<string>();
            var _timer = new Timer { Interval = 50 };
            _timer.Tick += (s, e) =>
            {
                foreach (Form _form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!_form.Modal || !_form.Visible || _seen.Contains(_form)) continue;
                    _seen.Add(_form);
                    if (_queue.Count == 0)
                    {
                        _unexpected.Add(_form.Text + ": " + MessageText(_form));
                        _form.DialogResult = DialogResult.Cancel;
                        continue;
                    }
                    _queue.Dequeue()(_form);
                }
            };
            _timer.Start();
            try { _action(); }
            finally { _timer.Stop(); _timer.Dispose(); }
            Assert.Empty(_unexpected);
            Assert.Empty(_queue);
        }

        /// <summary>
        /// A handler that closes a message box (or any dialog) with the given answer, keeping its
        /// text in the list when one is given.
        /// </summary>
        public static Action<Form> Answer(DialogResult _result, List<string> _texts = null)
        {
            return _form =>
            {
                if (_texts != null) _texts.Add(MessageText(_form));
                _form.DialogResult = _result;
            };
        }

        /// <summary>
        /// The text a message box shows (Mono keeps it in a private field), else the form title.
        /// </summary>
        public static string MessageText(Form _form)
        {
            FieldInfo _field = _form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return _field != null ? (string)_field.GetValue(_form) : _form.Text;
        }

        /// <summary>
        /// Pumps the message loop until the condition holds or the time is up.
        /// </summary>
        public static bool WaitFor(Func<bool> _condition, int _timeoutMs = 20000)
        {
            DateTime _until = DateTime.Now.AddMilliseconds(_timeoutMs);
            while (!_condition())
            {
                if (DateTime.Now > _until) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// A handler for a file dialog (under Mono a form of its own): types the path into its
        /// file name box and presses Save (or Open), as a user would.
        /// </summary>
        public static Action<Form> FileName(string _path)
        {
            return _form =>
            {
                List<Control> _all = new List<Control>();
                for (int i = -1; i < _all.Count; i++) _all.AddRange((i < 0 ? _form : _all[i]).Controls.Cast<Control>());
                _all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = _path;
                _all.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            };
        }

        /// <summary>
        /// Clicks any control as the mouse would (raises its OnClick).
        /// </summary>
        public static void Click(Control _control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// The first control of the given name and type below the parent.
        /// </summary>
        public static T Find<T>(Control _parent, string _name) where T : Control
        {
            return _parent.Controls.Find(_name, true).OfType<T>().First();
        }
    }
}
