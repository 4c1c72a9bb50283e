/*
 * Builds a shown demo form on a freshly written simulated network after emptying the form's
 * database folder, then runs its search handler. Tests then call private handlers and read private
 * members by reflection, open a grid row's device page and take that page's device; Dispose closes
 * the form.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DeviceSdkDemoGui;
using TorlaRel;

namespace TorlaRel.Tests
{
    /// <summary>
    /// Drives the demo as the program joins it: a shown DemoForm on the stand-in's network, its
    /// private controls and handlers reached by reflection.
    /// </summary>
    internal sealed class Ui : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public readonly DemoForm Form;

        public Ui(string devices = Sim.Network)
        {
            // Deletes every file in the folder so files from an earlier form do not carry into
            // this one.
            foreach (string file in Directory.GetFiles(DemoForm.FileUtils.dbpath))
            {
                File.Delete(file);
            }
            Sim.UseNetwork(devices);
            Form = new DemoForm();
            Form.Show();
            Click(Form, "btnSearch_Click");
        }

        public static T Get<T>(object owner, string name)
        {
            var field = owner.GetType().GetField(name, Any);
            // Fields are tried first; a name matching neither a field nor a property throws
            // NullReferenceException.
            return (T)(field != null ? field.GetValue(owner) : owner.GetType().GetProperty(name, Any).GetValue(owner));
        }

        public static void Click(object owner, string handler, EventArgs args = null)
        {
            // Handlers get a null sender, and null args become EventArgs.Empty.
            owner.GetType().GetMethod(handler, Any).Invoke(owner, new object[] { null, args ?? EventArgs.Empty });
        }

        public string Log => Get<TextBox>(Form, "tbLog").Text;

        /// <summary>Opens the found device in the given grid row; returns the page's inner form.</summary>
        public UserControl Open(int row)
        {
            Form.GetType().GetMethod("dgvDevices_CellDoubleClick", Any).Invoke(Form, new object[] { null, new DataGridViewCellEventArgs(0, row) });
            return Page();
        }

        public UserControl Page()
        {
            // Reads PageForm from whichever tab is currently selected.
            return Get<UserControl>(Get<TabControl>(Form, "tabDevices").SelectedTab, "PageForm");
        }

        public static AbstractDevice Device(UserControl page) => Get<AbstractDevice>(page, "CurrentDevice");

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }
    }
}
