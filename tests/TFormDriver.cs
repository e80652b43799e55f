using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MBNetController;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace InitSolrilor.Tests
{
    /// <summary>
    /// Form1 shown, with the controller stand-in on a free loopback port and a copy of the example
    /// configuration folder typed into its fields, as a user fills them.
    /// </summary>
    public sealed class TFormDriver : IDisposable
    {
        public const string Password = "stand-in";
        public readonly TMBNetController Controller = new TMBNetController(IPAddress.Loopback, 0, Password);
        public readonly Form1 Form = new Form1();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "InitSolrilor" + Guid.NewGuid().ToString("N"));
        private int FSeen;

        public TFormDriver()
        {
            Directory.CreateDirectory(Folder);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "example")))
                File.Copy(file, Path.Combine(Folder, Path.GetFileName(file)));
            Controller.Start();
            Form.Show();
            Get<TextBox>("textIP").Text = "127.0.0.1:" + Controller.Port;
            Get<TextBox>("textPassword").Text = Password;
            Get<TextBox>("textConfigFile").Text = Path.Combine(Folder, "SolrilorConfig.xml");
            Get<TextBox>("textPathUsers").Text = Folder;
            Get<TextBox>("textNewMNOPS").Text = Path.Combine(Folder, "OPSConfigMN_New.xml");
            Get<TextBox>("textNewCUOPS").Text = Path.Combine(Folder, "OPSConfigCU_New.xml");
        }

        public T Get<T>(string aName)
        {
            return (T)typeof(Form1).GetField(aName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public string Log
        {
            get { return Get<RichTextBox>("rtextLog").Text; }
        }

        /// <summary>
        /// Clicks a button or menu item through its Click event, as the Designer wired it. A window
        /// the click leaves open (a message box) is closed after two seconds, so the test goes on
        /// and fails on what the log lacks.
        /// </summary>
        public void Click(string aName)
        {
            object item = Get<object>(aName);
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 2000 })
            {
                timer.Tick += (aSender, aArgs) => Application.OpenForms.Cast<Form>().First(f => f != Form).Close();
                timer.Start();
                item.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item, new object[] { EventArgs.Empty });
            }
        }

        public string Items(string aList)
        {
            return String.Join("; ", Get<ListBox>(aList).Items.Cast<object>());
        }

        public void Select(string aList, string aItem)
        {
            Get<ListBox>(aList).SelectedItem = aItem;
            Assert.Equal(aItem, Get<ListBox>(aList).SelectedItem);
        }

        /// <summary>
        /// Pumps the window until the log, after the last line found, holds aText; returns its line.
        /// </summary>
        public string WaitLog(string aText)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            int at;
            while ((at = Log.IndexOf(aText, FSeen, StringComparison.Ordinal)) < 0)
            {
                Assert.True(DateTime.Now < end, String.Format("no \"{0}\" in the log after:\n{1}", aText, Log.Substring(FSeen)));
                Application.DoEvents();
                Thread.Sleep(5);
            }
            string log = Log;
            int start = log.LastIndexOf('\n', at) + 1, stop = log.IndexOf('\n', at);
            FSeen = at + aText.Length;
            return log.Substring(start, ((stop < 0) ? log.Length : stop) - start).TrimEnd('\r');
        }

        public void Connect()
        {
            Click("tbStart");
            WaitLog("КСК: подключение оператора");
        }

        /// <summary>
        /// Connects and runs Инициализация → Дерево устройств with UseMNOPS checked.
        /// </summary>
        public void ConnectWithTree()
        {
            Connect();
            Get<CheckBox>("chUseMNOPS").Checked = true;
            Click("miInitDevTree");
            WaitLog("Инициализация дерева устройств: завершено");
        }

        /// <summary>
        /// The controller's numerical info (Контроллеры tab), as logged.
        /// </summary>
        public string Info(string aController)
        {
            Select("lbCUs", aController);
            Click("btRequestNumericalParams");
            return WaitLog(aController + ": устройств в дереве");
        }

        public void Dispose()
        {
            if (Get<ToolStripButton>("tbStop").Enabled)
            {
                Click("tbStop");
                WaitLog("Завершение опроса");
            }
            Form.Dispose();
            Controller.Stop();
            Directory.Delete(Folder, true);
        }
    }
}
