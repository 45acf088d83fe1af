using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PrilaTix.Tests
{
    /// <summary>
    /// Starts the program as a user does (Program.Main with its command line), answers the
    /// dialogs it shows before the main window is ready, runs the test on the shown dashboard
    /// inside the program's message loop, then closes the window, confirming the close.
    /// </summary>
    static class App
    {
        public static void Run(string[] _args, Action<Form_Dashboard> _test, params Action<Form>[] _startupDialogs)
        {
            var _queue = new Queue<Action<Form>>(_startupDialogs);
            var _seen = new HashSet<Form>();
            var _unexpected = new List<string>();
            Exception _failure = null;
            bool _started = false;
            var _timer = new Timer { Interval = 100 };
            _timer.Tick += (s, e) =>
            {
                bool _answered = false;
                foreach (Form _form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!_form.Modal || !_form.Visible || _seen.Contains(_form)) continue;
                    _seen.Add(_form);
                    _answered = true;
                    if (_queue.Count == 0) { _unexpected.Add(Ui.MessageText(_form)); _form.DialogResult = DialogResult.Cancel; }
                    else _queue.Dequeue()(_form);
                }
                Form_Dashboard _dashboard = Application.OpenForms.OfType<Form_Dashboard>().FirstOrDefault();
                // A dialog answered in this tick closes only when the tick returns.
                if (_answered || _started || _dashboard == null || !_dashboard.Visible || _queue.Count > 0) return;
                _started = true;
                _timer.Stop();
                try { _test(_dashboard); }
                catch (Exception _ex) { _failure = _ex; }
                finally { Ui.WithDialogs(() => _dashboard.Close(), Ui.Answer(DialogResult.Yes)); }
            };
            _timer.Start();
            try
            {
                typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { _args });
            }
            finally { _timer.Stop(); _timer.Dispose(); }
            if (_failure != null) throw new TargetInvocationException(_failure);
            Assert.Empty(_unexpected);
            Assert.True(_started, "the main window never showed");
        }

        /// <summary>The control of the given name anywhere in the dashboard.</summary>
        public static T Get<T>(Form_Dashboard _dashboard, string _name) where T : Control
        {
            return Ui.Find<T>(_dashboard, _name);
        }
    }
}
