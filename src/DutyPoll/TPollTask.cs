/*
 * Polls a КСК over TCP and queues the requests that configure it and its controllers. Start checks
 * the address, sends a Connect request on the caller's thread and, if the answer is OK, starts a
 * background poll thread. The public Init*, Change*, SendCommand and ClearConfig methods build
 * their XML requests at once on the caller's thread and queue them as jobs through AddJob. The
 * poll thread runs every queued job, sends one Poll request and logs the events it returns, then
 * waits up to a second or until woken. Every request goes through Exchange, which turns any
 * failure into IOException; on that the thread logs the error and ends. The queue and the count of
 * initializations are shared between threads under FLock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using DevTypes = HWConfig.SolrilorConfig.DevTypes;

namespace DutyPoll
{
    /// <summary>
    /// Задача опроса КСК: связь, поток опроса, события, команды, инициализация и изменения.
    /// </summary>
    /// <remarks>
    /// Обмен с КСК: на каждый запрос своё TCP-соединение; запрос (Request) и ответ (Answer) -
    /// документы XML, конец запроса отмечается закрытием передачи. Пароль идёт в каждом запросе.
    /// </remarks>
    public class TPollTask
    {
        #region Константы

        /// <summary>Порт КСК, если в адресе он не указан.</summary>
        public const int DefaultPort = 4001;
        /// <summary>Интервал опроса, мс.</summary>
        private const int PollInterval = 1000;
        /// <summary>Время ожидания связи и ответа, мс.</summary>
        private const int ExchangeTimeout = 5000;
        /// <summary>Файл протокола обмена в папке конфигурации.</summary>
        private const string ExchangeLogName = "ExchangeLog.txt";

        /// <summary>Файлы данных пользователей СКУД по видам данных.</summary>
        private static readonly Dictionary<string, string> UserFiles = new Dictionary<string, string>
        {
            { "TimeZones", "TimeZones.xml" },
            { "AccessLevels", "AccessLevels.xml" },
            { "Cards", "SKDCards.xml" },
            { "Holidays", "Holidays.xml" }
        };
        #endregion

        #region События

        /// <summary>Строка журнала: текст и время КСК ("" для сообщений самой задачи).</summary>
        public event Action<string, string> OnMessage;
        /// <summary>Опрос завершён.</summary>
        public event Action OnTerminate;
        /// <summary>Ход инициализации, 0..100 %.</summary>
        public event Action<int> OnInit;
        #endregion

        /// <summary>
        /// Задание потока опроса: запросы к КСК по порядку.
        /// </summary>
        private class TJob
        {
            /// <summary>Название инициализации; null для разового запроса.</summary>
            public string Name;
            /// <summary>
            /// Complete Request elements, sent by Exchange in list order; for a one-off job only
            /// Steps[0] is sent.
            /// </summary>
            public List<XElement> Steps;
        }

        /// <summary>
        /// Guards FJobs and FInits, and the writes to FBreakInit that go with FInits.
        /// </summary>
        private readonly object FLock = new object();
        /// <summary>
        /// Filled by AddJob from caller threads, drained by the poll thread, and emptied when the
        /// poll thread ends.
        /// </summary>
        private readonly Queue<TJob> FJobs = new Queue<TJob>();
        /// <summary>
        /// Set by AddJob and Stop so the poll thread leaves its wait at once; several Sets before
        /// one wait count as one wake, which is enough because each cycle drains the whole queue.
        /// </summary>
        private readonly AutoResetEvent FWake = new AutoResetEvent(false);
        /// <summary>
        /// Named (initialization) jobs queued or running; BreakInit raises the flag only while this
        /// is above zero.
        /// </summary>
        private int FInits;
        /// <summary>
        /// True from a successful Start until the poll thread ends; AddJob and Stop do nothing
        /// while it is false.
        /// </summary>
        private volatile bool FRunning;
        private volatile bool FStopRequested;
        /// <summary>
        /// Checked by RunJob before each step and cleared when any named job ends. With two
        /// initializations queued, a break stops only the first, before its next step; the second
        /// runs in full.
        /// </summary>
        private volatile bool FBreakInit;
        private volatile bool FWriteLog;
        /// <summary>
        /// When false, events whose State attribute is true are left out of the log.
        /// </summary>
        private volatile bool FShowDevStates;
        /// <summary>
        /// Used by WriteExchangeLog as the folder of ExchangeLog.txt.
        /// </summary>
        private string FPath;
        private string FHost;
        private int FPort;
        private string FPassword;
        /// <summary>
        /// Used by DeviceName to name devices, and by InitCUOPS and ChangeMBOPSConfig to pick
        /// controllers; set only in Start.
        /// </summary>
        private XDocument FDevTree;
        private XDocument FOPSConfig;
        /// <summary>
        /// Set only by LoadAPBZones; InitAPB refuses to queue anything while it is null.
        /// </summary>
        private XDocument FAPBZones;

        #region Опрос

        /// <summary>
        /// Подключиться к КСК и запустить опрос.
        /// </summary>
        /// <param name="aPath">Папка конфигурации, в ней пишется протокол обмена</param>
        /// <param name="aIP">Адрес КСК: host или host:port</param>
        /// <param name="aPassword">Пароль КСК</param>
        /// <param name="aDevTree">Дерево устройств: по нему называются устройства в журнале</param>
        /// <param name="aOPSConfig">Конфигурация ОПС КСК</param>
        /// <param name="aWriteLog">Писать протокол обмена</param>
        /// <param name="aShowDevStates">Выводить состояния устройств</param>
        /// <returns>true, если КСК принял подключение и опрос запущен</returns>
        public bool Start(string aPath, string aIP, string aPassword, XDocument aDevTree, XDocument aOPSConfig, bool aWriteLog, bool aShowDevStates)
        {
            string[] address = aIP.Trim().Split(':');
            FHost = address[0];
            FPort = DefaultPort;
            // A port that fails to parse also rejects the address.
            if ((address.Length > 2) || ((address.Length == 2) && !int.TryParse(address[1], out FPort)))
            {
                Message(String.Format("Неверный адрес КСК: {0}", aIP));
                return false;
            }
            FPath = aPath;
            FPassword = aPassword;
            FWriteLog = aWriteLog;
            FShowDevStates = aShowDevStates;
            XElement answer;
            try
            {
                // Blocks the caller: up to ExchangeTimeout for the connection, and ExchangeTimeout
                // for each read of the answer.
                answer = Exchange(Request("Connect"));
            }
            catch (IOException ex)
            {
                Message(String.Format("Нет связи с КСК {0}: {1}", aIP, ex.Message));
                return false;
            }
            // An answer without a Result attribute is treated as a refusal.
            if ((string)answer.Attribute("Result") != "OK")
            {
                Message(String.Format("КСК отказал в подключении: {0}", (string)answer.Attribute("Text")));
                return false;
            }
            // These documents are stored only after the КСК accepts, so the poll thread always has
            // a tree to name devices from.
            FDevTree = aDevTree;
            FOPSConfig = aOPSConfig;
            // The flags are reset before the thread starts; otherwise FStopRequested left over
            // from an earlier Stop would end the new thread at once.
            FBreakInit = false;
            FStopRequested = false;
            FRunning = true;
            Message(String.Format("Опрос КСК {0} запущен", aIP));
            // A background thread does not keep the process alive on exit.
            new Thread(Poll) { IsBackground = true }.Start();
            return true;
        }

        /// <summary>
        /// Попросить поток опроса завершиться; не ждёт его. По завершении - OnTerminate.
        /// </summary>
        public void Stop()
        {
            // Returns at once. The poll thread sees the request only between jobs or before its
            // next cycle, so a running initialization still sends all its steps first.
            if (!FRunning)
            {
                Message("Опрос не запущен");
                return;
            }
            // The order matters: the flag must be set before the wake, so the thread sees it when
            // it leaves WaitOne.
            FStopRequested = true;
            FWake.Set();
        }

        public void SetWriteLog(bool aWriteLog)
        {
            // Both flags are volatile, so the poll thread uses the new value on its next exchange
            // or event.
            FWriteLog = aWriteLog;
        }

        public void SetShowDevStates(bool aShowDevStates)
        {
            FShowDevStates = aShowDevStates;
        }

        /// <summary>
        /// Поток опроса: отправляет задания из очереди и около раза в секунду спрашивает события.
        /// </summary>
        private void Poll()
        {
            // Each cycle runs every queued job first, including jobs added meanwhile, then sends
            // one Poll request, then waits.
            try
            {
                while (!FStopRequested)
                {
                    TJob job;
                    while (!FStopRequested && ((job = NextJob()) != null))
                        RunJob(job);
                    // An event is hidden only when State reads as true; a missing or false State
                    // is always shown, with the КСК's DT text as the time.
                    foreach (XElement ev in Exchange(Request("Poll")).Elements("Event"))
                        if (FShowDevStates || ((bool?)ev.Attribute("State") != true))
                            Message(Describe(ev), (string)ev.Attribute("DT"));
                    // Returns early when AddJob or Stop sets FWake.
                    FWake.WaitOne(PollInterval);
                }
            }
            catch (IOException ex)
            {
                // There is no reconnect: after this the thread ends, and polling needs a new
                // Start.
                Message(String.Format("КСК не отвечает: {0}", ex.Message));
            }
            // Dropping leftover jobs and resetting FInits keeps them from running after a later
            // Start, and makes BreakInit report that no initialization is running.
            FRunning = false;
            lock (FLock)
            {
                FJobs.Clear();
                FInits = 0;
            }
            // Raised on the poll thread, both after Stop and after a lost link.
            if (OnTerminate != null)
                OnTerminate();
        }

        private TJob NextJob()
        {
            // The lock keeps Dequeue from racing with Enqueue in AddJob.
            lock (FLock)
                return (FJobs.Count > 0) ? FJobs.Dequeue() : null;
        }

        /// <summary>
        /// Выполнить задание. Инициализация проверяет перед каждым шагом, не прервана ли она.
        /// </summary>
        private void RunJob(TJob aJob)
        {
            // A one-off job sends one step, reports no progress and leaves FInits alone, since
            // AddJob did not count it.
            if (aJob.Name == null)
            {
                Message(Describe(Exchange(aJob.Steps[0])));
                return;
            }
            // i is kept after the loop so that a break (i < Count) can be told from completion.
            int i = 0;
            for (; (i < aJob.Steps.Count) && !FBreakInit; i++)
            {
                // Each answer's text is logged whatever its Result, so an Error answer does not
                // stop the job.
                Message(Describe(Exchange(aJob.Steps[i])));
                if (OnInit != null)
                    OnInit((i + 1) * 100 / aJob.Steps.Count);
            }
            Message(String.Format((i < aJob.Steps.Count) ? "{0}: прервано" : "{0}: завершено", aJob.Name));
            // Done under the lock so BreakInit reads FInits and sets the flag consistently with
            // this decrement.
            lock (FLock)
            {
                FInits--;
                FBreakInit = false;
            }
        }

        /// <summary>
        /// Поставить задание в очередь потока опроса. Шаги строятся только при запущенном опросе;
        /// задание без шагов не ставится.
        /// </summary>
        /// <param name="aName">Название инициализации; null для разового запроса</param>
        private void AddJob(string aName, Func<IEnumerable<XElement>> aSteps)
        {
            if (!FRunning)
            {
                Message("Опрос не запущен: запрос не отправлен");
                return;
            }
            // The builder runs here, on the caller's thread, so the data is captured at call time.
            // An exception from it (a missing file, duplicate keys) reaches the caller, and
            // nothing is queued.
            List<XElement> steps = aSteps().ToList();
            // An empty list queues nothing and leaves FInits unchanged; InitAPB and ChangeOPS use
            // this after logging why.
            if (steps.Count == 0)
                return;
            lock (FLock)
            {
                FJobs.Enqueue(new TJob { Name = aName, Steps = steps });
                if (aName != null)
                    FInits++;
            }
            FWake.Set();
        }

        /// <summary>
        /// Прервать выполняемую инициализацию перед её следующим шагом.
        /// </summary>
        public void BreakInit()
        {
            bool running;
            lock (FLock)
            {
                // The flag is set false when nothing is running, so a request made with no
                // initialization does not cut short a later one.
                running = FInits > 0;
                FBreakInit = running;
            }
            Message(running ? "Прерывание инициализации" : "Инициализация не выполняется");
        }
        #endregion

        #region Обмен с КСК

        private static XElement Request(string aType, params object[] aContent)
        {
            // XElement drops null content and expands nested arrays, so callers can pass a null CU
            // attribute or params arrays straight through.
            return new XElement("Request", new XAttribute("Type", aType), aContent);
        }

        /// <summary>
        /// Отправить запрос и получить ответ КСК. Любой сбой связи - IOException.
        /// </summary>
        private XElement Exchange(XElement aRequest)
        {
            // The request is logged before the password is added, so the password stays out of the
            // log.
            WriteExchangeLog("->", aRequest);
            // The copy leaves the caller's element unchanged.
            XElement request = new XElement(aRequest);
            request.SetAttributeValue("Password", FPassword);
            XElement answer;
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    // A failed connection makes Wait throw AggregateException, which the catch
                    // below turns into IOException with the innermost message.
                    if (!client.ConnectAsync(FHost, FPort).Wait(ExchangeTimeout))
                        throw new TimeoutException("время ожидания истекло");
                    // The limit applies to each read, so an answer that arrives slowly in pieces
                    // can take longer in total.
                    client.ReceiveTimeout = ExchangeTimeout;
                    NetworkStream stream = client.GetStream();
                    byte[] data = Encoding.UTF8.GetBytes(request.ToString(SaveOptions.DisableFormatting));
                    stream.Write(data, 0, data.Length);
                    // Closing the send side marks the end of the request; the answer is then read
                    // until the КСК closes the connection.
                    client.Client.Shutdown(SocketShutdown.Send);
                    // Malformed answer XML also ends up as IOException and so ends polling.
                    answer = XElement.Parse(new StreamReader(stream, Encoding.UTF8).ReadToEnd());
                }
            }
            catch (Exception ex) when (!(ex is IOException))
            {
                throw new IOException(ex.GetBaseException().Message, ex);
            }
            // Only answers that were received and parsed are logged.
            WriteExchangeLog("<-", answer);
            return answer;
        }

        private void WriteExchangeLog(string aDirection, XElement aData)
        {
            if (FWriteLog)
                File.AppendAllText(Path.Combine(FPath, ExchangeLogName), String.Format("{0} {1} {2}\r\n", DateTime.Now, aDirection, aData.ToString(SaveOptions.DisableFormatting)));
        }

        private void Message(string aText, string aDT = "")
        {
            if (OnMessage != null)
                OnMessage(aText, aDT);
        }

        /// <summary>
        /// Текст ответа или события КСК с именем его устройства из дерева устройств.
        /// </summary>
        private string Describe(XElement aItem)
        {
            // A missing DevType or ID counts as 0, and type 0 is named "КСК". Example: DevType="5"
            // ID="12" Text="x" gives the Name of the Reader whose ID is 12, then ": x".
            return String.Format("{0}: {1}", DeviceName((int?)aItem.Attribute("DevType") ?? 0, (int?)aItem.Attribute("ID") ?? 0), (string)aItem.Attribute("Text"));
        }

        private string DeviceName(int aDevType, int aID)
        {
            XElement root = FDevTree.Root;
            IEnumerable<XElement> items;
            // Door, turnstile and gate types are all looked up among Door elements; parts are
            // searched in the tree's Parts first, then in the OPS GlobalParts.
            switch (aDevType)
            {
                case DevTypes.dtCU:
                    items = root.Descendants("MBDev");
                    break;
                case DevTypes.dtDoor:
                case DevTypes.dtTurn:
                case DevTypes.dtGate:
                    items = root.Descendants("Door");
                    break;
                case DevTypes.dtReader:
                    items = root.Descendants("Reader");
                    break;
                case DevTypes.dtZone:
                    items = root.Descendants("Input");
                    break;
                case DevTypes.dtOut:
                    items = root.Descendants("Outs").Elements("Out");
                    break;
                case DevTypes.dtPart:
                    items = root.Descendants("Parts").Elements().Concat(FOPSConfig.Root.Descendants("GlobalParts").Elements());
                    break;
                case DevTypes.dtPartGroup:
                    items = FOPSConfig.Root.Descendants("PartGroups").Elements();
                    break;
                default:
                    return "КСК";
            }
            string id = aID.ToString();
            // The first element in list order whose ID, PartID or GroupID child has exactly this
            // text wins; the comparison is on strings, so "012" does not match 12.
            XElement item = items.FirstOrDefault(e => new[] { "ID", "PartID", "GroupID" }.Any(n => (string)e.Element(n) == id));
            // Falls back to "устройство N" when nothing matches or the match has no Name.
            return ((item != null) && (item.Element("Name") != null)) ? item.Element("Name").Value : String.Format("устройство {0}", aID);
        }
        #endregion

        #region Команды

        public void SendCommand(int aID, int aDevtype, int aCommand)
        {
            // Returns before sending; the poll thread sends the command on its next cycle and logs
            // the answer through Describe.
            AddJob(null, () => new[] { Command(aID, aDevtype, aCommand) });
        }

        /// <param name="aDateTime">Параметр команды: для RestoreEvents - с какого времени</param>
        public void SendCommand(int aID, int aDevtype, int aCommand, DateTime aDateTime)
        {
            // XAttribute writes the DateTime in XML date format, not in the local display format.
            AddJob(null, () => new[] { Command(aID, aDevtype, aCommand, new XAttribute("DT", aDateTime)) });
        }

        private static XElement Command(int aID, int aDevtype, int aCommand, params object[] aMore)
        {
            return Request("Command", new XAttribute("DevType", aDevtype), new XAttribute("ID", aID), new XAttribute("Command", aCommand), aMore);
        }

        /// <summary>
        /// Очистить конфигурацию КСК.
        /// </summary>
        public void ClearConfig()
        {
            AddJob(null, () => new[] { Request("Clear") });
        }
        #endregion

        #region Инициализация

        /// <summary>
        /// Запрос передачи данных КСК (aCU = null) или контроллеру.
        /// </summary>
        private static XElement Data(string aKind, int? aCU, XElement aData, params object[] aMore)
        {
            // With no controller the CU attribute is left out and the data goes to the КСК itself.
            // aData already belongs to a document, so XElement copies it, and the caller's
            // document is not changed.
            return Request("Init", new XAttribute("Kind", aKind), (aCU != null) ? new XAttribute("CU", aCU) : null, aMore, aData);
        }

        private static XAttribute[] Flags(bool aUseCardRetentionEvent, bool aUseMNOPS)
        {
            // Written as "true" or "false".
            return new[] { new XAttribute("UseCardRetentionEvent", aUseCardRetentionEvent), new XAttribute("UseMNOPS", aUseMNOPS) };
        }

        private static int? ControllerID(XElement aDevice)
        {
            // Every Device must have an MBDev child, or this throws; a missing ID gives null.
            return (int?)aDevice.Element("MBDev").Element("ID");
        }

        private static IEnumerable<int?> Controllers(XDocument aDevTree)
        {
            return aDevTree.Root.Descendants("Device").Select(ControllerID);
        }

        public void InitDevTree(XDocument aDevTree, XDocument aOPSConfig, bool aUseCardRetentionEvent, bool aUseMNOPS)
        {
            AddJob("Инициализация дерева устройств", () =>
            {
                List<XElement> steps = new List<XElement> { Data("DevTree", null, aDevTree.Root, Flags(aUseCardRetentionEvent, aUseMNOPS)) };
                // With MNOPS the job has two steps, and the second carries copies of every
                // GlobalParts and PartGroups section.
                if (aUseMNOPS)
                    steps.Add(Data("OPS", null, new XElement("OPS", aOPSConfig.Root.Descendants("GlobalParts"), aOPSConfig.Root.Descendants("PartGroups"))));
                return steps;
            });
        }

        public void InitDevices(XDocument aDevTree, bool aUseCardRetentionEvent, bool aUseMNOPS)
        {
            // One Config step per Device, each addressed to its own controller.
            AddJob("Инициализация конфигураций контроллеров", () => aDevTree.Root.Descendants("Device").Select(d => Data("Config", ControllerID(d), d, Flags(aUseCardRetentionEvent, aUseMNOPS))));
        }

        public void InitUsers(string aPath, XDocument aDevTree, XDocument aTimeZones, XDocument aAccessLevels, XDocument aCards, XDocument aHolidays)
        {
            Dictionary<string, XDocument> data = new Dictionary<string, XDocument> { { "TimeZones", aTimeZones }, { "AccessLevels", aAccessLevels }, { "Cards", aCards }, { "Holidays", aHolidays } };
            // Every controller gets every kind: with 3 controllers that is 12 steps, sent
            // controller by controller.
            AddJob("Инициализация пользователей СКУД", () => UserSteps(Targets(aDevTree, TChangeDevices.cdAllDevices, null), data));
        }

        public void InitMBNetCards(string aPath, XDocument aDevTree, XDocument aCards)
        {
            AddJob("Запись карт в КСК", () => new[] { Data("Cards", null, aCards.Root) });
        }

        /// <summary>
        /// Запомнить зоны АПБ для инициализации АПБ; ничего не отправляет.
        /// </summary>
        public void LoadAPBZones(XDocument aAPBZones)
        {
            FAPBZones = aAPBZones;
            // A null document or one without a root throws here; the zones replace any loaded
            // before.
            Message(String.Format("Загружено зон АПБ: {0}", aAPBZones.Root.Elements().Count()));
        }

        public void InitMBNetAPB(XDocument aDevTree)
        {
            // A single step with no CU, so it goes to the КСК itself.
            InitAPB("Инициализация АПБ в КСК", new int?[] { null });
        }

        public void InitDeviceAPB(XDocument aDevTree)
        {
            InitAPB("Инициализация АПБ в контроллерах", Controllers(aDevTree));
        }

        private void InitAPB(string aName, IEnumerable<int?> aTargets)
        {
            AddJob(aName, () =>
            {
                // Checked when the job is built, that is at the call, not when the job runs.
                if (FAPBZones == null)
                {
                    Message("Зоны АПБ не загружены: сначала выполните \"Загрузка зон АПБ\"");
                    return new XElement[0];
                }
                // The zones are read at the call, so a later LoadAPBZones does not change a job
                // already queued.
                return aTargets.Select(id => Data("APB", id, FAPBZones.Root));
            });
        }

        public void InitMBNetOPS(string aPath, XDocument aOPSConfig)
        {
            AddJob("Инициализация ОПС в КСК", () => new[] { Data("OPS", null, aOPSConfig.Root) });
        }

        public void InitCUOPS(string aPath, XDocument aOPSConfig)
        {
            // The controllers come from the tree given to Start, not from a tree passed here.
            AddJob("Инициализация ОПС в контроллерах", () => Controllers(FDevTree).Select(id => Data("OPS", id, aOPSConfig.Root)));
        }
        #endregion

        #region Изменения

        public void ChangeMBNetOPSConfig(string aPath, XDocument aCurrent, XDocument aNew)
        {
            ChangeOPS("Изменения ОПС в КСК", () => new int?[] { null }, aCurrent, aNew);
        }

        public void ChangeMBOPSConfig(string aPath, XDocument aCurrent, XDocument aNew)
        {
            ChangeOPS("Изменения ОПС в контроллерах", () => Controllers(FDevTree), aCurrent, aNew);
        }

        /// <summary>
        /// Отправить только разницу конфигураций ОПС: добавленные, изменённые и удалённые
        /// элементы разделов (Added, Changed, Removed).
        /// </summary>
        private void ChangeOPS(string aName, Func<IEnumerable<int?>> aTargets, XDocument aCurrent, XDocument aNew)
        {
            AddJob(aName, () =>
            {
                // Keys look like "Parts/3". With current Parts/3 and Parts/4 and new Parts/3
                // (edited) and Parts/5, the result is Added Parts/5, Changed Parts/3, Removed
                // Parts/4 (sent as its old version).
                Dictionary<string, XElement> current = OPSItems(aCurrent), items = OPSItems(aNew);
                XElement[] diff =
                {
                    new XElement("Added", items.Where(i => !current.ContainsKey(i.Key)).Select(i => i.Value)),
                    new XElement("Changed", items.Where(i => current.ContainsKey(i.Key) && !XNode.DeepEquals(current[i.Key], i.Value)).Select(i => i.Value)),
                    new XElement("Removed", current.Where(i => !items.ContainsKey(i.Key)).Select(i => i.Value))
                };
                // With no difference nothing is queued, and the targets are not even built.
                if (diff.All(d => !d.HasElements))
                {
                    Message(String.Format("{0}: различий нет, ничего не отправлено", aName));
                    return new XElement[0];
                }
                Message(String.Format("{0}: отправлено добавленных {1}, изменённых {2}, удалённых {3}", aName, diff[0].Elements().Count(), diff[1].Elements().Count(), diff[2].Elements().Count()));
                // The same three diff elements go into each request; XElement adopts them into the
                // first request and copies them into every later one.
                return aTargets().Select(id => Request("Change", new XAttribute("Kind", "OPS"), (id != null) ? new XAttribute("CU", id) : null, diff));
            });
        }

        /// <summary>
        /// Элементы конфигурации ОПС по ключу "раздел/ID" (ID, PartID, GroupID или Name), каждый
        /// с атрибутом Section - именем своего раздела.
        /// </summary>
        private static Dictionary<string, XElement> OPSItems(XDocument aOPSConfig)
        {
            // Items are the grandchildren of the root, grouped by section. An item with none of
            // the key children gets the key "section/". Duplicate keys make ToDictionary throw,
            // which reaches the caller through AddJob. Each value is a copy with a Section
            // attribute added, so the КСК can put it back into the right section.
            return aOPSConfig.Root.Elements().SelectMany(s => s.Elements()).ToDictionary(
                i => i.Parent.Name.LocalName + "/" + (string)(i.Element("ID") ?? i.Element("PartID") ?? i.Element("GroupID") ?? i.Element("Name")),
                i => new XElement(i.Name, i.Attributes(), new XAttribute("Section", i.Parent.Name.LocalName), i.Nodes()));
        }

        public void ChangeHolidays(XDocument aDevTree, string aPath, TChangeDevices aMode, List<int> aIDs)
        {
            ChangeUsers(aDevTree, aPath, aMode, aIDs, "Holidays");
        }

        public void ChangeTimeZones(XDocument aDevTree, string aPath, TChangeDevices aMode, List<int> aIDs)
        {
            ChangeUsers(aDevTree, aPath, aMode, aIDs, "TimeZones");
        }

        public void ChangeCards(XDocument aDevTree, string aPath, TChangeDevices aMode, List<int> aIDs)
        {
            ChangeUsers(aDevTree, aPath, aMode, aIDs, "Cards");
        }

        public void ChangeALs(XDocument aDevTree, string aPath, TChangeDevices aMode, List<int> aIDs)
        {
            ChangeUsers(aDevTree, aPath, aMode, aIDs, "AccessLevels");
        }

        public void ChangeUserConfig(XDocument aDevTree, string aPath, TChangeDevices aMode, List<int> aIDs)
        {
            // All four kinds in one job, per controller.
            ChangeUsers(aDevTree, aPath, aMode, aIDs, UserFiles.Keys.ToArray());
        }

        /// <summary>
        /// Прочитать из папки файлы указанных видов данных СКУД и отправить их адресатам.
        /// </summary>
        private void ChangeUsers(XDocument aDevTree, string aPath, TChangeDevices aMode, List<int> aIDs, params string[] aKinds)
        {
            // The files are read at the call, on the caller's thread; a missing file or an unknown
            // kind throws here, and nothing is queued.
            AddJob("Изменения СКУД", () => UserSteps(Targets(aDevTree, aMode, aIDs), aKinds.ToDictionary(k => k, k => XDocument.Load(Path.Combine(aPath, UserFiles[k])))));
        }

        /// <summary>
        /// Шаги передачи данных СКУД: каждому контроллеру каждый вид данных, со списком
        /// считывателей, если он задан.
        /// </summary>
        private static IEnumerable<XElement> UserSteps(IEnumerable<KeyValuePair<int?, string>> aTargets, Dictionary<string, XDocument> aData)
        {
            // The Readers attribute is added only for targets built in cdReaders mode.
            return aTargets.SelectMany(t => aData.Select(d => Data(d.Key, t.Key, d.Value.Root, (t.Value != null) ? new XAttribute("Readers", t.Value) : null)));
        }

        /// <summary>
        /// Адресаты изменений: ID контроллера и список считывателей (null - весь контроллер).
        /// ID, которого нет в дереве, называется в журнале и пропускается.
        /// </summary>
        private List<KeyValuePair<int?, string>> Targets(XDocument aDevTree, TChangeDevices aMode, List<int> aIDs)
        {
            // aIDs is ignored here and may be null, as InitUsers passes it; the other modes need a
            // list.
            if (aMode == TChangeDevices.cdAllDevices)
                return Controllers(aDevTree).Select(id => new KeyValuePair<int?, string>(id, null)).ToList();
            List<XElement> devices = aDevTree.Root.Descendants("Device").ToList();
            Dictionary<int?, List<int>> targets = new Dictionary<int?, List<int>>();
            foreach (int id in aIDs)
            {
                // In reader mode every Reader with this ID is tried in document order, and the
                // nearest enclosing Device of the first one that has any is taken.
                XElement device = (aMode == TChangeDevices.cdDevices)
                    ? devices.FirstOrDefault(d => ControllerID(d) == id)
                    : aDevTree.Root.Descendants("Reader").Where(r => (int?)r.Element("ID") == id).SelectMany(r => r.Ancestors("Device")).FirstOrDefault();
                if (device == null)
                    Message(String.Format((aMode == TChangeDevices.cdDevices) ? "Контроллера с ID {0} нет в дереве устройств, пропущен" : "Считывателя с ID {0} нет в дереве устройств, пропущен", id));
                else if (targets.ContainsKey(ControllerID(device)))
                    targets[ControllerID(device)].Add(id);
                else
                    targets[ControllerID(device)] = new List<int> { id };
            }
            // Outside reader mode the lists are dropped, so a controller given twice still gets
            // one target.
            return targets.Select(t => new KeyValuePair<int?, string>(t.Key, (aMode == TChangeDevices.cdReaders) ? String.Join(",", t.Value) : null)).ToList();
        }
        #endregion
    }
}
