/*
 * Drives a Windows Forms front end for a DutyPoll.TPollTask: it starts and stops polling, hands
 * XML configuration documents to the task's init and change methods, and sends single commands to
 * devices picked from lists. The task reports back through three events that may fire off the UI
 * thread, so each handler marshals onto it with Invoke before touching controls. Starting the poll
 * loads the device tree and the OPS file. Only after Start returns true are the per-type lists
 * filled, each List<XElement> in step with its list box so that SelectedIndex picks the matching
 * XElement. Menu handlers reload their XML from disk on every click.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace InitSolrilor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds the form. InitializeComponent has to run first because InitializePoll sets
        /// properties on toolbar buttons that stay null until it has created them.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            InitializePoll();
        }

        /// <summary>
        /// Puts the toolbar into its stopped state and creates the single poll task. That task's
        /// events feed the log, the progress bar and stop handling for the life of the form.
        /// </summary>
        private void InitializePoll()
        {

            // Only Start is usable before a poll is running. Stop, the init menu and Clear wait
            // for a successful PollTask.Start, and OnStopPoll returns the toolbar to this same
            // state.
            tbStart.Enabled = true;
            tbStop.Enabled = false;
            miInit.Enabled = false;
            tbClear.Enabled = false;
            // Most handlers call PollTask without checking it, relying on this object existing
            // from construction on; a few still test it for null.
            PollTask = new DutyPoll.TPollTask();
            // Handlers are attached before any Start call, so no message, progress or termination
            // report from the task can be missed.
            PollTask.OnMessage += OnMessage;
            PollTask.OnTerminate += OnPollTerminate;
            PollTask.OnInit += OnInitProgress;
        }

        #region Обработчики событий

        /// <summary>
        /// Receives a log line and an optional time stamp from the task. When called from another
        /// thread, Invoke runs WriteMessageToLog on the UI thread and blocks the caller until the
        /// text is appended. Lines raised from any one thread therefore appear in the order they
        /// were raised.
        /// </summary>
        private void OnMessage(String aText, string aDT)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string, string>(WriteMessageToLog), aText, aDT);
            }
            else
            {
                this.WriteMessageToLog(aText, aDT);
            }
        }

        /// <summary>
        /// Marshals the init progress percentage the same way as OnMessage, because a ProgressBar
        /// may only be changed on the thread that created it.
        /// </summary>
        private void OnInitProgress(int aPercent)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<int>(ShowInitProgress), aPercent);
            }
            else
            {
                this.ShowInitProgress(aPercent);
            }
        }

        /// <summary>
        /// Appends one line of the form "time text" plus CRLF to the log box. For example, aDT ""
        /// with text "X" gives the current local time, a space, then "X". A non-empty aDT is
        /// written exactly as given.
        /// </summary>
        private void WriteMessageToLog(String aText, string aDT)
        {
            // Only the empty string switches to DateTime.Now. A null aDT is not equal to "", so it
            // takes the else branch and prints as an empty time field.
            if (aDT == "")
                rtextLog.AppendText(String.Format("{0} {1}\r\n", DateTime.Now, aText));
            else
                rtextLog.AppendText(String.Format("{0} {1}\r\n", aDT, aText));
        }

        /// <summary>
        /// The progress bar keeps its designer defaults, a range of 0 to 100, so the task should
        /// report percentages; ProgressBar.Value throws ArgumentOutOfRangeException for a value
        /// outside Minimum..Maximum.
        /// </summary>
        private void ShowInitProgress(int aPercent)
        {
            pbInit.Value = aPercent;
        }

        /// <summary>
        /// Called by the task when polling ends. It is public and marshals through a MethodInvoker
        /// so the toolbar reset always runs on the UI thread.
        /// </summary>
        public void OnPollTerminate()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(OnStopPoll));
            }
            else
            {
                OnStopPoll();
            }
        }

        /// <summary>
        /// Logs the end of polling with a local time stamp and resets the toolbar to the state set
        /// in InitializePoll. The device lists filled on Start are left as they are, so the command
        /// buttons still find entries while no poll runs.
        /// </summary>
        private void OnStopPoll()
        {
            WriteMessageToLog("Завершение опроса", "");
            tbStart.Enabled = true;
            tbStop.Enabled = false;
            miInit.Enabled = false;
            tbClear.Enabled = false;
        }
        #endregion

        #region обработка кнопок
        /// <summary>
        /// Rebuilds the door list from the device tree. Descendants searches every depth below the
        /// root, so a Door element is found anywhere in the tree.
        /// </summary>
        private void LoadDoorList(XDocument aDevTree)
        {
            // Clear empties the previous list object, and the assignment below then replaces the
            // field with a new list from ToList. Doors and lbDoors are therefore rebuilt together
            // from the same query.
            Doors.Clear();
            // двери
            lbDoors.Items.Clear();
            // A Door with no DoorType child or with DoorType "0" lands here. DoorType "1" goes to
            // Turns and "2" to Gates, so a Door with any other DoorType value appears in none of
            // the three lists.
            Doors = aDevTree.Root.Descendants("Door").Where(e => (e.Element("DoorType") == null) || (e.Element("DoorType").Value == "0")).ToList();
            // Items are added in the order of Doors, keeping list box index i equal to Doors[i];
            // the door handlers index Doors with lbDoors.SelectedIndex and depend on that. A Door
            // without a Name child makes .Value throw a NullReferenceException here.
            foreach (XElement a in Doors)
            {
                lbDoors.Items.Add(a.Element("Name").Value);
            }
        }

        /// <summary>
        /// Fills Turns and lbTurns in the same order from Door elements whose DoorType is "1". The
        /// null test runs first, so doors without a DoorType are skipped rather than dereferenced.
        /// </summary>
        private void LoadTurnList(XDocument aDevTree)
        {
            Turns.Clear();
            // турникеты
            lbTurns.Items.Clear();
            Turns = aDevTree.Root.Descendants("Door").Where(e => (e.Element("DoorType") != null) && (e.Element("DoorType").Value == "1")).ToList();
            foreach (XElement a in Turns)
                lbTurns.Items.Add(a.Element("Name").Value);
        }

        /// <summary>
        /// Every Input element in the device tree becomes an entry of Zones, and the arm and disarm
        /// zone buttons send its ID with the zone device type.
        /// </summary>
        private void LoadZoneList(XDocument aDevTree)
        {
            Zones.Clear();
            // зоны ОПС
            lbZones.Items.Clear();
            Zones = aDevTree.Root.Descendants("Input").ToList();
            foreach (XElement a in Zones)
                lbZones.Items.Add(a.Element("Name").Value);
        }

        /// <summary>
        /// Builds one combined part list from two documents in a fixed order: first the children of
        /// every Parts element in the device tree, then the children of GlobalParts and of
        /// PartGroups in the OPS config. Each kind gets its own suffix in lbParts, and Parts
        /// receives the same elements in the same order. For example, two local parts and one
        /// global part give indexes 0 and 1 to the local ones and 2 to the global one in both
        /// lists.
        /// </summary>
        private void LoadPartList(XDocument aDevTree, XDocument aOPSConfig)
        {
            Parts.Clear();
            // разделы ОПС
            lbParts.Items.Clear();
            List<XElement> lr = aDevTree.Root.Descendants("Parts").Elements().ToList();
            foreach (XElement a in lr)
                lbParts.Items.Add(String.Format("{0} (ЛР)", a.Element("Name").Value));
            // Parts is extended right after each group's names are listed, so the running indexes
            // of Parts and lbParts stay equal.
            Parts.AddRange(lr);

            // The OPS document is searched at any depth for GlobalParts, and each of its child
            // elements counts as a part whatever its element name.
            lr = aOPSConfig.Root.Descendants("GlobalParts").Elements().ToList();
            foreach (XElement a in lr)
                lbParts.Items.Add(String.Format("{0} (ГР)", a.Element("Name").Value));
            Parts.AddRange(lr);

            // Group entries come last. The arm and disarm part handlers recognise them by a
            // GroupID child, not by their position.
            lr = aOPSConfig.Root.Descendants("PartGroups").Elements().ToList();
            foreach (XElement a in lr)
                lbParts.Items.Add(String.Format("{0} (Группа)", a.Element("Name").Value));
            Parts.AddRange(lr);
        }

        /// <summary>
        /// Rebuilds the outs list, taking only Out elements that sit directly under an Outs
        /// element.
        /// </summary>
        private void LoadOutList(XDocument aDevTree)
        {
            Outs.Clear();
            lbOuts.Items.Clear();
            // Outs keeps only the Out elements that have a Name, in the same order as lbOuts.
            Outs = aDevTree.Root.Descendants("Outs").Elements("Out").Where(e => e.Element("Name") != null).ToList();
            foreach (XElement e in Outs)
                lbOuts.Items.Add(e.Element("Name").Value);
        }

        /// <summary>
        /// Each Device element gives one controller entry, named through its MBDev child; a Device
        /// without MBDev, or an MBDev without Name, throws here. The controller buttons later read
        /// the ID from the same MBDev child.
        /// </summary>
        private void LoadDeviceList(XDocument aDevTree)
        {
            Devices.Clear();
            lbCUs.Items.Clear();
            Devices = aDevTree.Root.Descendants("Device").ToList();
            foreach (XElement e in Devices)
                lbCUs.Items.Add(e.Element("MBDev").Element("Name").Value);
        }

        /// <summary>
        /// Gates gets the Door elements with DoorType "2" in document order, matched to lbGates by
        /// index.
        /// </summary>
        private void LoadGateList(XDocument aDevTree)
        {
            Gates.Clear();
            lbGates.Items.Clear();
            Gates = aDevTree.Root.Descendants("Door").Where(e => (e.Element("DoorType") != null) && (e.Element("DoorType").Value == "2")).ToList();
            foreach (XElement a in Gates)
                lbGates.Items.Add(a.Element("Name").Value);
        }

        /// <summary>
        /// Reader entries come from every Reader element at any depth of the device tree.
        /// </summary>
        private void LoadReaderList(XDocument aDevTree)
        {
            Readers.Clear();
            lbReaders.Items.Clear();
            Readers = aDevTree.Root.Descendants("Reader").ToList();
            foreach (XElement e in Readers)
                lbReaders.Items.Add(e.Element("Name").Value);
        }

        /// <summary>
        /// Загрузка списков устройств для управления.
        /// </summary>
        /// <param name="aDevTree">Конфигурация дерева устройств</param>
        /// <param name="aOPSConfig">Конфигурация ОПС</param>
        private void LoadListsForControl(XDocument aDevTree, XDocument aOPSConfig)
        {
            // Each loader clears and refills its own list pair, so the order of these calls does
            // not matter. Only LoadPartList also needs the OPS document.
            LoadDoorList(aDevTree);
            LoadTurnList(aDevTree);
            LoadGateList(aDevTree);
            LoadReaderList(aDevTree);
            LoadZoneList(aDevTree);
            LoadPartList(aDevTree, aOPSConfig);
            LoadOutList(aDevTree);
            LoadDeviceList(aDevTree);
        }

        /// <summary>
        /// Starts polling. Both the device tree path and the users folder must be set, because
        /// Start receives the folder, the loaded device tree and OPSConfigMN.xml from that folder.
        /// It also gets the address, the password and both check box flags as initial settings.
        /// </summary>
        private void tbStart_Click(object sender, EventArgs e)
        {
            if ((textConfigFile.Text != "") && (textPathUsers.Text != ""))
            {
                try
                {
                    // Both documents are loaded before Start is called. A missing or malformed
                    // file therefore stops here and shows the message box without touching the
                    // task.
                    XDocument fconfig = XDocument.Load(textConfigFile.Text);
                    // The folder and file name are joined with one backslash, giving the folder
                    // path followed by \OPSConfigMN.xml.
                    XDocument fOPS = XDocument.Load(String.Format(@"{0}\{1}", textPathUsers.Text, "OPSConfigMN.xml"));
                    // Controls change only when Start returns true. On false the toolbar stays in
                    // its stopped state and nothing more happens in this handler.
                    if (PollTask.Start(textPathUsers.Text, textIP.Text, textPassword.Text, fconfig, fOPS, chLog.Checked, chShowDevStates.Checked))
                    {
                        // These four settings are the reverse of InitializePoll. Start becomes
                        // disabled so it cannot be clicked again on the running task, and the
                        // other three become usable.
                        tbStart.Enabled = false;
                        tbStop.Enabled = true;
                        miInit.Enabled = true;
                        tbClear.Enabled = true;
                        // The lists are filled from the same documents just passed to Start. An
                        // exception while filling them is caught below and shows the file message,
                        // although the poll is already running by then.
                        LoadListsForControl(fconfig, fOPS);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Не удалось открыть файл конфигурации!");
                }
            }
            else
            {
                MessageBox.Show("Сначала укажите файл конфигурации.");
            }
        }

        /// <summary>
        /// Only asks the task to stop. The toolbar is reset later in OnStopPoll, when the task
        /// raises OnTerminate.
        /// </summary>
        private void tbStop_Click(object sender, EventArgs e)
        {
            if (PollTask != null)
                PollTask.Stop();            
        }

        /// <summary>
        /// Lets the user pick the device tree file. The dialog offers .xml files only, and a
        /// cancelled dialog leaves the path unchanged.
        /// </summary>
        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "(*.xml)|*.xml";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textConfigFile.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Forwards to PollTask.ClearConfig. The button is enabled only while a poll runs.
        /// </summary>
        private void tbClear_Click(object sender, EventArgs e)
        {
            PollTask.ClearConfig();
        }

        /// <summary>
        /// Picks the folder from which the other configuration files are read under fixed file
        /// names.
        /// </summary>
        private void btnSelectPathUsers_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textPathUsers.Text = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// Passes the new log flag to the task at once. Start also receives the current value, so
        /// the setting applies both before and during polling.
        /// </summary>
        private void chLog_CheckedChanged(object sender, EventArgs e)
        {
            if (PollTask != null)
                PollTask.SetWriteLog(chLog.Checked);
        }



        /// <summary>
        /// Calls BreakInit on the task. Unlike Stop and Clear, this button is never disabled.
        /// </summary>
        private void tbBreak_Click(object sender, EventArgs e)
        {
            PollTask.BreakInit();
        }

        /// <summary>
        /// Sends the device tree, OPSConfigMN.xml from the users folder and the two check box flags
        /// to InitDevTree. Only the device tree path is checked for emptiness; a missing OPS file
        /// is caught by this handler and shows the same message.
        /// </summary>
        private void miInitDevTree_Click(object sender, EventArgs e)
        {
            if (textConfigFile.Text != "")
            {
                try
                {
                    XDocument fconfig = XDocument.Load(textConfigFile.Text);
                    XDocument fOPS = XDocument.Load(String.Format(@"{0}\{1}", textPathUsers.Text, "OPSConfigMN.xml"));
                    PollTask.InitDevTree(fconfig, fOPS, chUseCardRetentionEvent.Checked, chUseMNOPS.Checked);
                }
                catch (Exception)
                {
                    MessageBox.Show("Не удалось открыть файл конфигурации!");
                }
            }
            else
            {
                MessageBox.Show("Сначала укажите файл конфигурации.");
            }
        }

        /// <summary>
        /// Re-reads the device tree from disk, so edits to the file take effect without restarting
        /// the poll, and passes it to InitDevices with the two flags.
        /// </summary>
        private void miInitDevices_Click(object sender, EventArgs e)
        {
            if (textConfigFile.Text != "")
            {
                try
                {
                    XDocument fconfig = XDocument.Load(textConfigFile.Text);
                    PollTask.InitDevices(fconfig, chUseCardRetentionEvent.Checked, chUseMNOPS.Checked);
                }
                catch (Exception)
                {
                    MessageBox.Show("Не удалось открыть файл конфигурации!");
                }
            }
            else
            {
                MessageBox.Show("Сначала укажите файл конфигурации.");
            }
        }

        /// <summary>
        /// Loads the device tree plus TimeZones.xml, AccessLevels.xml, SKDCards.xml and
        /// Holidays.xml from the users folder. All five are loaded before InitUsers is called, so
        /// one missing file cancels the whole step. Only the folder path is checked before loading.
        /// </summary>
        private void miInitUsers_Click(object sender, EventArgs e)
        {
            if (textPathUsers.Text != "")
            {
                try
                {
                    XDocument fconfig = XDocument.Load(textConfigFile.Text);
                    XDocument fTimeZone = XDocument.Load(String.Format(@"{0}\{1}", textPathUsers.Text, "TimeZones.xml"));
                    XDocument fALs = XDocument.Load(String.Format(@"{0}\{1}", textPathUsers.Text, "AccessLevels.xml"));
                    XDocument fCards = XDocument.Load(String.Format(@"{0}\{1}", textPathUsers.Text, "SKDCards.xml"));
                    XDocument fHolidays = XDocument.Load(String.Format(@"{0}\{1}", textPathUsers.Text, "Holidays.xml"));
                    PollTask.InitUsers(textPathUsers.Text, fconfig, fTimeZone, fALs, fCards, fHolidays);
                }
                catch (Exception)
                {
                    MessageBox.Show("Не удалось открыть файлы конфигурации пользователей!");
                }
            }
            else
            {
                MessageBox.Show("Сначала укажите путь к файлам конфигурации пользователей.");
            }
        }

        /// <summary>
        /// Reads APBConfig.xml from the users folder and hands it to LoadAPBZones.
        /// </summary>
        private void miLoadAPBZones_Click(object sender, EventArgs e)
        {
            if (textPathUsers.Text != "")
            {
                try
                {
                    XDocument fAPBZones = XDocument.Load(String.Format(@"{0}\{1}", textPathUsers.Text, "APBConfig.xml"));
                    PollTask.LoadAPBZones(fAPBZones);
                }
                catch (Exception)
                {
                    MessageBox.Show("Не удалось открыть файл конфигурации АПБ!");
                }
            }
            else
            {
                MessageBox.Show("Сначала укажите путь к файлам конфигурации.");
            }
        }

        /// <summary>
        /// Gives the freshly loaded device tree to InitMBNetAPB.
        /// </summary>
        private void miInitMBNetAPB_Click(object sender, EventArgs e)
        {
            if (textConfigFile.Text != "")
            {
                try
                {
                    XDocument fconfig = XDocument.Load(textConfigFile.Text);
                    PollTask.InitMBNetAPB(fconfig);
                }
                catch (Exception)
                {
                    MessageBox.Show("Не удалось открыть файл конфигурации!");
                }
            }
            else
            {
                MessageBox.Show("Сначала укажите файл конфигурации.");
            }
        }

        /// <summary>
        /// Follows the same steps as miInitMBNetAPB_Click, but passes the tree to InitDeviceAPB.
        /// </summary>
        private void miInitDeviceAPB_Click(object sender, EventArgs e)
        {
            if (textConfigFile.Text != "")
            {
                try
                {
                    XDocument fconfig = XDocument.Load(textConfigFile.Text);
                    PollTask.InitDeviceAPB(fconfig);
                }
                catch (Exception)
                {
                    MessageBox.Show("Не удалось открыть файл конфигурации!");
                }
            }
            else
            {
                MessageBox.Show("Сначала укажите файл конфигурации.");
            }
        }

        /// <summary>
        /// Loads the device tree and MBNetCards.xml from the users folder and passes both, together
        /// with the folder, to InitMBNetCards.
        /// </summary>
        private void miInitMBNetCards_Click(object sender, EventArgs e)
        {
            if (textPathUsers.Text != "")
            {
                try
                {
                    XDocument fconfig = XDocument.Load(textConfigFile.Text);
                    XDocument fcards = XDocument.Load(String.Format(@"{0}\{1}", textPathUsers.Text, "MBNetCards.xml"));
                    PollTask.InitMBNetCards(textPathUsers.Text, fconfig, fcards);
                }
                catch (Exception)
                {
                    MessageBox.Show("Не удалось открыть файлы конфигурации!");
                }
            }
            else
            {
                MessageBox.Show("Сначала укажите путь к файлам конфигурации.");
            }
        }

        /// <summary>
        /// Uses OPSConfigMN.xml and InitMBNetOPS.
        /// </summary>
        private void miInitMBNetOPS_Click(object sender, EventArgs e)
        {
            if (textPathUsers.Text != "")
            {
                try
                {
                    XDocument fOPS = XDocument.Load(String.Format(@"{0}\{1}", textPathUsers.Text, "OPSConfigMN.xml"));
                    PollTask.InitMBNetOPS(textPathUsers.Text, fOPS);
                }
                catch (Exception)
                {
                    MessageBox.Show("Не удалось открыть файлы конфигурации!");
                }
            }
            else
            {
                MessageBox.Show("Сначала укажите путь к файлам конфигурации.");
            }
        }

        private void miInitCUOPS_Click(object sender, EventArgs e)
        {
            if (textPathUsers.Text != "")
            {
                try
                {
                    // Reads OPSConfigCU.xml here, where miInitMBNetOPS_Click reads
                    // OPSConfigMN.xml. The two init steps read different files from the same
                    // folder.
                    XDocument fOPS = XDocument.Load(String.Format(@"{0}\{1}", textPathUsers.Text, "OPSConfigCU.xml"));
                    PollTask.InitCUOPS(textPathUsers.Text, fOPS);
                }
                catch (Exception)
                {
                    MessageBox.Show("Не удалось открыть файлы конфигурации!");
                }
            }
            else
            {
                MessageBox.Show("Сначала укажите путь к файлам конфигурации.");
            }
        }

        /// <summary>
        /// Applies a new OPS configuration. The current one, OPSConfigMN.xml from the users folder,
        /// and the new file named in textNewMNOPS are both passed to ChangeMBNetOPSConfig together
        /// with the folder.
        /// </summary>
        private void miApplyMBNet_Click(object sender, EventArgs e)
        {
            // There are no braces, so the else below binds to the inner if. An empty folder path
            // returns without any message, while an empty new-file path shows one.
            if (textPathUsers.Text != "")
                if (textNewMNOPS.Text != "")
                {
                    try
                    {
                        XDocument fOPS_Old = XDocument.Load(String.Format(@"{0}\{1}", textPathUsers.Text, "OPSConfigMN.xml"));
                        XDocument fOPS_New = XDocument.Load(textNewMNOPS.Text);
                        PollTask.ChangeMBNetOPSConfig(textPathUsers.Text, fOPS_Old, fOPS_New);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Не удалось открыть файлы конфигурации!");
                    }
                }
                else
                {
                    MessageBox.Show("Сначала укажите путь к файлам конфигурации.");
                }
        }

        /// <summary>
        /// Follows the same flow as miApplyMBNet_Click, using OPSConfigCU.xml and textNewCUOPS and
        /// ending in ChangeMBOPSConfig.
        /// </summary>
        private void miApplyCU_Click(object sender, EventArgs e)
        {
            if (textPathUsers.Text != "")
                if (textNewCUOPS.Text != "")
                {
                    try
                    {
                        XDocument fOPS_Old = XDocument.Load(String.Format(@"{0}\{1}", textPathUsers.Text, "OPSConfigCU.xml"));
                        XDocument fOPS_New = XDocument.Load(textNewCUOPS.Text);
                        PollTask.ChangeMBOPSConfig(textPathUsers.Text, fOPS_Old, fOPS_New);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Не удалось открыть файлы конфигурации!");
                    }
                }
                else
                {
                    MessageBox.Show("Сначала укажите путь к файлам конфигурации.");
                }
        }

        /// <summary>
        /// Получить из формы список ID изменяемых устройств.
        /// </summary>
        /// <returns></returns>
        private List<int> GetChangedDeviceIDs()
        {
            List<int> lint = new List<int>();
            // Each line of rtextIDs must hold one integer. For example, the lines "3" and "17" give
            // [3, 17]. An empty or non-numeric line, including a trailing blank line, makes
            // Int32.Parse throw. The calling handler's catch then shows the file-open message.
            foreach(string str in rtextIDs.Lines)
            {
                lint.Add(Int32.Parse(str));
            }
            return lint;
        }

        /// <summary>
        /// Sends the holidays change to the targets chosen by the radio buttons. Both paths must be
        /// set; if either is empty, the click does nothing and shows no message.
        /// </summary>
        private void miHoliday_Click(object sender, EventArgs e)
        {
            if ((textPathUsers.Text != "") && (textConfigFile.Text != ""))
            {
                try
                {
                    XDocument fconfig = XDocument.Load(textConfigFile.Text);
                    // All-devices mode passes null instead of an ID list. The other two modes pass
                    // the IDs typed into rtextIDs.
                    if(rbForAllDevices.Checked)                    
                        PollTask.ChangeHolidays(fconfig, textPathUsers.Text, DutyPoll.TChangeDevices.cdAllDevices, null);
                    else
                    {
                        // The three radio buttons share one container, so checking one clears the
                        // others. Because the designer checks rbForAllDevices, one of the three
                        // calls normally runs.
                        if(rbDevices.Checked)
                            PollTask.ChangeHolidays(fconfig, textPathUsers.Text, DutyPoll.TChangeDevices.cdDevices, GetChangedDeviceIDs());
                        else if(rbReaders.Checked)
                            PollTask.ChangeHolidays(fconfig, textPathUsers.Text, DutyPoll.TChangeDevices.cdReaders, GetChangedDeviceIDs());
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Не удалось открыть файлы конфигурации!");
                }
            }
        }

        /// <summary>
        /// Uses the same path checks and target selection as miHoliday_Click, ending in
        /// ChangeCards.
        /// </summary>
        private void miCards_Click(object sender, EventArgs e)
        {
            if ((textPathUsers.Text != "") && (textConfigFile.Text != ""))
            {
                try
                {
                    XDocument fconfig = XDocument.Load(textConfigFile.Text);
                    // The target selection works the same as in miHoliday_Click: null IDs for all
                    // devices, otherwise the IDs from rtextIDs.
                    if (rbForAllDevices.Checked)
                        PollTask.ChangeCards(fconfig, textPathUsers.Text, DutyPoll.TChangeDevices.cdAllDevices, null);
                    else
                    {
                        if (rbDevices.Checked)
                            PollTask.ChangeCards(fconfig, textPathUsers.Text, DutyPoll.TChangeDevices.cdDevices, GetChangedDeviceIDs());
                        else if (rbReaders.Checked)
                            PollTask.ChangeCards(fconfig, textPathUsers.Text, DutyPoll.TChangeDevices.cdReaders, GetChangedDeviceIDs());
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Не удалось открыть файлы конфигурации!");
                }
            }
        }

        private void mnChangeSKD_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Routes time zone changes through ChangeTimeZones, choosing targets the same way.
        /// </summary>
        private void miTimeZones_Click(object sender, EventArgs e)
        {
            if ((textPathUsers.Text != "") && (textConfigFile.Text != ""))
            {
                try
                {
                    XDocument fconfig = XDocument.Load(textConfigFile.Text);
                    // The ID list is read only when one of the two list modes is active, so the
                    // text in rtextIDs has no effect in all-devices mode.
                    if (rbForAllDevices.Checked)
                        PollTask.ChangeTimeZones(fconfig, textPathUsers.Text, DutyPoll.TChangeDevices.cdAllDevices, null);
                    else
                    {
                        if (rbDevices.Checked)
                            PollTask.ChangeTimeZones(fconfig, textPathUsers.Text, DutyPoll.TChangeDevices.cdDevices, GetChangedDeviceIDs());
                        else if (rbReaders.Checked)
                            PollTask.ChangeTimeZones(fconfig, textPathUsers.Text, DutyPoll.TChangeDevices.cdReaders, GetChangedDeviceIDs());
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Не удалось открыть файлы конфигурации!");
                }
            }
        }

        /// <summary>
        /// Sends access level changes through ChangeALs with the same target choice.
        /// </summary>
        private void miAL_Click(object sender, EventArgs e)
        {
            if ((textPathUsers.Text != "") && (textConfigFile.Text != ""))
            {
                try
                {
                    XDocument fconfig = XDocument.Load(textConfigFile.Text);
                    if (rbForAllDevices.Checked)
                        PollTask.ChangeALs(fconfig, textPathUsers.Text, DutyPoll.TChangeDevices.cdAllDevices, null);
                    else
                    {
                        if (rbDevices.Checked)
                            PollTask.ChangeALs(fconfig, textPathUsers.Text, DutyPoll.TChangeDevices.cdDevices, GetChangedDeviceIDs());
                        else if (rbReaders.Checked)
                            PollTask.ChangeALs(fconfig, textPathUsers.Text, DutyPoll.TChangeDevices.cdReaders, GetChangedDeviceIDs());
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Не удалось открыть файлы конфигурации!");
                }
            }
        }

        /// <summary>
        /// Sends all user configuration changes at once through ChangeUserConfig, with the same
        /// target choice as the single-kind items above.
        /// </summary>
        private void miALLSKDChanges_Click(object sender, EventArgs e)
        {
            if ((textPathUsers.Text != "") && (textConfigFile.Text != ""))
            {
                try
                {
                    XDocument fconfig = XDocument.Load(textConfigFile.Text);
                    if (rbForAllDevices.Checked)
                        PollTask.ChangeUserConfig(fconfig, textPathUsers.Text, DutyPoll.TChangeDevices.cdAllDevices, null);
                    else
                    {
                        if (rbDevices.Checked)
                            PollTask.ChangeUserConfig(fconfig, textPathUsers.Text, DutyPoll.TChangeDevices.cdDevices, GetChangedDeviceIDs());
                        else if (rbReaders.Checked)
                            PollTask.ChangeUserConfig(fconfig, textPathUsers.Text, DutyPoll.TChangeDevices.cdReaders, GetChangedDeviceIDs());
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Не удалось открыть файлы конфигурации!");
                }
            }
        }

        /// <summary>
        /// Организовать унифицированную отправку команды
        /// </summary>
        /// <param name="aID">ID устройства</param>
        /// <param name="aDevtype">Тип устройства</param>
        /// <param name="aCommand">Идентификатор команды</param>
        private void SendCommand(int aID, int aDevtype, int aCommand)
        {
            // Every manual command goes through here as an (ID, device type, command) triple. The
            // type constants come from HWConfig and the command codes from SolrilorSDK2.
            PollTask.SendCommand(aID, aDevtype, aCommand);
        }

        /// <summary>
        /// Метод вызывается для разовых команд, требующих установки одного параметра
        /// </summary>
        /// <param name="aID">ID устройства</param>
        /// <param name="aDevtype">Тип устройства</param>
        /// <param name="aCommand">Идентификатор команды</param>
        /// <param name="aDateTime">Объект типа DateTime</param>
        private void SendCommand(int aID, int aDevtype, int aCommand, DateTime aDateTime)
        {
            // Overload for commands that carry a time value. btRestoreEvents_Click is its only
            // caller in this form.
            PollTask.SendCommand(aID, aDevtype, aCommand, aDateTime);
        }
        #endregion

        #region управление

        #region управление двери
        /// <summary>
        /// Every control button follows this shape. If an entry is selected, its ID child is parsed
        /// and sent with the list's device type and the button's command; if nothing is selected, a
        /// message box appears. int.Parse throws if the ID text is not an integer, and these
        /// handlers have no try.
        /// </summary>
        private void btDoorOpen_Click(object sender, EventArgs e)
        {
            if (lbDoors.SelectedIndex != -1)
                SendCommand(int.Parse(Doors[lbDoors.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtDoor, SolrilorSDK2.SolrilorCommands.Doors.Open);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        /// <summary>
        /// Forwards the show-states flag to the task at once. Start receives the value current at
        /// the moment it is called.
        /// </summary>
        private void chShowDevStates_CheckedChanged(object sender, EventArgs e)
        {
            if (PollTask != null)
                PollTask.SetShowDevStates(chShowDevStates.Checked);
        }
        #endregion

        #region управление зоной ОПС
        /// <summary>
        /// Zones entries are Input elements, so their own ID child is sent with the zone device
        /// type.
        /// </summary>
        private void btArmZone_Click(object sender, EventArgs e)
        {
            if (lbZones.SelectedIndex != -1)
                SendCommand(int.Parse(Zones[lbZones.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtZone, SolrilorSDK2.SolrilorCommands.Zones.Arm);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btDisarmZone_Click(object sender, EventArgs e)
        {
            if (lbZones.SelectedIndex != -1)
                SendCommand(int.Parse(Zones[lbZones.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtZone, SolrilorSDK2.SolrilorCommands.Zones.Disarm);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }
        #endregion

        #region управление разделом ОПС
        /// <summary>
        /// Takes the part's number from the first child present, checking ID, then PartID, then
        /// GroupID. If none of the three exists, str stays empty and nothing is sent, without a
        /// message.
        /// </summary>
        private void btArmPart_Click(object sender, EventArgs e)
        {
            if (lbParts.SelectedIndex != -1)
            {
                string str = "";
                int dt = HWConfig.SolrilorConfig.DevTypes.dtPart;
                if (Parts[lbParts.SelectedIndex].Element("ID") != null)
                    str = Parts[lbParts.SelectedIndex].Element("ID").Value;
                else if (Parts[lbParts.SelectedIndex].Element("PartID") != null)
                    str = Parts[lbParts.SelectedIndex].Element("PartID").Value;
                else if (Parts[lbParts.SelectedIndex].Element("GroupID") != null)
                {
                    str = Parts[lbParts.SelectedIndex].Element("GroupID").Value;
                    // A group entry is addressed by its GroupID and the part group device type
                    // instead of the part type.
                    dt = HWConfig.SolrilorConfig.DevTypes.dtPartGroup;
                }
                if (str != "")
                    SendCommand(int.Parse(str), dt, SolrilorSDK2.SolrilorCommands.Parts.Arm);
            }
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        /// <summary>
        /// Mirrors btArmPart_Click with the disarm command. Both use the same lookup order, so an
        /// element is addressed the same way for arming and disarming.
        /// </summary>
        private void btDisarmPart_Click(object sender, EventArgs e)
        {
            if (lbParts.SelectedIndex != -1)
            {
                string str = "";
                int dt = HWConfig.SolrilorConfig.DevTypes.dtPart;
                if (Parts[lbParts.SelectedIndex].Element("ID") != null)
                    str = Parts[lbParts.SelectedIndex].Element("ID").Value;
                else if (Parts[lbParts.SelectedIndex].Element("PartID") != null)
                    str = Parts[lbParts.SelectedIndex].Element("PartID").Value;
                else if (Parts[lbParts.SelectedIndex].Element("GroupID") != null)
                {
                    str = Parts[lbParts.SelectedIndex].Element("GroupID").Value;
                    dt = HWConfig.SolrilorConfig.DevTypes.dtPartGroup;
                }
                if (str != "")
                    SendCommand(int.Parse(str), dt, SolrilorSDK2.SolrilorCommands.Parts.Disarm);
            }
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }
        #endregion

        #region управление дверью
        /// <summary>
        /// Door buttons index Doors, which LoadDoorList fills together with lbDoors.
        /// </summary>
        private void btDoorNorm_Click(object sender, EventArgs e)
        {
            if (lbDoors.SelectedIndex != -1)
                SendCommand(int.Parse(Doors[lbDoors.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtDoor, SolrilorSDK2.SolrilorCommands.Doors.Normal);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btDoorUnlock_Click(object sender, EventArgs e)
        {
            if (lbDoors.SelectedIndex != -1)
                SendCommand(int.Parse(Doors[lbDoors.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtDoor, SolrilorSDK2.SolrilorCommands.Doors.Unlock);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btDoorLock_Click(object sender, EventArgs e)
        {
            if (lbDoors.SelectedIndex != -1)
                SendCommand(int.Parse(Doors[lbDoors.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtDoor, SolrilorSDK2.SolrilorCommands.Doors.Lock);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btDoorConfirm_Click(object sender, EventArgs e)
        {
            if (lbDoors.SelectedIndex != -1)
                SendCommand(int.Parse(Doors[lbDoors.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtDoor, SolrilorSDK2.SolrilorCommands.Doors.Confirm);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btDoorDeny_Click(object sender, EventArgs e)
        {
            if (lbDoors.SelectedIndex != -1)
                SendCommand(int.Parse(Doors[lbDoors.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtDoor, SolrilorSDK2.SolrilorCommands.Doors.Deny);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }
        #endregion

        #region управление выходом

        private void btOutOn_Click(object sender, EventArgs e)
        {
            // Outs holds the named outs only, so the list box index is the index into Outs.
            if (lbOuts.SelectedIndex != -1)
                SendCommand(int.Parse(Outs[lbOuts.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtOut, SolrilorSDK2.SolrilorCommands.Outs.SwitchOn);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        /// <summary>
        /// The out commands differ only in the command constant; the ID always comes from the Out
        /// element at the selected index.
        /// </summary>
        private void btOutImpuls_Click(object sender, EventArgs e)
        {
            if (lbOuts.SelectedIndex != -1)
                SendCommand(int.Parse(Outs[lbOuts.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtOut, SolrilorSDK2.SolrilorCommands.Outs.Impulse);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btOutOff_Click(object sender, EventArgs e)
        {
            if (lbOuts.SelectedIndex != -1)
                SendCommand(int.Parse(Outs[lbOuts.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtOut, SolrilorSDK2.SolrilorCommands.Outs.SwitchOff);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btOutInvert_Click(object sender, EventArgs e)
        {
            if (lbOuts.SelectedIndex != -1)
                SendCommand(int.Parse(Outs[lbOuts.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtOut, SolrilorSDK2.SolrilorCommands.Outs.Invert);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }
        #endregion

        #region управление контроллером

        /// <summary>
        /// Controller IDs sit inside the Device's MBDev child, the same element that supplied the
        /// list name.
        /// </summary>
        private void btCUReset_Click(object sender, EventArgs e)
        {
            if (lbCUs.SelectedIndex != -1)
                SendCommand(int.Parse(Devices[lbCUs.SelectedIndex].Element("MBDev").Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtCU, SolrilorSDK2.SolrilorCommands.Devices.Reset);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btCUResetAPB_Click(object sender, EventArgs e)
        {
            if (lbCUs.SelectedIndex != -1)
                SendCommand(int.Parse(Devices[lbCUs.SelectedIndex].Element("MBDev").Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtCU, SolrilorSDK2.SolrilorCommands.Devices.ResetAPB);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btCUClearConfig_Click(object sender, EventArgs e)
        {
            if (lbCUs.SelectedIndex != -1)
                SendCommand(int.Parse(Devices[lbCUs.SelectedIndex].Element("MBDev").Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtCU, SolrilorSDK2.SolrilorCommands.Devices.ClearConfig);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btCUResetState_Click(object sender, EventArgs e)
        {
            if (lbCUs.SelectedIndex != -1)
                SendCommand(int.Parse(Devices[lbCUs.SelectedIndex].Element("MBDev").Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtCU, SolrilorSDK2.SolrilorCommands.Devices.ResetState);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btCUResetPersCounter_Click(object sender, EventArgs e)
        {
            if (lbCUs.SelectedIndex != -1)
                SendCommand(int.Parse(Devices[lbCUs.SelectedIndex].Element("MBDev").Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtCU, SolrilorSDK2.SolrilorCommands.Devices.ResetPersCounter);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        /// <summary>
        /// The state and numerical info requests go through the same SendCommand path as the reset
        /// commands, with the controller device type.
        /// </summary>
        private void btGetStates_Click(object sender, EventArgs e)
        {
            if (lbCUs.SelectedIndex != -1)
                SendCommand(int.Parse(Devices[lbCUs.SelectedIndex].Element("MBDev").Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtCU, SolrilorSDK2.SolrilorCommands.Devices.GetStates);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btRequestNumericalParams_Click(object sender, EventArgs e)
        {
            if (lbCUs.SelectedIndex != -1)
                SendCommand(int.Parse(Devices[lbCUs.SelectedIndex].Element("MBDev").Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtCU, SolrilorSDK2.SolrilorCommands.Devices.GetNumericalInfo);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        #endregion

        #region управление считывателем

        /// <summary>
        /// Reader commands use the Reader element's own ID child with the reader device type.
        /// </summary>
        private void btRdrLock_Click(object sender, EventArgs e)
        {
            if (lbReaders.SelectedIndex != -1)
                SendCommand(int.Parse(Readers[lbReaders.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtReader, SolrilorSDK2.SolrilorCommands.Readers.Lock);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btRdrNormal_Click(object sender, EventArgs e)
        {
            if (lbReaders.SelectedIndex != -1)
                SendCommand(int.Parse(Readers[lbReaders.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtReader, SolrilorSDK2.SolrilorCommands.Readers.Normal);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btRdrRestrict_Click(object sender, EventArgs e)
        {
            if (lbReaders.SelectedIndex != -1)
                SendCommand(int.Parse(Readers[lbReaders.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtReader, SolrilorSDK2.SolrilorCommands.Readers.Restrict);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btRdrUnrestrict_Click(object sender, EventArgs e)
        {
            if (lbReaders.SelectedIndex != -1)
                SendCommand(int.Parse(Readers[lbReaders.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtReader, SolrilorSDK2.SolrilorCommands.Readers.Unrestrict);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }
        #endregion

        #region управление турникетом

        /// <summary>
        /// Turnstile commands come in Inp, Out and All variants. Each is a separate command
        /// constant sent for the same Turns entry.
        /// </summary>
        private void btTurnOpenInp_Click(object sender, EventArgs e)
        {
            if (lbTurns.SelectedIndex != -1)
                SendCommand(int.Parse(Turns[lbTurns.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtTurn, SolrilorSDK2.SolrilorCommands.Turnstiles.OpenInp);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btTurnOpenOut_Click(object sender, EventArgs e)
        {
            if (lbTurns.SelectedIndex != -1)
                SendCommand(int.Parse(Turns[lbTurns.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtTurn, SolrilorSDK2.SolrilorCommands.Turnstiles.OpenOut);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btTurnNormInp_Click(object sender, EventArgs e)
        {
            if (lbTurns.SelectedIndex != -1)
                SendCommand(int.Parse(Turns[lbTurns.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtTurn, SolrilorSDK2.SolrilorCommands.Turnstiles.NormalInp);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btTurnNormOut_Click(object sender, EventArgs e)
        {
            if (lbTurns.SelectedIndex != -1)
                SendCommand(int.Parse(Turns[lbTurns.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtTurn, SolrilorSDK2.SolrilorCommands.Turnstiles.NormalOut);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btTurnNormAll_Click(object sender, EventArgs e)
        {
            if (lbTurns.SelectedIndex != -1)
                SendCommand(int.Parse(Turns[lbTurns.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtTurn, SolrilorSDK2.SolrilorCommands.Turnstiles.NormalAll);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btTurnUnlockInp_Click(object sender, EventArgs e)
        {
            if (lbTurns.SelectedIndex != -1)
                SendCommand(int.Parse(Turns[lbTurns.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtTurn, SolrilorSDK2.SolrilorCommands.Turnstiles.UnlockInp);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btTurnUnlockOut_Click(object sender, EventArgs e)
        {
            if (lbTurns.SelectedIndex != -1)
                SendCommand(int.Parse(Turns[lbTurns.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtTurn, SolrilorSDK2.SolrilorCommands.Turnstiles.UnlockOut);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btTurnUnlockAll_Click(object sender, EventArgs e)
        {
            if (lbTurns.SelectedIndex != -1)
                SendCommand(int.Parse(Turns[lbTurns.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtTurn, SolrilorSDK2.SolrilorCommands.Turnstiles.UnlockAll);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btTurnLockInp_Click(object sender, EventArgs e)
        {
            if (lbTurns.SelectedIndex != -1)
                SendCommand(int.Parse(Turns[lbTurns.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtTurn, SolrilorSDK2.SolrilorCommands.Turnstiles.LockInp);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btTurnLockOut_Click(object sender, EventArgs e)
        {
            if (lbTurns.SelectedIndex != -1)
                SendCommand(int.Parse(Turns[lbTurns.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtTurn, SolrilorSDK2.SolrilorCommands.Turnstiles.LockOut);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btTurnLockAll_Click(object sender, EventArgs e)
        {
            if (lbTurns.SelectedIndex != -1)
                SendCommand(int.Parse(Turns[lbTurns.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtTurn, SolrilorSDK2.SolrilorCommands.Turnstiles.LockAll);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btTurnConfirm_Click(object sender, EventArgs e)
        {
            if (lbTurns.SelectedIndex != -1)
                SendCommand(int.Parse(Turns[lbTurns.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtTurn, SolrilorSDK2.SolrilorCommands.Turnstiles.Confirm);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btTurnDeny_Click(object sender, EventArgs e)
        {
            if (lbTurns.SelectedIndex != -1)
                SendCommand(int.Parse(Turns[lbTurns.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtTurn, SolrilorSDK2.SolrilorCommands.Turnstiles.Deny);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }
        #endregion

        #region управление воротами
        /// <summary>
        /// Gate commands work like door commands, but on the Gates list with the gate device type.
        /// </summary>
        private void btGateOpen_Click(object sender, EventArgs e)
        {
            if (lbGates.SelectedIndex != -1)
                SendCommand(int.Parse(Gates[lbGates.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtGate, SolrilorSDK2.SolrilorCommands.Gates.Open);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btGateNorm_Click(object sender, EventArgs e)
        {
            if (lbGates.SelectedIndex != -1)
                SendCommand(int.Parse(Gates[lbGates.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtGate, SolrilorSDK2.SolrilorCommands.Gates.Normal);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btGateLock_Click(object sender, EventArgs e)
        {
            if (lbGates.SelectedIndex != -1)
                SendCommand(int.Parse(Gates[lbGates.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtGate, SolrilorSDK2.SolrilorCommands.Gates.Lock);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btGateClose_Click(object sender, EventArgs e)
        {
            if (lbGates.SelectedIndex != -1)
                SendCommand(int.Parse(Gates[lbGates.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtGate, SolrilorSDK2.SolrilorCommands.Gates.Close);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btGateStop_Click(object sender, EventArgs e)
        {
            if (lbGates.SelectedIndex != -1)
                SendCommand(int.Parse(Gates[lbGates.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtGate, SolrilorSDK2.SolrilorCommands.Gates.Stop);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btGateConfirm_Click(object sender, EventArgs e)
        {
            if (lbGates.SelectedIndex != -1)
                SendCommand(int.Parse(Gates[lbGates.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtGate, SolrilorSDK2.SolrilorCommands.Gates.Confirm);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }

        private void btGateDeny_Click(object sender, EventArgs e)
        {
            if (lbGates.SelectedIndex != -1)
                SendCommand(int.Parse(Gates[lbGates.SelectedIndex].Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtGate, SolrilorSDK2.SolrilorCommands.Gates.Deny);
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }
        #endregion

        #endregion

        /// <summary>
        /// Moves the caret to the end and scrolls there after every change, so the newest log line
        /// stays in view.
        /// </summary>
        private void rtextLog_TextChanged(object sender, EventArgs e)
        {
            rtextLog.SelectionStart = rtextLog.Text.Length;
            rtextLog.ScrollToCaret();
        }

        /// <summary>
        /// Restores events from a chosen point in time for the selected controller. The date comes
        /// from dateTimePickerDate and the time of day from dateTimePickerTime. For example, a date
        /// picker on some day D and a time picker showing 14:30:15 on any day give D at 14:30:15.
        /// </summary>
        private void btRestoreEvents_Click(object sender, EventArgs e)
        {
            if (lbCUs.SelectedIndex != -1)
            {
                DateTime d = dateTimePickerDate.Value;
                DateTime t = dateTimePickerTime.Value;
                // Uses the six-integer constructor, so milliseconds are zero and the result has
                // DateTimeKind.Unspecified.
                DateTime res = new DateTime(d.Year, d.Month, d.Day, t.Hour, t.Minute, t.Second);
                // Uses the DateTime overload of SendCommand; this is the only command in the form
                // that sends a parameter.
                SendCommand(int.Parse(Devices[lbCUs.SelectedIndex].Element("MBDev").Element("ID").Value), HWConfig.SolrilorConfig.DevTypes.dtCU, SolrilorSDK2.SolrilorCommands.Devices.RestoreEvents, res);
            }
            else
                MessageBox.Show("Нет выбранного элемента управления!");
        }
    }
}
