using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DigiROP.Tests
{
    /// <summary>
    /// Drives the program's windows from tests: reads their controls, runs their handlers, and
    /// answers the modal windows a handler opens.
    /// </summary>
    static class Ui
    {
        const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;

        public static T Get<T>(object owner, string field)
        {
            for (var t = owner.GetType(); t != null; t = t.BaseType)
                if (t.GetField(field, Members) is FieldInfo f) return (T)f.GetValue(owner);
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        /// <summary>Runs a handler such as but_search_Click(sender, EventArgs.Empty).</summary>
        public static void Call(object owner, string handler)
        {
            for (var t = owner.GetType(); t != null; t = t.BaseType)
                if (t.GetMethod(handler, Members) is MethodInfo m) { m.Invoke(owner, new object[] { null, EventArgs.Empty }); return; }
            throw new MissingMethodException(owner.GetType().Name, handler);
        }

        /// <summary>
        /// Runs body; each window of type T that is shown meanwhile is handed once to answer, which
        /// must close it. Returns how many were answered.
        /// </summary>
        public static int Answer<T>(Action<T> answer, Action body) where T : Form
        {
            // Nor the test runner's context: the calls made while answering would wait for it.
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            var seen = new List<Form>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (var f in Application.OpenForms.OfType<T>().Where(f => f.Visible && !seen.Contains(f)).ToList())
                    {
                        seen.Add(f);
                        answer(f);
                    }
                };
                timer.Start();
                body();
            }
            return seen.Count;
        }
    }
}
