// STAND-IN: a plain stand-in for the Solrilor hardware (the network controller, КСК, and the
// controllers behind it), not the device itself. It listens on a loopback address:port, speaks the
// poll task's protocol (src/DutyPoll/TPollTask.cs: one TCP connection a request, XML Request and
// Answer), refuses a wrong password, keeps what it is sent and computes its answers from that.
// Run: mono MBNetController.exe 127.0.0.1:4001 PASSWORD
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using SolrilorSDK2;
using DevTypes = HWConfig.SolrilorConfig.DevTypes;

namespace MBNetController
{
    /// <summary>
    /// Заглушка КСК и контроллеров за ним.
    /// </summary>
    public class TMBNetController
    {
        /// <summary>Виды данных контроллера и их названия в численной информации.</summary>
        private static readonly string[][] Kinds =
        {
            new[] { "Config", "устройств в конфигурации" },
            new[] { "Cards", "карт" },
            new[] { "TimeZones", "временных зон" },
            new[] { "AccessLevels", "уровней доступа" },
            new[] { "Holidays", "праздников" },
            new[] { "APB", "зон АПБ" },
            new[] { "OPS", "элементов ОПС" }
        };

        /// <summary>Время записи одного набора данных в память КСК или контроллера, мс.</summary>
        private const int WriteTime = 200;

        /// <summary>Группы команд по типам устройств.</summary>
        private static readonly Dictionary<int, Type> CommandGroups = new Dictionary<int, Type>
        {
            { DevTypes.dtCU, typeof(SolrilorCommands.Devices) },
            { DevTypes.dtDoor, typeof(SolrilorCommands.Doors) },
            { DevTypes.dtTurn, typeof(SolrilorCommands.Turnstiles) },
            { DevTypes.dtGate, typeof(SolrilorCommands.Gates) },
            { DevTypes.dtReader, typeof(SolrilorCommands.Readers) },
            { DevTypes.dtOut, typeof(SolrilorCommands.Outs) },
            { DevTypes.dtZone, typeof(SolrilorCommands.Zones) },
            { DevTypes.dtPart, typeof(SolrilorCommands.Parts) },
            { DevTypes.dtPartGroup, typeof(SolrilorCommands.Parts) }
        };

        /// <summary>Устройство: тип, ID и контроллер, к которому оно относится (0 - КСК).</summary>
        private class TDev
        {
            public int Type;
            public int ID;
            public int CU;
        }

        private class TEvent
        {
            public DateTime DT;
            public TDev Dev;
            public string Text;
            public bool State;
        }

        /// <summary>Что хранит контроллер (ключ 0 - сам КСК): последние данные каждого вида и счётчики.</summary>
        private class TCU
        {
            public Dictionary<string, XElement> Data = new Dictionary<string, XElement>();
            public int PersCounter;
            public int APBPasses;
        }

        private static readonly TDev MBNet = new TDev();
        private readonly TcpListener FListener;
        private readonly string FPassword;
        private XElement FDevTree;
        private Dictionary<int, TCU> FCUs = new Dictionary<int, TCU> { { 0, new TCU() } };
        private readonly Dictionary<string, string> FStates = new Dictionary<string, string>();
        private readonly List<TEvent> FEvents = new List<TEvent>();
        private readonly List<TEvent> FPending = new List<TEvent>();

        public TMBNetController(IPAddress aAddress, int aPort, string aPassword)
        {
            FListener = new TcpListener(aAddress, aPort);
            FPassword = aPassword;
        }

        public int Port
        {
            get { return ((IPEndPoint)FListener.LocalEndpoint).Port; }
        }

        public static void Main(string[] aArgs)
        {
            if (aArgs.Length != 2)
            {
                Console.WriteLine("Запуск: mono MBNetController.exe адрес:порт пароль");
                return;
            }
            string[] address = aArgs[0].Split(':');
            TMBNetController controller = new TMBNetController(IPAddress.Parse(address[0]), int.Parse(address[1]), aArgs[1]);
            controller.FListener.Start();
            Console.WriteLine("Заглушка КСК слушает {0}", aArgs[0]);
            controller.Listen();
        }

        public void Start()
        {
            FListener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            FListener.Stop();
        }

