/*
 * Each test builds a fresh TFormDriver, which shows Form1 against a local network controller and a
 * copy of the example configuration, connects, and usually loads the device tree first. It then
 * clicks menu or toolbar items and waits for their log lines. Results are checked through the log,
 * or through a controller's numerical info, which Info requests and reads back from the log.
 * WaitLog resumes after its last match, so the awaited lines must appear in the order the test
 * lists them.
 */
using System;
using System.Windows.Forms;
using DutyPoll;
using Xunit;

namespace InitSolrilor.Tests
{
    /// <summary>
    /// The Инициализация menu, Прервать and Очистить, checked through what the controller
    /// then holds.
    /// </summary>
    public class TInitTests
    {
        [Fact]
        public void DeviceTreeAndControllerConfigurationsCarryTheFlags()
        {
            using (TFormDriver driver = new TFormDriver())
            {
                driver.ConnectWithTree();
                // ConnectWithTree has already waited past these lines, so the whole log is
                // searched instead of waiting.
                Assert.Contains("КСК: принято дерево устройств: контроллеров 2, устройств 14, UseCardRetentionEvent false, UseMNOPS true", driver.Log);
                // The alarm elements arrive with the tree because ConnectWithTree checks UseMNOPS.
                Assert.Contains("КСК: принято элементов ОПС: 3", driver.Log);
                // The flag is set only after the tree was sent, so the tree reported false and the
                // controller configurations below must report true.
                driver.Get<CheckBox>("chUseCardRetentionEvent").Checked = true;
                driver.Click("miInitDevices");
                driver.WaitLog("Контроллер 1: принято устройств в конфигурации: 9, UseCardRetentionEvent true, UseMNOPS true");
                // Controller 1's line is matched first, so this line must come after it in the
                // log.
                driver.WaitLog("Контроллер 2: принято устройств в конфигурации: 5");
                driver.WaitLog("Инициализация конфигураций контроллеров: завершено");
                // The progress bar ends at 100 once the step finishes.
                Assert.Equal(100, driver.Get<ProgressBar>("pbInit").Value);
            }
        }

        [Fact]
        public void UsersGoToEachControllerAndCardsToTheNetworkController()
        {
            using (TFormDriver driver = new TFormDriver())
            {
                driver.ConnectWithTree();
                driver.Click("miInitUsers");
                driver.WaitLog("Инициализация пользователей СКУД: завершено");
                // Both controllers are expected to hold the same user counts.
                Assert.Contains("карт 3, временных зон 2, уровней доступа 1, праздников 4,", driver.Info("Контроллер 1"));
                Assert.Contains("карт 3, временных зон 2, уровней доступа 1, праздников 4,", driver.Info("Контроллер 2"));
                // Cards go to the network controller as a separate step after the users.
                driver.Click("miInitMBNetCards");
                driver.WaitLog("КСК: принято карт: 5");
            }
        }

        [Fact]
        public void APBZonesAreLoadedThenSentToTheNetworkControllerAndTheControllers()
        {
            using (TFormDriver driver = new TFormDriver())
            {
                driver.ConnectWithTree();
                // Zones must be loaded before either send step has anything to transmit.
                driver.Click("miLoadAPBZones");
                driver.WaitLog("Загружено зон АПБ: 2");
                driver.Click("miInitMBNetAPB");
                driver.WaitLog("КСК: принято зон АПБ: 2");
                driver.Click("miInitDeviceAPB");
                driver.WaitLog("Инициализация АПБ в контроллерах: завершено");
                Assert.Contains("зон АПБ 2", driver.Info("Контроллер 2"));
            }
        }

        [Fact]
        public void APBInitWithoutLoadedZonesSendsNothing()
        {
            using (TFormDriver driver = new TFormDriver())
            {
                driver.ConnectWithTree();
                // No zones were loaded, so the step logs a message instead of sending.
                driver.Click("miInitDeviceAPB");
                driver.WaitLog("Зоны АПБ не загружены");
                Assert.Contains("зон АПБ 0", driver.Info("Контроллер 1"));
            }
        }

        [Fact]
        public void AlarmConfigurationGoesToTheNetworkControllerAndTheControllers()
        {
            using (TFormDriver driver = new TFormDriver())
            {
                driver.ConnectWithTree();
                driver.Click("miInitMBNetOPS");
                driver.WaitLog("КСК: принято элементов ОПС: 3");
                driver.Click("miInitCUOPS");
                driver.WaitLog("Контроллер 2: принято элементов ОПС: 4");
                driver.WaitLog("Инициализация ОПС в контроллерах: завершено");
                Assert.Contains("элементов ОПС 4", driver.Info("Контроллер 1"));
            }
        }

        [Fact]
        public void BreakStopsTheInitBeforeItsNextStep()
        {
            using (TFormDriver driver = new TFormDriver())
            {
                driver.ConnectWithTree();
                bool clicked = false;
                // The handler clicks Прервать only on the first progress report; Invoke runs the
                // click on the form's thread.
                driver.Get<TPollTask>("PollTask").OnInit += aPercent =>
                {
                    if (!clicked)
                        driver.Form.Invoke(new Action(() => driver.Click("tbBreak")));
                    clicked = true;
                };
                driver.Click("miInitUsers");
                driver.WaitLog("Инициализация пользователей СКУД: прервано");
                // Controller 1 keeps only the time zones sent before the break, and controller 2
                // receives nothing.
                Assert.Contains("карт 0, временных зон 2, уровней доступа 0,", driver.Info("Контроллер 1"));
                Assert.Contains("временных зон 0,", driver.Info("Контроллер 2"));
            }
        }

        [Fact]
        public void ClearEmptiesTheNetworkController()
        {
            using (TFormDriver driver = new TFormDriver())
            {
                driver.ConnectWithTree();
                driver.Click("tbClear");
                // After clearing, a door command is expected to be rejected because the network
                // controller no longer knows the device.
                driver.WaitLog("КСК: конфигурация очищена: удалено контроллеров 2, наборов данных 1");
                driver.Select("lbDoors", "Дверь 1");
                driver.Click("btDoorOpen");
                driver.WaitLog("Дверь 1: команда отклонена: устройство неизвестно КСК");
            }
        }
    }
}
