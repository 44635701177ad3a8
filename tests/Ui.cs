using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace velleTo.Tests
{
    /// <summary>Runs the program from its entry point on a thread of its own and drives its windows.</summary>
    static class Ui
    {
        internal static Thread StartProgram()
        {
            Thread t = new Thread(() => typeof(GlobalCommon).Assembly.EntryPoint.Invoke(null, null));
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            return t;
        }

        internal static Form WaitForForm(Func<Form, bool> match, int seconds)
        {
            Form found = null;
            Db.WaitFor(() => (found = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(match)) != null, seconds);
            Assert.True(found != null, "Open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name)));
            return found;
        }

        internal static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        internal static void Click(Form form, string button)
        {
            form.Invoke((MethodInvoker)(() => Find<Button>(form, button).PerformClick()));
        }

        internal static Form PassSplashAndDongleCheck(string button)
        {
            Form splash = WaitForForm(f => f is LoadUI, 20);
            Form check = WaitForForm(f => f is CheckSerialUI, 20);
            Assert.False(splash.Visible);
            Assert.Equal("Not found Hard Lock!", Find<Label>(check, "label1").Text);
            Click(check, button);
            return WaitForForm(f => f is MainUI, 20);
        }

        internal static void Close(Form form, Thread program)
        {
            // Dialogs left open by a failed step go first, so that the program can end.
            Func<Form, bool> dialog = f => f != form && f.Modal;
            foreach (Form open in Application.OpenForms.Cast<Form>().ToArray().Where(dialog))
                open.Invoke((MethodInvoker)open.Close);
            // A closed dialog's modal loop runs on until its next message, and the main window closed
            // within it posts no quit, since the loop's context is the dialog's: so the loop ends first.
            Assert.True(Db.WaitFor(() => !Application.OpenForms.Cast<Form>().Any(dialog), 10));
            // Now and then, for a cause not found, no quit reaches the loop even so: a window kept on
            // the program's thread then posts it.
            Control keeper = On(form, () => { Control c = new Control(); c.CreateControl(); return c; });
            form.Invoke((MethodInvoker)form.Close);
            if (!program.Join(5000))
                On(keeper, () =>
                {
                    Type msg = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
                    typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic,
                        null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
                        .Invoke(null, new object[] { keeper.Handle, Enum.ToObject(msg, 0x12), IntPtr.Zero, IntPtr.Zero });
                });
            Assert.True(program.Join(20000));
        }

        /// <summary>Runs on the window's thread.</summary>
        internal static T On<T>(Control control, Func<T> func)
        {
            return (T)control.Invoke(func);
        }

        internal static void On(Control control, Action action)
        {
            control.Invoke(action);
        }

        /// <summary>Clicks a menu item of the main window and waits for the window it opens.</summary>
        internal static Form Open(Form main, string menuItem, Func<Form, bool> match)
        {
            On(main, () => ((ToolStripMenuItem)main.MainMenuStrip.Items.Find(menuItem, true).Single()).PerformClick());
            Form window = WaitForForm(match, 10);
            Assert.Same(main, window.MdiParent);
            return window;
        }

        /// <summary>
        /// The program reads its files from its own folder; under the tests that is the test
        /// host's, so the file is put there and its path given.
        /// </summary>
        internal static string BesideHost(string file)
        {
            string path = System.IO.Path.Combine(Application.StartupPath, file);
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
            System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), path, true);
            return path;
        }

        /// <summary>Picks a colour in the colour dialog that the program has opened, and says OK.</summary>
        internal static void PickColor(int swatch)
        {
            Form dialog = WaitForForm(f => f.GetType().Name == "DialogForm" && f.Text == "Color", 10);
            On(dialog, () =>
            {
                Control[] swatches = All(dialog).Where(c => c.GetType().Name == "SmallColorControl").ToArray();
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(swatches[swatch], new object[] { EventArgs.Empty });
                dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            });
        }

        /// <summary>Types a path into the file dialog that the program has opened, and saves.</summary>
        internal static void SaveAs(string path)
        {
            Form dialog = WaitForForm(f => f.GetType().Name == "DialogForm" && f.Text == "Save As", 10);
            On(dialog, () =>
            {
                dialog.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                dialog.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            });
        }

        /// <summary>Closes the message box that the program shows, and gives its text.</summary>
        internal static string CloseMessage()
        {
            Form message = WaitForForm(f => f.GetType().Name == "MessageBoxForm", 10);
            string text = (string)message.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(message);
            On(message, () => message.Close());
            return text;
        }

        internal static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                    yield return d;
            }
        }

        /// <summary>Clicks a button without waiting, for one that opens a dialog.</summary>
        internal static void Press(Form window, string button)
        {
            window.BeginInvoke((MethodInvoker)(() =>
            {
                Control c = window.Controls.Find(button, true).SingleOrDefault();
                if (c != null)
                    ((Button)c).PerformClick();
                else
                    ToolItem(window, button).PerformClick();
            }));
        }

        internal static ToolStripItem ToolItem(Form window, string name)
        {
            return All(window).OfType<ToolStrip>().SelectMany(t => t.Items.Find(name, true)).Single();
        }

        /// <summary>
        /// The graph's toolbar and menu: Print opens the print dialog, Save writes a JPEG, Copy
        /// says it copied, and the background colour chosen from the graph's menu is kept in the
        /// registry for the window opened anew.
        /// </summary>
        internal static void CheckGraphTools(Form main, Form window, string menuItem, string registryName)
        {
            string jpeg = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "velleto-" + Guid.NewGuid().ToString("N") + ".jpg");
            ZedGraph.ZedGraphControl zg = On(window, () => Find<ZedGraph.ZedGraphControl>(window, "zg1"));
            Press(window, "btnPrint");
            Form print = WaitForForm(f => f.GetType().Name == "DialogForm" && f.Text == "Print", 10);
            On(print, () => print.Controls.OfType<Button>().Single(b => b.Text == "Cancel").PerformClick());

            Press(window, "btnSave");
            SaveAs(jpeg);
            Assert.True(Db.WaitFor(() => System.IO.File.Exists(jpeg) && new System.IO.FileInfo(jpeg).Length > 0, 10));
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, System.IO.File.ReadAllBytes(jpeg).Take(2).ToArray());
            System.IO.File.Delete(jpeg);

            Press(window, "btnCopy");
            Assert.Contains("Clip", CloseMessage(), StringComparison.OrdinalIgnoreCase);

            On(window, () => zg.ContextMenuStrip.Show(zg, new System.Drawing.Point(40, 40)));
            window.BeginInvoke((MethodInvoker)(() =>
            {
                ToolStripItem item = zg.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => (string)i.Tag == "background_color");
                zg.ContextMenuStrip.Close();
                item.PerformClick();
            }));
            PickColor(20);
            string silver = System.Drawing.Color.Silver.ToArgb().ToString();
            Assert.True(Db.WaitFor(() => ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_DRAVEVIO", registryName) == silver, 10));
            On(window, () => window.Close());
            Form again = Open(main, menuItem, f => f.GetType() == window.GetType());
            Assert.Equal(silver, On(again, () => Find<ZedGraph.ZedGraphControl>(again, "zg1").GraphPane.Chart.Fill.Color.ToArgb().ToString()));
        }

        /// <summary>Starts the program, passes the dongle check with OK and gives the main window.</summary>
        internal static Form StartLive(out Thread program)
        {
            program = StartProgram();
            return PassSplashAndDongleCheck("btnOK");
        }
    }
}
