using System.Collections.Generic;
using System.Xml.Linq;

namespace InitSolrilor
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tbStart = new System.Windows.Forms.ToolStripButton();
            this.tbStop = new System.Windows.Forms.ToolStripButton();
            this.tbBreak = new System.Windows.Forms.ToolStripButton();
            this.miInit = new System.Windows.Forms.ToolStripDropDownButton();
            this.miInitDevTree = new System.Windows.Forms.ToolStripMenuItem();
            this.miInitDevices = new System.Windows.Forms.ToolStripMenuItem();
            this.miInitUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.miLoadAPBZones = new System.Windows.Forms.ToolStripMenuItem();
            this.miInitDeviceAPB = new System.Windows.Forms.ToolStripMenuItem();
            this.miInitMBNetAPB = new System.Windows.Forms.ToolStripMenuItem();
            this.miInitMBNetCards = new System.Windows.Forms.ToolStripMenuItem();
            this.miInitMBNetOPS = new System.Windows.Forms.ToolStripMenuItem();
            this.miInitCUOPS = new System.Windows.Forms.ToolStripMenuItem();
            this.tbClear = new System.Windows.Forms.ToolStripButton();
            this.mnChangeOPS = new System.Windows.Forms.ToolStripDropDownButton();
            this.miApplyMBNet = new System.Windows.Forms.ToolStripMenuItem();
            this.miApplyCU = new System.Windows.Forms.ToolStripMenuItem();
            this.mnChangeSKD = new System.Windows.Forms.ToolStripDropDownButton();
            this.miHoliday = new System.Windows.Forms.ToolStripMenuItem();
            this.miTimeZones = new System.Windows.Forms.ToolStripMenuItem();
            this.miCards = new System.Windows.Forms.ToolStripMenuItem();
            this.miAL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miALLSKDChanges = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.chShowDevStates = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.textIP = new System.Windows.Forms.TextBox();
            this.textPassword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.rbReaders = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.rbDevices = new System.Windows.Forms.RadioButton();
            this.rbForAllDevices = new System.Windows.Forms.RadioButton();
            this.textConfigFile = new System.Windows.Forms.TextBox();
            this.rtextIDs = new System.Windows.Forms.RichTextBox();
            this.textPathUsers = new System.Windows.Forms.TextBox();
            this.textNewCUOPS = new System.Windows.Forms.TextBox();
            this.textNewMNOPS = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.chUseCardRetentionEvent = new System.Windows.Forms.CheckBox();
            this.chUseMNOPS = new System.Windows.Forms.CheckBox();
            this.btnOpenFile = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btnSelectPathUsers = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabControlDevices = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.btDoorDeny = new System.Windows.Forms.Button();
            this.btDoorConfirm = new System.Windows.Forms.Button();
            this.btDoorLock = new System.Windows.Forms.Button();
            this.btDoorUnlock = new System.Windows.Forms.Button();
            this.btDoorNorm = new System.Windows.Forms.Button();
            this.btDoorOpen = new System.Windows.Forms.Button();
            this.lbDoors = new System.Windows.Forms.ListBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.btTurnDeny = new System.Windows.Forms.Button();
            this.btTurnConfirm = new System.Windows.Forms.Button();
            this.btTurnLockAll = new System.Windows.Forms.Button();
            this.btTurnLockOut = new System.Windows.Forms.Button();
            this.btTurnUnlockAll = new System.Windows.Forms.Button();
            this.btTurnUnlockOut = new System.Windows.Forms.Button();
            this.btTurnNormAll = new System.Windows.Forms.Button();
            this.btTurnNormOut = new System.Windows.Forms.Button();
            this.btTurnOpenOut = new System.Windows.Forms.Button();
            this.btTurnLockInp = new System.Windows.Forms.Button();
            this.btTurnUnlockInp = new System.Windows.Forms.Button();
            this.btTurnNormInp = new System.Windows.Forms.Button();
            this.btTurnOpenInp = new System.Windows.Forms.Button();
            this.lbTurns = new System.Windows.Forms.ListBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.btGateDeny = new System.Windows.Forms.Button();
            this.btGateLock = new System.Windows.Forms.Button();
            this.btGateConfirm = new System.Windows.Forms.Button();
            this.btGateNorm = new System.Windows.Forms.Button();
            this.btGateStop = new System.Windows.Forms.Button();
            this.btGateClose = new System.Windows.Forms.Button();
            this.btGateOpen = new System.Windows.Forms.Button();
            this.lbGates = new System.Windows.Forms.ListBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.btRdrUnrestrict = new System.Windows.Forms.Button();
            this.btRdrRestrict = new System.Windows.Forms.Button();
            this.btRdrNormal = new System.Windows.Forms.Button();
            this.btRdrLock = new System.Windows.Forms.Button();
            this.lbReaders = new System.Windows.Forms.ListBox();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.btOutInvert = new System.Windows.Forms.Button();
            this.btOutImpuls = new System.Windows.Forms.Button();
            this.btOutOff = new System.Windows.Forms.Button();
            this.btOutOn = new System.Windows.Forms.Button();
            this.lbOuts = new System.Windows.Forms.ListBox();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.btDisarmZone = new System.Windows.Forms.Button();
            this.btArmZone = new System.Windows.Forms.Button();
            this.lbZones = new System.Windows.Forms.ListBox();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.btDisarmPart = new System.Windows.Forms.Button();
            this.btArmPart = new System.Windows.Forms.Button();
            this.lbParts = new System.Windows.Forms.ListBox();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.dateTimePickerTime = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerDate = new System.Windows.Forms.DateTimePicker();
            this.btRestoreEvents = new System.Windows.Forms.Button();
            this.btRequestNumericalParams = new System.Windows.Forms.Button();
            this.btGetStates = new System.Windows.Forms.Button();
            this.btCUResetPersCounter = new System.Windows.Forms.Button();
            this.btCUResetState = new System.Windows.Forms.Button();
            this.btCUClearConfig = new System.Windows.Forms.Button();
            this.btCUResetAPB = new System.Windows.Forms.Button();
            this.btCUReset = new System.Windows.Forms.Button();
            this.lbCUs = new System.Windows.Forms.ListBox();
            this.pbInit = new System.Windows.Forms.ProgressBar();
            this.chLog = new System.Windows.Forms.CheckBox();
            this.rtextLog = new System.Windows.Forms.RichTextBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabControlDevices.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbStart,
            this.tbStop,
            this.tbBreak,
            this.miInit,
            this.tbClear,
            this.mnChangeOPS,
            this.mnChangeSKD});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(830, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tbStart
            // 
            this.tbStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbStart.Image = ((System.Drawing.Image)(resources.GetObject("tbStart.Image")));
            this.tbStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbStart.Name = "tbStart";
            this.tbStart.Size = new System.Drawing.Size(42, 22);
            this.tbStart.Text = "Старт";
            this.tbStart.ToolTipText = "Начать опрос";
            this.tbStart.Click += new System.EventHandler(this.tbStart_Click);
            // 
            // tbStop
            // 
            this.tbStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbStop.Image = ((System.Drawing.Image)(resources.GetObject("tbStop.Image")));
            this.tbStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbStop.Name = "tbStop";
            this.tbStop.Size = new System.Drawing.Size(38, 22);
            this.tbStop.Text = "Стоп";
            this.tbStop.ToolTipText = "Остановить опрос";
            this.tbStop.Click += new System.EventHandler(this.tbStop_Click);
            // 
            // tbBreak
            // 
            this.tbBreak.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbBreak.Image = ((System.Drawing.Image)(resources.GetObject("tbBreak.Image")));
            this.tbBreak.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBreak.Name = "tbBreak";
            this.tbBreak.Size = new System.Drawing.Size(63, 22);
            this.tbBreak.Text = "Прервать";
            this.tbBreak.Click += new System.EventHandler(this.tbBreak_Click);
            // 
            // miInit
            // 
            this.miInit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.miInit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miInitDevTree,
            this.miInitDevices,
            this.miInitUsers,
            this.miLoadAPBZones,
            this.miInitDeviceAPB,
            this.miInitMBNetAPB,
            this.miInitMBNetCards,
            this.miInitMBNetOPS,
            this.miInitCUOPS});
            this.miInit.Image = ((System.Drawing.Image)(resources.GetObject("miInit.Image")));
            this.miInit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miInit.Name = "miInit";
            this.miInit.Size = new System.Drawing.Size(108, 22);
            this.miInit.Text = "Инициализация";
            // 
            // miInitDevTree
            // 
            this.miInitDevTree.Name = "miInitDevTree";
            this.miInitDevTree.Size = new System.Drawing.Size(281, 22);
            this.miInitDevTree.Text = "Дерево устройств";
            this.miInitDevTree.Click += new System.EventHandler(this.miInitDevTree_Click);
            // 
            // miInitDevices
            // 
            this.miInitDevices.Name = "miInitDevices";
            this.miInitDevices.Size = new System.Drawing.Size(281, 22);
            this.miInitDevices.Text = "Конфигурации контроллеров";
            this.miInitDevices.Click += new System.EventHandler(this.miInitDevices_Click);
            // 
            // miInitUsers
            // 
            this.miInitUsers.Name = "miInitUsers";
            this.miInitUsers.Size = new System.Drawing.Size(281, 22);
            this.miInitUsers.Text = "Пользователи СКУД";
            this.miInitUsers.Click += new System.EventHandler(this.miInitUsers_Click);
            // 
            // miLoadAPBZones
            // 
            this.miLoadAPBZones.Name = "miLoadAPBZones";
            this.miLoadAPBZones.Size = new System.Drawing.Size(281, 22);
            this.miLoadAPBZones.Text = "Загрузка зон АПБ";
            this.miLoadAPBZones.Click += new System.EventHandler(this.miLoadAPBZones_Click);
            // 
            // miInitDeviceAPB
            // 
            this.miInitDeviceAPB.Name = "miInitDeviceAPB";
            this.miInitDeviceAPB.Size = new System.Drawing.Size(281, 22);
            this.miInitDeviceAPB.Text = "Инициализация АПБ в контроллерах";
            this.miInitDeviceAPB.Click += new System.EventHandler(this.miInitDeviceAPB_Click);
            // 
            // miInitMBNetAPB
            // 
            this.miInitMBNetAPB.Name = "miInitMBNetAPB";
            this.miInitMBNetAPB.Size = new System.Drawing.Size(281, 22);
            this.miInitMBNetAPB.Text = "Инициализация АПБ в КСК";
            this.miInitMBNetAPB.Click += new System.EventHandler(this.miInitMBNetAPB_Click);
            // 
            // miInitMBNetCards
            // 
            this.miInitMBNetCards.Name = "miInitMBNetCards";
            this.miInitMBNetCards.Size = new System.Drawing.Size(281, 22);
            this.miInitMBNetCards.Text = "Запись карт в КСК";
            this.miInitMBNetCards.Click += new System.EventHandler(this.miInitMBNetCards_Click);
            // 
            // miInitMBNetOPS
            // 
            this.miInitMBNetOPS.Name = "miInitMBNetOPS";
            this.miInitMBNetOPS.Size = new System.Drawing.Size(281, 22);
            this.miInitMBNetOPS.Text = "Инициализация ОПС в КСК";
            this.miInitMBNetOPS.Click += new System.EventHandler(this.miInitMBNetOPS_Click);
            // 
            // miInitCUOPS
            // 
            this.miInitCUOPS.Name = "miInitCUOPS";
            this.miInitCUOPS.Size = new System.Drawing.Size(281, 22);
            this.miInitCUOPS.Text = "Инициализация ОПС в контроллерах";
            this.miInitCUOPS.Click += new System.EventHandler(this.miInitCUOPS_Click);
            // 
            // tbClear
            // 
            this.tbClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbClear.Image = ((System.Drawing.Image)(resources.GetObject("tbClear.Image")));
            this.tbClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbClear.Name = "tbClear";
            this.tbClear.Size = new System.Drawing.Size(63, 22);
            this.tbClear.Text = "Очистить";
            this.tbClear.Click += new System.EventHandler(this.tbClear_Click);
            // 
            // mnChangeOPS
            // 
            this.mnChangeOPS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnChangeOPS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miApplyMBNet,
            this.miApplyCU});
            this.mnChangeOPS.Image = ((System.Drawing.Image)(resources.GetObject("mnChangeOPS.Image")));
            this.mnChangeOPS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnChangeOPS.Name = "mnChangeOPS";
            this.mnChangeOPS.Size = new System.Drawing.Size(111, 22);
            this.mnChangeOPS.Text = "Изменения ОПС";
            // 
            // miApplyMBNet
            // 
            this.miApplyMBNet.Name = "miApplyMBNet";
            this.miApplyMBNet.Size = new System.Drawing.Size(227, 22);
            this.miApplyMBNet.Text = "Применить в КСК";
            this.miApplyMBNet.Click += new System.EventHandler(this.miApplyMBNet_Click);
            // 
            // miApplyCU
            // 
            this.miApplyCU.Name = "miApplyCU";
            this.miApplyCU.Size = new System.Drawing.Size(227, 22);
            this.miApplyCU.Text = "Применить в контроллерах";
            this.miApplyCU.Click += new System.EventHandler(this.miApplyCU_Click);
            // 
            // mnChangeSKD
            // 
            this.mnChangeSKD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnChangeSKD.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miHoliday,
            this.miTimeZones,
            this.miCards,
            this.miAL,
            this.toolStripSeparator1,
            this.miALLSKDChanges});
            this.mnChangeSKD.Image = ((System.Drawing.Image)(resources.GetObject("mnChangeSKD.Image")));
            this.mnChangeSKD.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnChangeSKD.Name = "mnChangeSKD";
            this.mnChangeSKD.Size = new System.Drawing.Size(115, 22);
            this.mnChangeSKD.Text = "Изменения СКУД";
            this.mnChangeSKD.Click += new System.EventHandler(this.mnChangeSKD_Click);
            // 
            // miHoliday
            // 
            this.miHoliday.Name = "miHoliday";
            this.miHoliday.Size = new System.Drawing.Size(175, 22);
            this.miHoliday.Text = "Праздники";
            this.miHoliday.Click += new System.EventHandler(this.miHoliday_Click);
            // 
            // miTimeZones
            // 
            this.miTimeZones.Name = "miTimeZones";
            this.miTimeZones.Size = new System.Drawing.Size(175, 22);
            this.miTimeZones.Text = "Временные блоки";
            this.miTimeZones.Click += new System.EventHandler(this.miTimeZones_Click);
            // 
            // miCards
            // 
            this.miCards.Name = "miCards";
            this.miCards.Size = new System.Drawing.Size(175, 22);
            this.miCards.Text = "Карты";
            this.miCards.Click += new System.EventHandler(this.miCards_Click);
            // 
            // miAL
            // 
            this.miAL.Name = "miAL";
            this.miAL.Size = new System.Drawing.Size(175, 22);
            this.miAL.Text = "Уровни доступа";
            this.miAL.Click += new System.EventHandler(this.miAL_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(172, 6);
            // 
            // miALLSKDChanges
            // 
            this.miALLSKDChanges.Name = "miALLSKDChanges";
            this.miALLSKDChanges.Size = new System.Drawing.Size(175, 22);
            this.miALLSKDChanges.Text = "Все изменения";
            this.miALLSKDChanges.Click += new System.EventHandler(this.miALLSKDChanges_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Location = new System.Drawing.Point(0, 506);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
            this.statusStrip1.Size = new System.Drawing.Size(830, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.chShowDevStates);
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel1.Controls.Add(this.pbInit);
            this.splitContainer1.Panel1.Controls.Add(this.chLog);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.rtextLog);
            this.splitContainer1.Size = new System.Drawing.Size(830, 481);
            this.splitContainer1.SplitterDistance = 260;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 2;
            // 
            // chShowDevStates
            // 
            this.chShowDevStates.AutoSize = true;
            this.chShowDevStates.Location = new System.Drawing.Point(280, 235);
            this.chShowDevStates.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.chShowDevStates.Name = "chShowDevStates";
            this.chShowDevStates.Size = new System.Drawing.Size(132, 17);
            this.chShowDevStates.TabIndex = 33;
            this.chShowDevStates.Text = "Выводить состояния";
            this.chShowDevStates.UseVisualStyleBackColor = true;
            this.chShowDevStates.CheckedChanged += new System.EventHandler(this.chShowDevStates_CheckedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(4, 4);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(823, 216);
            this.tabControl1.TabIndex = 32;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.textIP);
            this.tabPage1.Controls.Add(this.textPassword);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage1.Size = new System.Drawing.Size(815, 190);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Подключение";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(8, 22);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 9;
            this.label1.Text = "IP-адрес:";
            // 
            // textIP
            // 
            this.textIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textIP.Location = new System.Drawing.Point(74, 20);
            this.textIP.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textIP.Name = "textIP";
            this.textIP.Size = new System.Drawing.Size(165, 23);
            this.textIP.TabIndex = 7;
            this.textIP.Text = "192.168.1.21";
            // 
            // textPassword
            // 
            this.textPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textPassword.Location = new System.Drawing.Point(76, 62);
            this.textPassword.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textPassword.Name = "textPassword";
            this.textPassword.Size = new System.Drawing.Size(165, 23);
            this.textPassword.TabIndex = 9;
            this.textPassword.Text = "12345678";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(10, 64);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 17);
            this.label2.TabIndex = 10;
            this.label2.Text = "Пароль:";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.rbReaders);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.rbDevices);
            this.tabPage2.Controls.Add(this.rbForAllDevices);
            this.tabPage2.Controls.Add(this.textConfigFile);
            this.tabPage2.Controls.Add(this.rtextIDs);
            this.tabPage2.Controls.Add(this.textPathUsers);
            this.tabPage2.Controls.Add(this.textNewCUOPS);
            this.tabPage2.Controls.Add(this.textNewMNOPS);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.chUseCardRetentionEvent);
            this.tabPage2.Controls.Add(this.chUseMNOPS);
            this.tabPage2.Controls.Add(this.btnOpenFile);
            this.tabPage2.Controls.Add(this.button2);
            this.tabPage2.Controls.Add(this.btnSelectPathUsers);
            this.tabPage2.Controls.Add(this.button1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage2.Size = new System.Drawing.Size(815, 190);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Конфигурация";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // rbReaders
            // 
            this.rbReaders.AutoSize = true;
            this.rbReaders.Location = new System.Drawing.Point(616, 148);
            this.rbReaders.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbReaders.Name = "rbReaders";
            this.rbReaders.Size = new System.Drawing.Size(65, 17);
            this.rbReaders.TabIndex = 28;
            this.rbReaders.Text = "Readers";
            this.rbReaders.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label6.Location = new System.Drawing.Point(609, 84);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(170, 13);
            this.label6.TabIndex = 29;
            this.label6.Text = "Адресаты изменений СКУД (ID)";
            // 
            // rbDevices
            // 
            this.rbDevices.AutoSize = true;
            this.rbDevices.Location = new System.Drawing.Point(615, 128);
            this.rbDevices.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbDevices.Name = "rbDevices";
            this.rbDevices.Size = new System.Drawing.Size(64, 17);
            this.rbDevices.TabIndex = 27;
            this.rbDevices.Text = "Devices";
            this.rbDevices.UseVisualStyleBackColor = true;
            // 
            // rbForAllDevices
            // 
            this.rbForAllDevices.AutoSize = true;
            this.rbForAllDevices.Checked = true;
            this.rbForAllDevices.Location = new System.Drawing.Point(614, 109);
            this.rbForAllDevices.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbForAllDevices.Name = "rbForAllDevices";
            this.rbForAllDevices.Size = new System.Drawing.Size(90, 17);
            this.rbForAllDevices.TabIndex = 26;
            this.rbForAllDevices.TabStop = true;
            this.rbForAllDevices.Text = "ForAllDevices";
            this.rbForAllDevices.UseVisualStyleBackColor = true;
            // 
            // textConfigFile
            // 
            this.textConfigFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textConfigFile.Location = new System.Drawing.Point(15, 25);
            this.textConfigFile.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textConfigFile.Name = "textConfigFile";
            this.textConfigFile.Size = new System.Drawing.Size(524, 23);
            this.textConfigFile.TabIndex = 12;
            this.textConfigFile.Text = "D:\\P_Order\\88_ONVIF_MBNETII\\0_Solrilor-SDK II 2019_11_27\\SolrilorSDK2\\Конфигурации\\SolrilorC" +
    "onfig.xml";
            // 
            // rtextIDs
            // 
            this.rtextIDs.Location = new System.Drawing.Point(706, 103);
            this.rtextIDs.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rtextIDs.Name = "rtextIDs";
            this.rtextIDs.Size = new System.Drawing.Size(76, 79);
            this.rtextIDs.TabIndex = 31;
            this.rtextIDs.Text = "";
            // 
            // textPathUsers
            // 
            this.textPathUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textPathUsers.Location = new System.Drawing.Point(16, 72);
            this.textPathUsers.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textPathUsers.Name = "textPathUsers";
            this.textPathUsers.Size = new System.Drawing.Size(524, 23);
            this.textPathUsers.TabIndex = 15;
            this.textPathUsers.Text = "D:\\P_Order\\88_ONVIF_MBNETII\\0_Solrilor-SDK II 2019_11_27\\SolrilorSDK2\\Конфигурации";
            // 
            // textNewCUOPS
            // 
            this.textNewCUOPS.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textNewCUOPS.Location = new System.Drawing.Point(16, 155);
            this.textNewCUOPS.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textNewCUOPS.Name = "textNewCUOPS";
            this.textNewCUOPS.Size = new System.Drawing.Size(524, 23);
            this.textNewCUOPS.TabIndex = 22;
            this.textNewCUOPS.Text = "D:\\Views_svn\\Hardware\\trunk\\SKUD_Solrilor2_Firmware\\DebugUtils\\SolrilorSDK2\\Конфигураци" +
    "и\\OPSConfigCU_New.xml";
            // 
            // textNewMNOPS
            // 
            this.textNewMNOPS.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textNewMNOPS.Location = new System.Drawing.Point(17, 125);
            this.textNewMNOPS.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textNewMNOPS.Name = "textNewMNOPS";
            this.textNewMNOPS.Size = new System.Drawing.Size(524, 23);
            this.textNewMNOPS.TabIndex = 21;
            this.textNewMNOPS.Text = "D:\\Views_svn\\Hardware\\trunk\\SKUD_Solrilor2_Firmware\\DebugUtils\\SolrilorSDK2\\Конфигураци" +
    "и\\OPSConfigMN_New.xml";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new System.Drawing.Point(7, 6);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(264, 17);
            this.label3.TabIndex = 11;
            this.label3.Text = "Файл конфигурации дерева устройств";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.Location = new System.Drawing.Point(7, 54);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(222, 17);
            this.label4.TabIndex = 17;
            this.label4.Text = "Папка с файлами конфигурации";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label5.Location = new System.Drawing.Point(4, 103);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(183, 17);
            this.label5.TabIndex = 25;
            this.label5.Text = "Новые конфигурации ОПС";
            // 
            // chUseCardRetentionEvent
            // 
            this.chUseCardRetentionEvent.AutoSize = true;
            this.chUseCardRetentionEvent.Location = new System.Drawing.Point(596, 44);
            this.chUseCardRetentionEvent.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.chUseCardRetentionEvent.Name = "chUseCardRetentionEvent";
            this.chUseCardRetentionEvent.Size = new System.Drawing.Size(141, 17);
            this.chUseCardRetentionEvent.TabIndex = 19;
            this.chUseCardRetentionEvent.Text = "UseCardRetentionEvent";
            this.chUseCardRetentionEvent.UseVisualStyleBackColor = true;
            // 
            // chUseMNOPS
            // 
            this.chUseMNOPS.AutoSize = true;
            this.chUseMNOPS.Location = new System.Drawing.Point(596, 22);
            this.chUseMNOPS.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.chUseMNOPS.Name = "chUseMNOPS";
            this.chUseMNOPS.Size = new System.Drawing.Size(84, 17);
            this.chUseMNOPS.TabIndex = 20;
            this.chUseMNOPS.Text = "UseMNOPS";
            this.chUseMNOPS.UseVisualStyleBackColor = true;
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenFile.Location = new System.Drawing.Point(542, 22);
            this.btnOpenFile.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(35, 32);
            this.btnOpenFile.TabIndex = 13;
            this.btnOpenFile.Text = "...";
            this.btnOpenFile.UseVisualStyleBackColor = true;
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(545, 154);
            this.button2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(35, 32);
            this.button2.TabIndex = 24;
            this.button2.Text = "...";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // btnSelectPathUsers
            // 
            this.btnSelectPathUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectPathUsers.Location = new System.Drawing.Point(544, 69);
            this.btnSelectPathUsers.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnSelectPathUsers.Name = "btnSelectPathUsers";
            this.btnSelectPathUsers.Size = new System.Drawing.Size(35, 32);
            this.btnSelectPathUsers.TabIndex = 16;
            this.btnSelectPathUsers.Text = "...";
            this.btnSelectPathUsers.UseVisualStyleBackColor = true;
            this.btnSelectPathUsers.Click += new System.EventHandler(this.btnSelectPathUsers_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(546, 119);
            this.button1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(35, 32);
            this.button1.TabIndex = 23;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.tabControlDevices);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage3.Size = new System.Drawing.Size(815, 190);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Управление";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabControlDevices
            // 
            this.tabControlDevices.Controls.Add(this.tabPage4);
            this.tabControlDevices.Controls.Add(this.tabPage5);
            this.tabControlDevices.Controls.Add(this.tabPage6);
            this.tabControlDevices.Controls.Add(this.tabPage7);
            this.tabControlDevices.Controls.Add(this.tabPage11);
            this.tabControlDevices.Controls.Add(this.tabPage8);
            this.tabControlDevices.Controls.Add(this.tabPage9);
            this.tabControlDevices.Controls.Add(this.tabPage10);
            this.tabControlDevices.Location = new System.Drawing.Point(4, 6);
            this.tabControlDevices.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabControlDevices.Name = "tabControlDevices";
            this.tabControlDevices.SelectedIndex = 0;
            this.tabControlDevices.Size = new System.Drawing.Size(809, 180);
            this.tabControlDevices.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.btDoorDeny);
            this.tabPage4.Controls.Add(this.btDoorConfirm);
            this.tabPage4.Controls.Add(this.btDoorLock);
            this.tabPage4.Controls.Add(this.btDoorUnlock);
            this.tabPage4.Controls.Add(this.btDoorNorm);
            this.tabPage4.Controls.Add(this.btDoorOpen);
            this.tabPage4.Controls.Add(this.lbDoors);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage4.Size = new System.Drawing.Size(801, 154);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "Двери";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // btDoorDeny
            // 
            this.btDoorDeny.Location = new System.Drawing.Point(458, 44);
            this.btDoorDeny.Name = "btDoorDeny";
            this.btDoorDeny.Size = new System.Drawing.Size(103, 23);
            this.btDoorDeny.TabIndex = 47;
            this.btDoorDeny.Text = "Отказ в доступе";
            this.btDoorDeny.UseVisualStyleBackColor = true;
            this.btDoorDeny.Click += new System.EventHandler(this.btDoorDeny_Click);
            // 
            // btDoorConfirm
            // 
            this.btDoorConfirm.Location = new System.Drawing.Point(286, 44);
            this.btDoorConfirm.Name = "btDoorConfirm";
            this.btDoorConfirm.Size = new System.Drawing.Size(157, 23);
            this.btDoorConfirm.TabIndex = 48;
            this.btDoorConfirm.Text = "Подтверждение доступа";
            this.btDoorConfirm.UseVisualStyleBackColor = true;
            this.btDoorConfirm.Click += new System.EventHandler(this.btDoorConfirm_Click);
            // 
            // btDoorLock
            // 
            this.btDoorLock.Location = new System.Drawing.Point(566, 15);
            this.btDoorLock.Name = "btDoorLock";
            this.btDoorLock.Size = new System.Drawing.Size(99, 23);
            this.btDoorLock.TabIndex = 46;
            this.btDoorLock.Text = "Блокировать";
            this.btDoorLock.UseVisualStyleBackColor = true;
            this.btDoorLock.Click += new System.EventHandler(this.btDoorLock_Click);
            // 
            // btDoorUnlock
            // 
            this.btDoorUnlock.Location = new System.Drawing.Point(458, 15);
            this.btDoorUnlock.Name = "btDoorUnlock";
            this.btDoorUnlock.Size = new System.Drawing.Size(102, 23);
            this.btDoorUnlock.TabIndex = 45;
            this.btDoorUnlock.Text = "Разблокировать";
            this.btDoorUnlock.UseVisualStyleBackColor = true;
            this.btDoorUnlock.Click += new System.EventHandler(this.btDoorUnlock_Click);
            // 
            // btDoorNorm
            // 
            this.btDoorNorm.Location = new System.Drawing.Point(362, 15);
            this.btDoorNorm.Name = "btDoorNorm";
            this.btDoorNorm.Size = new System.Drawing.Size(91, 23);
            this.btDoorNorm.TabIndex = 44;
            this.btDoorNorm.Text = "Норм режим";
            this.btDoorNorm.UseVisualStyleBackColor = true;
            this.btDoorNorm.Click += new System.EventHandler(this.btDoorNorm_Click);
            // 
            // btDoorOpen
            // 
            this.btDoorOpen.Location = new System.Drawing.Point(285, 15);
            this.btDoorOpen.Name = "btDoorOpen";
            this.btDoorOpen.Size = new System.Drawing.Size(70, 23);
            this.btDoorOpen.TabIndex = 43;
            this.btDoorOpen.Text = "Открыть";
            this.btDoorOpen.UseVisualStyleBackColor = true;
            this.btDoorOpen.Click += new System.EventHandler(this.btDoorOpen_Click);
            // 
            // lbDoors
            // 
            this.lbDoors.FormattingEnabled = true;
            this.lbDoors.Location = new System.Drawing.Point(12, 15);
            this.lbDoors.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbDoors.Name = "lbDoors";
            this.lbDoors.Size = new System.Drawing.Size(254, 134);
            this.lbDoors.TabIndex = 0;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.btTurnDeny);
            this.tabPage5.Controls.Add(this.btTurnConfirm);
            this.tabPage5.Controls.Add(this.btTurnLockAll);
            this.tabPage5.Controls.Add(this.btTurnLockOut);
            this.tabPage5.Controls.Add(this.btTurnUnlockAll);
            this.tabPage5.Controls.Add(this.btTurnUnlockOut);
            this.tabPage5.Controls.Add(this.btTurnNormAll);
            this.tabPage5.Controls.Add(this.btTurnNormOut);
            this.tabPage5.Controls.Add(this.btTurnOpenOut);
            this.tabPage5.Controls.Add(this.btTurnLockInp);
            this.tabPage5.Controls.Add(this.btTurnUnlockInp);
            this.tabPage5.Controls.Add(this.btTurnNormInp);
            this.tabPage5.Controls.Add(this.btTurnOpenInp);
            this.tabPage5.Controls.Add(this.lbTurns);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage5.Size = new System.Drawing.Size(801, 154);
            this.tabPage5.TabIndex = 1;
            this.tabPage5.Text = "Турникеты";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // btTurnDeny
            // 
            this.btTurnDeny.Location = new System.Drawing.Point(440, 106);
            this.btTurnDeny.Name = "btTurnDeny";
            this.btTurnDeny.Size = new System.Drawing.Size(103, 23);
            this.btTurnDeny.TabIndex = 57;
            this.btTurnDeny.Text = "Отказ в доступе";
            this.btTurnDeny.UseVisualStyleBackColor = true;
            this.btTurnDeny.Click += new System.EventHandler(this.btTurnDeny_Click);
            // 
            // btTurnConfirm
            // 
            this.btTurnConfirm.Location = new System.Drawing.Point(268, 106);
            this.btTurnConfirm.Name = "btTurnConfirm";
            this.btTurnConfirm.Size = new System.Drawing.Size(157, 23);
            this.btTurnConfirm.TabIndex = 58;
            this.btTurnConfirm.Text = "Подтверждение доступа";
            this.btTurnConfirm.UseVisualStyleBackColor = true;
            this.btTurnConfirm.Click += new System.EventHandler(this.btTurnConfirm_Click);
            // 
            // btTurnLockAll
            // 
            this.btTurnLockAll.Location = new System.Drawing.Point(631, 77);
            this.btTurnLockAll.Name = "btTurnLockAll";
            this.btTurnLockAll.Size = new System.Drawing.Size(112, 23);
            this.btTurnLockAll.TabIndex = 55;
            this.btTurnLockAll.Text = "Блокировать";
            this.btTurnLockAll.UseVisualStyleBackColor = true;
            this.btTurnLockAll.Click += new System.EventHandler(this.btTurnLockAll_Click);
            // 
            // btTurnLockOut
            // 
            this.btTurnLockOut.Location = new System.Drawing.Point(631, 48);
            this.btTurnLockOut.Name = "btTurnLockOut";
            this.btTurnLockOut.Size = new System.Drawing.Size(112, 23);
            this.btTurnLockOut.TabIndex = 56;
            this.btTurnLockOut.Text = "Блокировать (вых.)";
            this.btTurnLockOut.UseVisualStyleBackColor = true;
            this.btTurnLockOut.Click += new System.EventHandler(this.btTurnLockOut_Click);
            // 
            // btTurnUnlockAll
            // 
            this.btTurnUnlockAll.Location = new System.Drawing.Point(485, 77);
            this.btTurnUnlockAll.Name = "btTurnUnlockAll";
            this.btTurnUnlockAll.Size = new System.Drawing.Size(139, 23);
            this.btTurnUnlockAll.TabIndex = 53;
            this.btTurnUnlockAll.Text = "Разблокировать";
            this.btTurnUnlockAll.UseVisualStyleBackColor = true;
            this.btTurnUnlockAll.Click += new System.EventHandler(this.btTurnUnlockAll_Click);
            // 
            // btTurnUnlockOut
            // 
            this.btTurnUnlockOut.Location = new System.Drawing.Point(485, 48);
            this.btTurnUnlockOut.Name = "btTurnUnlockOut";
            this.btTurnUnlockOut.Size = new System.Drawing.Size(139, 23);
            this.btTurnUnlockOut.TabIndex = 54;
            this.btTurnUnlockOut.Text = "Разблокировать (вых.)";
            this.btTurnUnlockOut.UseVisualStyleBackColor = true;
            this.btTurnUnlockOut.Click += new System.EventHandler(this.btTurnUnlockOut_Click);
            // 
            // btTurnNormAll
            // 
            this.btTurnNormAll.Location = new System.Drawing.Point(368, 77);
            this.btTurnNormAll.Name = "btTurnNormAll";
            this.btTurnNormAll.Size = new System.Drawing.Size(111, 23);
            this.btTurnNormAll.TabIndex = 51;
            this.btTurnNormAll.Text = "Норм режим";
            this.btTurnNormAll.UseVisualStyleBackColor = true;
            this.btTurnNormAll.Click += new System.EventHandler(this.btTurnNormAll_Click);
            // 
            // btTurnNormOut
            // 
            this.btTurnNormOut.Location = new System.Drawing.Point(368, 48);
            this.btTurnNormOut.Name = "btTurnNormOut";
            this.btTurnNormOut.Size = new System.Drawing.Size(111, 23);
            this.btTurnNormOut.TabIndex = 52;
            this.btTurnNormOut.Text = "Норм режим (вых.)";
            this.btTurnNormOut.UseVisualStyleBackColor = true;
            this.btTurnNormOut.Click += new System.EventHandler(this.btTurnNormOut_Click);
            // 
            // btTurnOpenOut
            // 
            this.btTurnOpenOut.Location = new System.Drawing.Point(266, 48);
            this.btTurnOpenOut.Name = "btTurnOpenOut";
            this.btTurnOpenOut.Size = new System.Drawing.Size(96, 23);
            this.btTurnOpenOut.TabIndex = 50;
            this.btTurnOpenOut.Text = "Открыть (вых.)";
            this.btTurnOpenOut.UseVisualStyleBackColor = true;
            this.btTurnOpenOut.Click += new System.EventHandler(this.btTurnOpenOut_Click);
            // 
            // btTurnLockInp
            // 
            this.btTurnLockInp.Location = new System.Drawing.Point(631, 19);
            this.btTurnLockInp.Name = "btTurnLockInp";
            this.btTurnLockInp.Size = new System.Drawing.Size(112, 23);
            this.btTurnLockInp.TabIndex = 49;
            this.btTurnLockInp.Text = "Блокировать (вх.)";
            this.btTurnLockInp.UseVisualStyleBackColor = true;
            this.btTurnLockInp.Click += new System.EventHandler(this.btTurnLockInp_Click);
            // 
            // btTurnUnlockInp
            // 
            this.btTurnUnlockInp.Location = new System.Drawing.Point(485, 19);
            this.btTurnUnlockInp.Name = "btTurnUnlockInp";
            this.btTurnUnlockInp.Size = new System.Drawing.Size(139, 23);
            this.btTurnUnlockInp.TabIndex = 48;
            this.btTurnUnlockInp.Text = "Разблокировать (вх.)";
            this.btTurnUnlockInp.UseVisualStyleBackColor = true;
            this.btTurnUnlockInp.Click += new System.EventHandler(this.btTurnUnlockInp_Click);
            // 
            // btTurnNormInp
            // 
            this.btTurnNormInp.Location = new System.Drawing.Point(368, 19);
            this.btTurnNormInp.Name = "btTurnNormInp";
            this.btTurnNormInp.Size = new System.Drawing.Size(111, 23);
            this.btTurnNormInp.TabIndex = 47;
            this.btTurnNormInp.Text = "Норм режим (вх.)";
            this.btTurnNormInp.UseVisualStyleBackColor = true;
            this.btTurnNormInp.Click += new System.EventHandler(this.btTurnNormInp_Click);
            // 
            // btTurnOpenInp
            // 
            this.btTurnOpenInp.Location = new System.Drawing.Point(266, 19);
            this.btTurnOpenInp.Name = "btTurnOpenInp";
            this.btTurnOpenInp.Size = new System.Drawing.Size(96, 23);
            this.btTurnOpenInp.TabIndex = 46;
            this.btTurnOpenInp.Text = "Открыть (вх.)";
            this.btTurnOpenInp.UseVisualStyleBackColor = true;
            this.btTurnOpenInp.Click += new System.EventHandler(this.btTurnOpenInp_Click);
            // 
            // lbTurns
            // 
            this.lbTurns.FormattingEnabled = true;
            this.lbTurns.Location = new System.Drawing.Point(6, 11);
            this.lbTurns.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbTurns.Name = "lbTurns";
            this.lbTurns.Size = new System.Drawing.Size(254, 134);
            this.lbTurns.TabIndex = 1;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.btGateDeny);
            this.tabPage6.Controls.Add(this.btGateLock);
            this.tabPage6.Controls.Add(this.btGateConfirm);
            this.tabPage6.Controls.Add(this.btGateNorm);
            this.tabPage6.Controls.Add(this.btGateStop);
            this.tabPage6.Controls.Add(this.btGateClose);
            this.tabPage6.Controls.Add(this.btGateOpen);
            this.tabPage6.Controls.Add(this.lbGates);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(801, 154);
            this.tabPage6.TabIndex = 2;
            this.tabPage6.Text = "Ворота";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // btGateDeny
            // 
            this.btGateDeny.Location = new System.Drawing.Point(440, 41);
            this.btGateDeny.Name = "btGateDeny";
            this.btGateDeny.Size = new System.Drawing.Size(103, 23);
            this.btGateDeny.TabIndex = 51;
            this.btGateDeny.Text = "Отказ в доступе";
            this.btGateDeny.UseVisualStyleBackColor = true;
            this.btGateDeny.Click += new System.EventHandler(this.btGateDeny_Click);
            // 
            // btGateLock
            // 
            this.btGateLock.Location = new System.Drawing.Point(437, 13);
            this.btGateLock.Name = "btGateLock";
            this.btGateLock.Size = new System.Drawing.Size(86, 23);
            this.btGateLock.TabIndex = 50;
            this.btGateLock.Text = "Блокировать";
            this.btGateLock.UseVisualStyleBackColor = true;
            this.btGateLock.Click += new System.EventHandler(this.btGateLock_Click);
            // 
            // btGateConfirm
            // 
            this.btGateConfirm.Location = new System.Drawing.Point(267, 41);
            this.btGateConfirm.Name = "btGateConfirm";
            this.btGateConfirm.Size = new System.Drawing.Size(157, 23);
            this.btGateConfirm.TabIndex = 52;
            this.btGateConfirm.Text = "Подтверждение доступа";
            this.btGateConfirm.UseVisualStyleBackColor = true;
            this.btGateConfirm.Click += new System.EventHandler(this.btGateConfirm_Click);
            // 
            // btGateNorm
            // 
            this.btGateNorm.Location = new System.Drawing.Point(344, 11);
            this.btGateNorm.Name = "btGateNorm";
            this.btGateNorm.Size = new System.Drawing.Size(88, 23);
            this.btGateNorm.TabIndex = 49;
            this.btGateNorm.Text = "Норм режим";
            this.btGateNorm.UseVisualStyleBackColor = true;
            this.btGateNorm.Click += new System.EventHandler(this.btGateNorm_Click);
            // 
            // btGateStop
            // 
            this.btGateStop.Location = new System.Drawing.Point(605, 11);
            this.btGateStop.Name = "btGateStop";
            this.btGateStop.Size = new System.Drawing.Size(70, 23);
            this.btGateStop.TabIndex = 46;
            this.btGateStop.Text = "Стоп";
            this.btGateStop.UseVisualStyleBackColor = true;
            this.btGateStop.Click += new System.EventHandler(this.btGateStop_Click);
            // 
            // btGateClose
            // 
            this.btGateClose.Location = new System.Drawing.Point(530, 13);
            this.btGateClose.Name = "btGateClose";
            this.btGateClose.Size = new System.Drawing.Size(70, 23);
            this.btGateClose.TabIndex = 47;
            this.btGateClose.Text = "Закрыть";
            this.btGateClose.UseVisualStyleBackColor = true;
            this.btGateClose.Click += new System.EventHandler(this.btGateClose_Click);
            // 
            // btGateOpen
            // 
            this.btGateOpen.Location = new System.Drawing.Point(267, 11);
            this.btGateOpen.Name = "btGateOpen";
            this.btGateOpen.Size = new System.Drawing.Size(70, 23);
            this.btGateOpen.TabIndex = 48;
            this.btGateOpen.Text = "Открыть";
            this.btGateOpen.UseVisualStyleBackColor = true;
            this.btGateOpen.Click += new System.EventHandler(this.btGateOpen_Click);
            // 
            // lbGates
            // 
            this.lbGates.FormattingEnabled = true;
            this.lbGates.Location = new System.Drawing.Point(5, 11);
            this.lbGates.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbGates.Name = "lbGates";
            this.lbGates.Size = new System.Drawing.Size(254, 134);
            this.lbGates.TabIndex = 1;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.btRdrUnrestrict);
            this.tabPage7.Controls.Add(this.btRdrRestrict);
            this.tabPage7.Controls.Add(this.btRdrNormal);
            this.tabPage7.Controls.Add(this.btRdrLock);
            this.tabPage7.Controls.Add(this.lbReaders);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(801, 154);
            this.tabPage7.TabIndex = 3;
            this.tabPage7.Text = "Считыватели";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // btRdrUnrestrict
            // 
            this.btRdrUnrestrict.Location = new System.Drawing.Point(586, 14);
            this.btRdrUnrestrict.Name = "btRdrUnrestrict";
            this.btRdrUnrestrict.Size = new System.Drawing.Size(120, 23);
            this.btRdrUnrestrict.TabIndex = 39;
            this.btRdrUnrestrict.Text = "Снять огр. доступа";
            this.btRdrUnrestrict.UseVisualStyleBackColor = true;
            this.btRdrUnrestrict.Click += new System.EventHandler(this.btRdrUnrestrict_Click);
            // 
            // btRdrRestrict
            // 
            this.btRdrRestrict.Location = new System.Drawing.Point(489, 14);
            this.btRdrRestrict.Name = "btRdrRestrict";
            this.btRdrRestrict.Size = new System.Drawing.Size(91, 23);
            this.btRdrRestrict.TabIndex = 40;
            this.btRdrRestrict.Text = "Огр. доступ";
            this.btRdrRestrict.UseVisualStyleBackColor = true;
            this.btRdrRestrict.Click += new System.EventHandler(this.btRdrRestrict_Click);
            // 
            // btRdrNormal
            // 
            this.btRdrNormal.Location = new System.Drawing.Point(362, 14);
            this.btRdrNormal.Name = "btRdrNormal";
            this.btRdrNormal.Size = new System.Drawing.Size(121, 23);
            this.btRdrNormal.TabIndex = 41;
            this.btRdrNormal.Text = "Нормальный режим";
            this.btRdrNormal.UseVisualStyleBackColor = true;
            this.btRdrNormal.Click += new System.EventHandler(this.btRdrNormal_Click);
            // 
            // btRdrLock
            // 
            this.btRdrLock.Location = new System.Drawing.Point(279, 12);
            this.btRdrLock.Name = "btRdrLock";
            this.btRdrLock.Size = new System.Drawing.Size(77, 23);
            this.btRdrLock.TabIndex = 38;
            this.btRdrLock.Text = "Блокировка";
            this.btRdrLock.UseVisualStyleBackColor = true;
            this.btRdrLock.Click += new System.EventHandler(this.btRdrLock_Click);
            // 
            // lbReaders
            // 
            this.lbReaders.FormattingEnabled = true;
            this.lbReaders.Location = new System.Drawing.Point(6, 14);
            this.lbReaders.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbReaders.Name = "lbReaders";
            this.lbReaders.Size = new System.Drawing.Size(254, 134);
            this.lbReaders.TabIndex = 1;
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.btOutInvert);
            this.tabPage11.Controls.Add(this.btOutImpuls);
            this.tabPage11.Controls.Add(this.btOutOff);
            this.tabPage11.Controls.Add(this.btOutOn);
            this.tabPage11.Controls.Add(this.lbOuts);
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Size = new System.Drawing.Size(801, 154);
            this.tabPage11.TabIndex = 7;
            this.tabPage11.Text = "Выходы";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // btOutInvert
            // 
            this.btOutInvert.Location = new System.Drawing.Point(583, 11);
            this.btOutInvert.Name = "btOutInvert";
            this.btOutInvert.Size = new System.Drawing.Size(117, 23);
            this.btOutInvert.TabIndex = 39;
            this.btOutInvert.Text = "Перебросить";
            this.btOutInvert.UseVisualStyleBackColor = true;
            this.btOutInvert.Click += new System.EventHandler(this.btOutInvert_Click);
            // 
            // btOutImpuls
            // 
            this.btOutImpuls.Location = new System.Drawing.Point(383, 11);
            this.btOutImpuls.Name = "btOutImpuls";
            this.btOutImpuls.Size = new System.Drawing.Size(110, 23);
            this.btOutImpuls.TabIndex = 40;
            this.btOutImpuls.Text = "Импульс";
            this.btOutImpuls.UseVisualStyleBackColor = true;
            this.btOutImpuls.Click += new System.EventHandler(this.btOutImpuls_Click);
            // 
            // btOutOff
            // 
            this.btOutOff.Location = new System.Drawing.Point(500, 11);
            this.btOutOff.Name = "btOutOff";
            this.btOutOff.Size = new System.Drawing.Size(73, 23);
            this.btOutOff.TabIndex = 41;
            this.btOutOff.Text = "Выключить";
            this.btOutOff.UseVisualStyleBackColor = true;
            this.btOutOff.Click += new System.EventHandler(this.btOutOff_Click);
            // 
            // btOutOn
            // 
            this.btOutOn.Location = new System.Drawing.Point(275, 12);
            this.btOutOn.Name = "btOutOn";
            this.btOutOn.Size = new System.Drawing.Size(96, 23);
            this.btOutOn.TabIndex = 38;
            this.btOutOn.Text = "Включить";
            this.btOutOn.UseVisualStyleBackColor = true;
            this.btOutOn.Click += new System.EventHandler(this.btOutOn_Click);
            // 
            // lbOuts
            // 
            this.lbOuts.FormattingEnabled = true;
            this.lbOuts.Location = new System.Drawing.Point(6, 11);
            this.lbOuts.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbOuts.Name = "lbOuts";
            this.lbOuts.Size = new System.Drawing.Size(254, 134);
            this.lbOuts.TabIndex = 1;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.btDisarmZone);
            this.tabPage8.Controls.Add(this.btArmZone);
            this.tabPage8.Controls.Add(this.lbZones);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(801, 154);
            this.tabPage8.TabIndex = 4;
            this.tabPage8.Text = "Зоны ОПС";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // btDisarmZone
            // 
            this.btDisarmZone.Location = new System.Drawing.Point(408, 10);
            this.btDisarmZone.Name = "btDisarmZone";
            this.btDisarmZone.Size = new System.Drawing.Size(108, 23);
            this.btDisarmZone.TabIndex = 39;
            this.btDisarmZone.Text = "Снять с охраны";
            this.btDisarmZone.UseVisualStyleBackColor = true;
            this.btDisarmZone.Click += new System.EventHandler(this.btDisarmZone_Click);
            // 
            // btArmZone
            // 
            this.btArmZone.Location = new System.Drawing.Point(274, 10);
            this.btArmZone.Name = "btArmZone";
            this.btArmZone.Size = new System.Drawing.Size(127, 23);
            this.btArmZone.TabIndex = 38;
            this.btArmZone.Text = "Поставить на охрану";
            this.btArmZone.UseVisualStyleBackColor = true;
            this.btArmZone.Click += new System.EventHandler(this.btArmZone_Click);
            // 
            // lbZones
            // 
            this.lbZones.FormattingEnabled = true;
            this.lbZones.Location = new System.Drawing.Point(6, 10);
            this.lbZones.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbZones.Name = "lbZones";
            this.lbZones.Size = new System.Drawing.Size(254, 134);
            this.lbZones.TabIndex = 1;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.btDisarmPart);
            this.tabPage9.Controls.Add(this.btArmPart);
            this.tabPage9.Controls.Add(this.lbParts);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(801, 154);
            this.tabPage9.TabIndex = 5;
            this.tabPage9.Text = "Разделы ОПС";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // btDisarmPart
            // 
            this.btDisarmPart.Location = new System.Drawing.Point(409, 11);
            this.btDisarmPart.Name = "btDisarmPart";
            this.btDisarmPart.Size = new System.Drawing.Size(108, 23);
            this.btDisarmPart.TabIndex = 39;
            this.btDisarmPart.Text = "Снять с охраны";
            this.btDisarmPart.UseVisualStyleBackColor = true;
            this.btDisarmPart.Click += new System.EventHandler(this.btDisarmPart_Click);
            // 
            // btArmPart
            // 
            this.btArmPart.Location = new System.Drawing.Point(275, 11);
            this.btArmPart.Name = "btArmPart";
            this.btArmPart.Size = new System.Drawing.Size(127, 23);
            this.btArmPart.TabIndex = 38;
            this.btArmPart.Text = "Поставить на охрану";
            this.btArmPart.UseVisualStyleBackColor = true;
            this.btArmPart.Click += new System.EventHandler(this.btArmPart_Click);
            // 
            // lbParts
            // 
            this.lbParts.FormattingEnabled = true;
            this.lbParts.Location = new System.Drawing.Point(7, 11);
            this.lbParts.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbParts.Name = "lbParts";
            this.lbParts.Size = new System.Drawing.Size(254, 134);
            this.lbParts.TabIndex = 1;
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.dateTimePickerTime);
            this.tabPage10.Controls.Add(this.dateTimePickerDate);
            this.tabPage10.Controls.Add(this.btRestoreEvents);
            this.tabPage10.Controls.Add(this.btRequestNumericalParams);
            this.tabPage10.Controls.Add(this.btGetStates);
            this.tabPage10.Controls.Add(this.btCUResetPersCounter);
            this.tabPage10.Controls.Add(this.btCUResetState);
            this.tabPage10.Controls.Add(this.btCUClearConfig);
            this.tabPage10.Controls.Add(this.btCUResetAPB);
            this.tabPage10.Controls.Add(this.btCUReset);
            this.tabPage10.Controls.Add(this.lbCUs);
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(801, 154);
            this.tabPage10.TabIndex = 6;
            this.tabPage10.Text = "Контроллеры";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // dateTimePickerTime
            // 
            this.dateTimePickerTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerTime.Location = new System.Drawing.Point(656, 94);
            this.dateTimePickerTime.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.dateTimePickerTime.Name = "dateTimePickerTime";
            this.dateTimePickerTime.ShowUpDown = true;
            this.dateTimePickerTime.Size = new System.Drawing.Size(61, 20);
            this.dateTimePickerTime.TabIndex = 54;
            // 
            // dateTimePickerDate
            // 
            this.dateTimePickerDate.Location = new System.Drawing.Point(532, 94);
            this.dateTimePickerDate.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.dateTimePickerDate.Name = "dateTimePickerDate";
            this.dateTimePickerDate.Size = new System.Drawing.Size(119, 20);
            this.dateTimePickerDate.TabIndex = 53;
            // 
            // btRestoreEvents
            // 
            this.btRestoreEvents.Location = new System.Drawing.Point(296, 93);
            this.btRestoreEvents.Name = "btRestoreEvents";
            this.btRestoreEvents.Size = new System.Drawing.Size(206, 23);
            this.btRestoreEvents.TabIndex = 52;
            this.btRestoreEvents.Text = "Восстановление буфера событий";
            this.btRestoreEvents.UseVisualStyleBackColor = true;
            this.btRestoreEvents.Click += new System.EventHandler(this.btRestoreEvents_Click);
            // 
            // btRequestNumericalParams
            // 
            this.btRequestNumericalParams.Location = new System.Drawing.Point(562, 42);
            this.btRequestNumericalParams.Name = "btRequestNumericalParams";
            this.btRequestNumericalParams.Size = new System.Drawing.Size(206, 23);
            this.btRequestNumericalParams.TabIndex = 51;
            this.btRequestNumericalParams.Text = "Запрос числовых характеристик";
            this.btRequestNumericalParams.UseVisualStyleBackColor = true;
            this.btRequestNumericalParams.Click += new System.EventHandler(this.btRequestNumericalParams_Click);
            // 
            // btGetStates
            // 
            this.btGetStates.Location = new System.Drawing.Point(426, 42);
            this.btGetStates.Name = "btGetStates";
            this.btGetStates.Size = new System.Drawing.Size(130, 23);
            this.btGetStates.TabIndex = 50;
            this.btGetStates.Text = "Запрос состояний";
            this.btGetStates.UseVisualStyleBackColor = true;
            this.btGetStates.Click += new System.EventHandler(this.btGetStates_Click);
            // 
            // btCUResetPersCounter
            // 
            this.btCUResetPersCounter.Location = new System.Drawing.Point(273, 42);
            this.btCUResetPersCounter.Name = "btCUResetPersCounter";
            this.btCUResetPersCounter.Size = new System.Drawing.Size(147, 23);
            this.btCUResetPersCounter.TabIndex = 46;
            this.btCUResetPersCounter.Text = "Сброс сч. персонала";
            this.btCUResetPersCounter.UseVisualStyleBackColor = true;
            this.btCUResetPersCounter.Click += new System.EventHandler(this.btCUResetPersCounter_Click);
            // 
            // btCUResetState
            // 
            this.btCUResetState.Location = new System.Drawing.Point(562, 10);
            this.btCUResetState.Name = "btCUResetState";
            this.btCUResetState.Size = new System.Drawing.Size(147, 23);
            this.btCUResetState.TabIndex = 47;
            this.btCUResetState.Text = "Возврат в исх. состояние";
            this.btCUResetState.UseVisualStyleBackColor = true;
            this.btCUResetState.Click += new System.EventHandler(this.btCUResetState_Click);
            // 
            // btCUClearConfig
            // 
            this.btCUClearConfig.Location = new System.Drawing.Point(418, 10);
            this.btCUClearConfig.Name = "btCUClearConfig";
            this.btCUClearConfig.Size = new System.Drawing.Size(137, 23);
            this.btCUClearConfig.TabIndex = 48;
            this.btCUClearConfig.Text = "Очистка конфигурации";
            this.btCUClearConfig.UseVisualStyleBackColor = true;
            this.btCUClearConfig.Click += new System.EventHandler(this.btCUClearConfig_Click);
            // 
            // btCUResetAPB
            // 
            this.btCUResetAPB.Location = new System.Drawing.Point(339, 11);
            this.btCUResetAPB.Name = "btCUResetAPB";
            this.btCUResetAPB.Size = new System.Drawing.Size(73, 23);
            this.btCUResetAPB.TabIndex = 49;
            this.btCUResetAPB.Text = "Сброс АПБ";
            this.btCUResetAPB.UseVisualStyleBackColor = true;
            this.btCUResetAPB.Click += new System.EventHandler(this.btCUResetAPB_Click);
            // 
            // btCUReset
            // 
            this.btCUReset.Location = new System.Drawing.Point(272, 11);
            this.btCUReset.Name = "btCUReset";
            this.btCUReset.Size = new System.Drawing.Size(61, 23);
            this.btCUReset.TabIndex = 45;
            this.btCUReset.Text = "Сброс";
            this.btCUReset.UseVisualStyleBackColor = true;
            this.btCUReset.Click += new System.EventHandler(this.btCUReset_Click);
            // 
            // lbCUs
            // 
            this.lbCUs.FormattingEnabled = true;
            this.lbCUs.Location = new System.Drawing.Point(5, 10);
            this.lbCUs.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbCUs.Name = "lbCUs";
            this.lbCUs.Size = new System.Drawing.Size(254, 134);
            this.lbCUs.TabIndex = 1;
            // 
            // pbInit
            // 
            this.pbInit.Location = new System.Drawing.Point(13, 233);
            this.pbInit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pbInit.Name = "pbInit";
            this.pbInit.Size = new System.Drawing.Size(251, 19);
            this.pbInit.TabIndex = 14;
            // 
            // chLog
            // 
            this.chLog.AutoSize = true;
            this.chLog.Location = new System.Drawing.Point(432, 235);
            this.chLog.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.chLog.Name = "chLog";
            this.chLog.Size = new System.Drawing.Size(160, 17);
            this.chLog.TabIndex = 18;
            this.chLog.Text = "Запись протокола обмена";
            this.chLog.UseVisualStyleBackColor = true;
            this.chLog.CheckedChanged += new System.EventHandler(this.chLog_CheckedChanged);
            // 
            // rtextLog
            // 
            this.rtextLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtextLog.Location = new System.Drawing.Point(0, 0);
            this.rtextLog.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rtextLog.Name = "rtextLog";
            this.rtextLog.Size = new System.Drawing.Size(830, 218);
            this.rtextLog.TabIndex = 0;
            this.rtextLog.Text = "";
            this.rtextLog.TextChanged += new System.EventHandler(this.rtextLog_TextChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(830, 528);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "Form1";
            this.Text = "Инициализация Solrilor";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabControlDevices.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage11.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private DutyPoll.TPollTask PollTask;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.RichTextBox rtextLog;
        private System.Windows.Forms.ToolStripButton tbStart;
        private System.Windows.Forms.ToolStripButton tbStop;
        private System.Windows.Forms.ToolStripButton tbClear;
        private System.Windows.Forms.ToolStripButton tbBreak;
        private System.Windows.Forms.ToolStripDropDownButton miInit;
        private System.Windows.Forms.ToolStripMenuItem miInitDevTree;
        private System.Windows.Forms.ToolStripMenuItem miInitDevices;
        private System.Windows.Forms.ToolStripMenuItem miInitUsers;
        private System.Windows.Forms.ToolStripMenuItem miLoadAPBZones;
        private System.Windows.Forms.ToolStripMenuItem miInitDeviceAPB;
        private System.Windows.Forms.ToolStripMenuItem miInitMBNetAPB;
        private System.Windows.Forms.ToolStripMenuItem miInitMBNetCards;
        private System.Windows.Forms.ToolStripMenuItem miInitMBNetOPS;
        private System.Windows.Forms.ToolStripMenuItem miInitCUOPS;
        private System.Windows.Forms.ToolStripDropDownButton mnChangeOPS;
        private System.Windows.Forms.ToolStripMenuItem miApplyMBNet;
        private System.Windows.Forms.ToolStripMenuItem miApplyCU;
        private System.Windows.Forms.ToolStripDropDownButton mnChangeSKD;
        private System.Windows.Forms.ToolStripMenuItem miHoliday;
        private System.Windows.Forms.ToolStripMenuItem miTimeZones;
        private System.Windows.Forms.ToolStripMenuItem miCards;
        private System.Windows.Forms.ToolStripMenuItem miAL;
        private System.Windows.Forms.ToolStripMenuItem miALLSKDChanges;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textIP;
        private System.Windows.Forms.TextBox textPassword;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chLog;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.RadioButton rbReaders;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rbDevices;
        private System.Windows.Forms.RadioButton rbForAllDevices;
        private System.Windows.Forms.TextBox textConfigFile;
        private System.Windows.Forms.RichTextBox rtextIDs;
        private System.Windows.Forms.TextBox textPathUsers;
        private System.Windows.Forms.TextBox textNewCUOPS;
        private System.Windows.Forms.TextBox textNewMNOPS;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chUseCardRetentionEvent;
        private System.Windows.Forms.ProgressBar pbInit;
        private System.Windows.Forms.CheckBox chUseMNOPS;
        private System.Windows.Forms.Button btnOpenFile;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btnSelectPathUsers;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabControl tabControlDevices;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TabPage tabPage10;
            
        #region Переменные для управления устройствами

        private List<XElement> Doors = new List<XElement>();
        private List<XElement> Turns = new List<XElement>();
        private List<XElement> Gates = new List<XElement>();
        private List<XElement> Readers = new List<XElement>();
        private List<XElement> Outs = new List<XElement>();
        private List<XElement> Zones = new List<XElement>();
        private List<XElement> Parts = new List<XElement>();
        private List<XElement> Devices = new List<XElement>();

        private System.Windows.Forms.ListBox lbDoors;
        private System.Windows.Forms.Button btDoorDeny;
        private System.Windows.Forms.Button btDoorConfirm;
        private System.Windows.Forms.Button btDoorLock;
        private System.Windows.Forms.Button btDoorUnlock;
        private System.Windows.Forms.Button btDoorNorm;
        private System.Windows.Forms.Button btDoorOpen;
        private System.Windows.Forms.CheckBox chShowDevStates;

        private System.Windows.Forms.ListBox lbZones;
        private System.Windows.Forms.ListBox lbParts;
        private System.Windows.Forms.ListBox lbCUs;
        private System.Windows.Forms.ListBox lbTurns;
        private System.Windows.Forms.ListBox lbGates;
        private System.Windows.Forms.ListBox lbReaders;
        private System.Windows.Forms.ListBox lbOuts;
        private System.Windows.Forms.Button btDisarmZone;
        private System.Windows.Forms.Button btArmZone;
        private System.Windows.Forms.Button btDisarmPart;
        private System.Windows.Forms.Button btArmPart;
        private System.Windows.Forms.Button btOutInvert;
        private System.Windows.Forms.Button btOutImpuls;
        private System.Windows.Forms.Button btOutOff;
        private System.Windows.Forms.Button btOutOn;
        private System.Windows.Forms.Button btRequestNumericalParams;
        private System.Windows.Forms.Button btGetStates;
        private System.Windows.Forms.Button btCUResetPersCounter;
        private System.Windows.Forms.Button btCUResetState;
        private System.Windows.Forms.Button btCUClearConfig;
        private System.Windows.Forms.Button btCUResetAPB;
        private System.Windows.Forms.Button btCUReset;
        private System.Windows.Forms.Button btRdrUnrestrict;
        private System.Windows.Forms.Button btRdrRestrict;
        private System.Windows.Forms.Button btRdrNormal;
        private System.Windows.Forms.Button btRdrLock;
        private System.Windows.Forms.Button btTurnDeny;
        private System.Windows.Forms.Button btTurnConfirm;
        private System.Windows.Forms.Button btTurnLockAll;
        private System.Windows.Forms.Button btTurnLockOut;
        private System.Windows.Forms.Button btTurnUnlockAll;
        private System.Windows.Forms.Button btTurnUnlockOut;
        private System.Windows.Forms.Button btTurnNormAll;
        private System.Windows.Forms.Button btTurnNormOut;
        private System.Windows.Forms.Button btTurnOpenOut;
        private System.Windows.Forms.Button btTurnLockInp;
        private System.Windows.Forms.Button btTurnUnlockInp;
        private System.Windows.Forms.Button btTurnNormInp;
        private System.Windows.Forms.Button btTurnOpenInp;
        private System.Windows.Forms.Button btGateDeny;
        private System.Windows.Forms.Button btGateLock;
        private System.Windows.Forms.Button btGateConfirm;
        private System.Windows.Forms.Button btGateNorm;
        private System.Windows.Forms.Button btGateStop;
        private System.Windows.Forms.Button btGateClose;
        private System.Windows.Forms.Button btGateOpen;
        private System.Windows.Forms.DateTimePicker dateTimePickerDate;
        private System.Windows.Forms.Button btRestoreEvents;
        private System.Windows.Forms.DateTimePicker dateTimePickerTime;
        #endregion
    }
}