        /// <summary>
        /// Принимать запросы по одному, пока слушатель не остановлен.
        /// </summary>
        private void Listen()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = FListener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                using (client)
                {
                    try
                    {
                        client.ReceiveTimeout = 5000;
                        NetworkStream stream = client.GetStream();
                        XElement answer;
                        try
                        {
                            answer = Process(XElement.Parse(new StreamReader(stream, Encoding.UTF8).ReadToEnd()));
                        }
                        catch (Exception ex) when (!(ex is IOException))
                        {
                            answer = Answer("Error", ex.Message, MBNet);
                        }
                        byte[] data = Encoding.UTF8.GetBytes(answer.ToString(SaveOptions.DisableFormatting));
                        stream.Write(data, 0, data.Length);
                    }
                    catch (IOException)
                    {
                    }
                }
            }
        }

        private XElement Process(XElement aRequest)
        {
            if ((string)aRequest.Attribute("Password") != FPassword)
                return Answer("Refused", "неверный пароль", MBNet);
            switch ((string)aRequest.Attribute("Type"))
            {
                case "Connect":
                    AddEvent(MBNet, "подключение оператора");
                    return Answer("OK", "подключение принято", MBNet);
                case "Poll":
                    XElement answer = Answer("OK", "", MBNet, FPending.Select(EventXml).ToList());
                    FPending.Clear();
                    return answer;
                case "Command":
                    return Command(aRequest);
                case "Init":
                    Thread.Sleep(WriteTime);
                    return Init(aRequest);
                case "Change":
                    Thread.Sleep(WriteTime);
                    return Change(aRequest);
                case "Clear":
                    string text = String.Format("конфигурация очищена: удалено контроллеров {0}, наборов данных {1}", FCUs.Count - 1, FCUs.Values.Sum(c => c.Data.Count));
                    FDevTree = null;
                    FCUs = new Dictionary<int, TCU> { { 0, new TCU() } };
                    FStates.Clear();
                    return Answer("OK", text, MBNet);
                default:
                    return Answer("Error", "неизвестный запрос", MBNet);
            }
        }

        #region Устройства

        /// <summary>
        /// Устройства, известные по последнему дереву устройств и по глобальным разделам и группам
        /// разделов из конфигурации ОПС КСК.
        /// </summary>
        private List<TDev> Devices()
        {
            List<TDev> result = new List<TDev>();
            if (FDevTree != null)
                foreach (XElement e in FDevTree.DescendantsAndSelf())
                {
                    int type = TypeOf(e);
                    int? id = (int?)((type == DevTypes.dtCU) ? e.Element("MBDev") : e).Element("ID");
                    XElement device = e.AncestorsAndSelf("Device").FirstOrDefault();
                    if ((type != 0) && (id != null))
                        result.Add(new TDev { Type = type, ID = id.Value, CU = (device != null) ? (int)device.Element("MBDev").Element("ID") : 0 });
                }
            XElement ops;
            if (FCUs[0].Data.TryGetValue("OPS", out ops))
            {
                foreach (XElement part in ops.Descendants("GlobalParts").Elements())
                    result.Add(new TDev { Type = DevTypes.dtPart, ID = (int)(part.Element("ID") ?? part.Element("PartID")) });
                foreach (XElement group in ops.Descendants("PartGroups").Elements())
                    result.Add(new TDev { Type = DevTypes.dtPartGroup, ID = (int)group.Element("GroupID") });
            }
            return result;
        }

        private static int TypeOf(XElement aItem)
        {
            switch (aItem.Name.LocalName)
            {
                case "Device":
                    return DevTypes.dtCU;
                case "Door":
                    string doorType = (string)aItem.Element("DoorType");
                    return (doorType == "1") ? DevTypes.dtTurn : (doorType == "2") ? DevTypes.dtGate : DevTypes.dtDoor;
                case "Reader":
                    return DevTypes.dtReader;
                case "Input":
                    return DevTypes.dtZone;
            }
            if ((aItem.Parent != null) && (aItem.Parent.Name == "Outs") && (aItem.Name == "Out"))
                return DevTypes.dtOut;
            return ((aItem.Parent != null) && (aItem.Parent.Name == "Parts")) ? DevTypes.dtPart : 0;
        }

        private string State(TDev aDev)
        {
            string state;
            return FStates.TryGetValue(aDev.Type + ":" + aDev.ID, out state) ? state : "исходное";
        }

        /// <summary>
        /// Вернуть устройства в исходное состояние; возвращает, сколько состояний сброшено.
        /// </summary>
        private int ResetStates(List<TDev> aDevices)
        {
            return aDevices.Count(d => FStates.Remove(d.Type + ":" + d.ID));
        }
        #endregion

        #region Ответы и события

        private static object[] DevAttributes(TDev aDev)
        {
            return (aDev.Type == 0) ? null : new object[] { new XAttribute("DevType", aDev.Type), new XAttribute("ID", aDev.ID) };
        }

        private static XElement Answer(string aResult, string aText, TDev aDev, object aContent = null)
        {
            return new XElement("Answer", new XAttribute("Result", aResult), new XAttribute("Text", aText), DevAttributes(aDev), aContent);
        }

        private static XElement EventXml(TEvent aEvent)
        {
            return new XElement("Event", new XAttribute("DT", aEvent.DT.ToString("dd.MM.yyyy HH:mm:ss")), DevAttributes(aEvent.Dev), new XAttribute("Text", aEvent.Text), aEvent.State ? new XAttribute("State", true) : null);
        }

        /// <summary>
        /// Событие со временем КСК: хранится для восстановления и ждёт ближайшего опроса.
        /// </summary>
        private void AddEvent(TDev aDev, string aText, bool aState = false)
        {
            TEvent ev = new TEvent { DT = DateTime.Now, Dev = aDev, Text = aText, State = aState };
            FEvents.Add(ev);
            FPending.Add(ev);
        }
        #endregion

        #region Команды

        private static string CommandName(int aDevType, int aCommand)
        {
            Type group;
            return CommandGroups.TryGetValue(aDevType, out group) ? group.GetFields().Where(f => (int)f.GetRawConstantValue() == aCommand).Select(f => f.Name).FirstOrDefault() : null;
        }

        private XElement Command(XElement aRequest)
        {
            int type = (int)aRequest.Attribute("DevType"), id = (int)aRequest.Attribute("ID");
            TDev dev = Devices().FirstOrDefault(d => (d.Type == type) && (d.ID == id));
            string command = CommandName(type, (int)aRequest.Attribute("Command"));
            string refusal = (dev == null) ? "устройство неизвестно КСК" : (command == null) ? "неизвестная команда" : null;
            if (refusal != null)
            {
                dev = dev ?? new TDev { Type = type, ID = id };
                AddEvent(dev, "команда отклонена: " + refusal);
                return Answer("Error", "команда отклонена: " + refusal, dev);
            }
            if (type == DevTypes.dtCU)
                return ControllerCommand(dev, command, aRequest);
            string state = command;
            if (command == "Invert")
                state = (State(dev) == "SwitchOn") ? "SwitchOff" : "SwitchOn";
            if (command == "Confirm")
            {
                FCUs[dev.CU].PersCounter++;
                FCUs[dev.CU].APBPasses++;
            }
            FStates[dev.Type + ":" + dev.ID] = state;
            AddEvent(dev, "выполнена команда " + command);
            AddEvent(dev, "состояние " + state, true);
            return Answer("OK", String.Format("команда {0} выполнена, состояние {1}", command, state), dev);
        }

        private XElement ControllerCommand(TDev aCU, string aCommand, XElement aRequest)
        {
            TCU cu = FCUs[aCU.ID];
            List<TDev> devices = Devices().Where(d => (d.CU == aCU.ID) && (d.Type != DevTypes.dtCU)).ToList();
            string text;
            switch (aCommand)
            {
                case "Reset":
                    text = String.Format("перезапуск: сброшено состояний {0}, снято отметок АПБ {1}", ResetStates(devices), cu.APBPasses);
                    cu.APBPasses = 0;
                    break;
                case "ResetAPB":
                    text = String.Format("АПБ сброшен: снято отметок проходов {0}", cu.APBPasses);
                    cu.APBPasses = 0;
                    break;
                case "ClearConfig":
                    text = String.Format("конфигурация контроллера очищена: удалено наборов данных {0}", cu.Data.Count);
                    cu.Data.Clear();
                    break;
                case "ResetState":
                    text = String.Format("исходное состояние: сброшено состояний {0}", ResetStates(devices));
                    break;
                case "ResetPersCounter":
                    text = String.Format("счётчик персонала сброшен, было {0}", cu.PersCounter);
                    cu.PersCounter = 0;
                    break;
                case "GetStates":
                    foreach (TDev d in devices)
                        AddEvent(d, "состояние " + State(d), true);
                    text = String.Format("отправлены состояния устройств: {0}", devices.Count);
                    break;
                case "GetNumericalInfo":
                    text = String.Format("устройств в дереве {0}, {1}, счётчик персонала {2}, отметок АПБ {3}", devices.Count, String.Join(", ", Kinds.Select(k => k[1] + " " + Count(cu, k[0]))), cu.PersCounter, cu.APBPasses);
                    break;
                default:
                    DateTime from = (DateTime)aRequest.Attribute("DT");
                    List<TEvent> events = FEvents.Where(e => (e.Dev.CU == aCU.ID) && (e.DT >= from)).ToList();
                    FPending.AddRange(events.Select(e => new TEvent { DT = e.DT, Dev = e.Dev, Text = "(восстановлено) " + e.Text, State = e.State }));
                    text = String.Format("восстановлено событий с {0:dd.MM.yyyy HH:mm:ss}: {1}", from, events.Count);
                    break;
            }
            return Answer("OK", text, aCU);
        }
        #endregion

        #region Данные

        private static int Count(TCU aCU, string aKind)
        {
            XElement data;
            if (!aCU.Data.TryGetValue(aKind, out data))
                return 0;
            if (aKind == "Config")
                return data.Descendants().Count(e => TypeOf(e) != 0);
            return (aKind == "OPS") ? data.Elements().Elements().Count() : data.Elements().Count();
        }

        /// <summary>
        /// Адресат данных: КСК или контроллер из атрибута CU; null, если такого контроллера нет.
        /// </summary>
        private TDev Target(XElement aRequest)
        {
            int? cu = (int?)aRequest.Attribute("CU");
            if (cu == null)
                return MBNet;
            return FCUs.ContainsKey(cu.Value) ? new TDev { Type = DevTypes.dtCU, ID = cu.Value, CU = cu.Value } : null;
        }

        private XElement Unknown(XElement aRequest)
        {
            int cu = (int)aRequest.Attribute("CU");
            return Answer("Error", String.Format("контроллер {0} неизвестен КСК, данные не приняты", cu), new TDev { Type = DevTypes.dtCU, ID = cu, CU = cu });
        }

        /// <summary>
        /// Принять данные: дерево устройств - КСК; прочие виды - КСК или контроллер, взамен прежних.
        /// </summary>
        private XElement Init(XElement aRequest)
        {
            string kind = (string)aRequest.Attribute("Kind"), text;
            XElement data = aRequest.Elements().First();
            TDev target = Target(aRequest);
            if (target == null)
                return Unknown(aRequest);
            if (kind == "DevTree")
            {
                FDevTree = data;
                Dictionary<int, TCU> cus = new Dictionary<int, TCU> { { 0, FCUs[0] } };
                foreach (TDev cu in Devices().Where(d => d.Type == DevTypes.dtCU))
                    cus[cu.ID] = FCUs.ContainsKey(cu.ID) ? FCUs[cu.ID] : new TCU();
                FCUs = cus;
                text = String.Format("принято дерево устройств: контроллеров {0}, устройств {1}", cus.Count - 1, Devices().Count(d => d.Type != DevTypes.dtCU));
            }
            else
            {
                TCU cu = FCUs[target.CU];
                cu.Data[kind] = data;
                string readers = (string)aRequest.Attribute("Readers");
                text = String.Format("принято {0}: {1}{2}", Kinds.First(k => k[0] == kind)[1], Count(cu, kind), (readers != null) ? " (для считывателей " + readers + ")" : "");
            }
            if (aRequest.Attribute("UseMNOPS") != null)
                text += String.Format(", UseCardRetentionEvent {0}, UseMNOPS {1}", (string)aRequest.Attribute("UseCardRetentionEvent"), (string)aRequest.Attribute("UseMNOPS"));
            return Answer("OK", text, target);
        }

        private static string OPSKey(XElement aItem, string aSection)
        {
            return aSection + "/" + (string)(aItem.Element("ID") ?? aItem.Element("PartID") ?? aItem.Element("GroupID") ?? aItem.Element("Name"));
        }

        /// <summary>
        /// Применить разницу конфигураций ОПС: Removed и Changed убираются, Changed и Added
        /// ставятся в свои разделы (атрибут Section).
        /// </summary>
        private XElement Change(XElement aRequest)
        {
            TDev target = Target(aRequest);
            if (target == null)
                return Unknown(aRequest);
            TCU cu = FCUs[target.CU];
            XElement ops;
            if (!cu.Data.TryGetValue("OPS", out ops))
                cu.Data["OPS"] = ops = new XElement("OPS");
            List<XElement> added = aRequest.Elements("Added").Elements().ToList(), changed = aRequest.Elements("Changed").Elements().ToList(), removed = aRequest.Elements("Removed").Elements().ToList();
            HashSet<string> gone = new HashSet<string>(removed.Concat(changed).Select(i => OPSKey(i, (string)i.Attribute("Section"))));
            ops.Elements().Elements().Where(i => gone.Contains(OPSKey(i, i.Parent.Name.LocalName))).Remove();
            foreach (XElement item in changed.Concat(added))
            {
                string section = (string)item.Attribute("Section");
                if (ops.Element(section) == null)
                    ops.Add(new XElement(section));
                ops.Element(section).Add(new XElement(item.Name, item.Attributes().Where(a => a.Name != "Section"), item.Nodes()));
            }
            string text = String.Format("изменения ОПС применены: добавлено {0}, изменено {1}, удалено {2}; элементов ОПС {3}", added.Count, changed.Count, removed.Count, Count(cu, "OPS"));
            return Answer("OK", text, target);
        }
        #endregion
    }
}
