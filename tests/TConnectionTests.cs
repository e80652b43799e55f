/*
 * Covers the connection lifecycle of the main window. Start connects, fills the device lists and
 * turns on the polling controls, and Stop, or a controller that stops answering, ends polling. A
 * wrong address or password is refused without blocking a later connection. Device states and the
 * exchange log are written only while their check boxes are set, and AssertPolling is the shared
 * check of which toolbar items are enabled in each state.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace InitSolrilor.Tests
{
    /// <summary>
    /// The window, Старт, events and states, Стоп, the exchange log; the rules of Start.
    /// </summary>
    public class TConnectionTests
    {
        /// <summary>
        /// Start is enabled exactly when not polling, while Stop, the init drop-down and Clear are
        /// enabled exactly when polling, so the two groups are always opposite.
        /// </summary>
        private static void AssertPolling(TFormDriver aDriver, bool aPolling)
        {
            Assert.Equal(!aPolling, aDriver.Get<ToolStripButton>("tbStart").Enabled);
            Assert.Equal(aPolling, aDriver.Get<ToolStripButton>("tbStop").Enabled);
            Assert.Equal(aPolling, aDriver.Get<ToolStripDropDownButton>("miInit").Enabled);
            Assert.Equal(aPolling, aDriver.Get<ToolStripButton>("tbClear").Enabled);
        }

        [Fact]
        public void WindowOpensWithOnlyStartEnabled()
        {
            using (TFormDriver driver = new TFormDriver())
                AssertPolling(driver, false);
        }

        [Fact]
        public void StartFillsTheListsAndLogsTheControllersEvent()
        {
            using (TFormDriver driver = new TFormDriver())
            {
                driver.Click("tbStart");
                // The returned log line must be a dd.MM.yyyy date, a space, an HH:mm:ss time, a
                // space and then the message, with nothing after it.
                Assert.Matches(@"^\d\d\.\d\d\.\d{4} \d\d:\d\d:\d\d КСК: подключение оператора$", driver.WaitLog("КСК: подключение оператора"));
                AssertPolling(driver, true);
                // Going by the expected strings, Items gives the list's entries joined by "; " in
                // display order, so each assertion fixes both contents and order.
                Assert.Equal("Дверь 1; Дверь 2", driver.Items("lbDoors"));
                Assert.Equal("Турникет 1", driver.Items("lbTurns"));
                Assert.Equal("Ворота 1", driver.Items("lbGates"));
                Assert.Equal("Считыватель 1; Считыватель 2; Считыватель 3", driver.Items("lbReaders"));
                Assert.Equal("Сирена 1; Табло 2", driver.Items("lbOuts"));
                Assert.Equal("Зона 1; Зона 2", driver.Items("lbZones"));
                // Partition entries carry a type suffix in parentheses, which TControlTests cuts
                // off when it builds the expected log text.
                Assert.Equal("Раздел 1 (ЛР); Раздел 2 (ЛР); Общий раздел (ГР); Склад (ГР); Все разделы (Группа)", driver.Items("lbParts"));
                Assert.Equal("Контроллер 1; Контроллер 2", driver.Items("lbCUs"));
            }
        }

        [Fact]
        public void StopEndsPollingAndRestoresTheButtons()
        {
            using (TFormDriver driver = new TFormDriver())
            {
                driver.Connect();
                driver.Click("tbStop");
                driver.WaitLog("Завершение опроса");
                AssertPolling(driver, false);
            }
        }

        [Fact]
        public void ControllerGoingAwayEndsPolling()
        {
            using (TFormDriver driver = new TFormDriver())
            {
                driver.Connect();
                // Stopping the test's controller must produce both the no-answer line and the end
                // of polling, leaving the buttons as they were before Start.
                driver.Controller.Stop();
                driver.WaitLog("КСК не отвечает");
                driver.WaitLog("Завершение опроса");
                AssertPolling(driver, false);
            }
        }

        [Fact]
        public void StartIsRefusedWithoutControllerOrWithWrongPasswordAndALaterStartConnects()
        {
            using (TFormDriver driver = new TFormDriver())
            {
                string address = driver.Get<TextBox>("textIP").Text;
                // Port 1 on the loopback address is expected to have no controller, so Start logs
                // that there is no link; the real address is saved first and put back afterwards.
                driver.Get<TextBox>("textIP").Text = "127.0.0.1:1";
                driver.Click("tbStart");
                driver.WaitLog("Нет связи с КСК 127.0.0.1:1");
                driver.Get<TextBox>("textIP").Text = address;
                driver.Get<TextBox>("textPassword").Text = "wrong";
                driver.Click("tbStart");
                driver.WaitLog("КСК отказал в подключении: неверный пароль");
                AssertPolling(driver, false);
                // After both refusals, restoring TFormDriver.Password must still let Connect
                // succeed.
                driver.Get<TextBox>("textPassword").Text = TFormDriver.Password;
                driver.Connect();
                AssertPolling(driver, true);
            }
        }

        [Fact]
        public void StatesReachTheLogOnlyWhileChecked()
        {
            using (TFormDriver driver = new TFormDriver())
            {
                driver.ConnectWithTree();
                driver.Select("lbDoors", "Дверь 1");
                driver.Click("btDoorOpen");
                driver.WaitLog("Дверь 1: выполнена команда Open");
                driver.Info("Контроллер 1");
                // Without chShowDevStates, the command's own line appears but no state line for
                // Дверь 1; once the box is checked, the next command's state is logged.
                Assert.DoesNotContain("Дверь 1: состояние", driver.Log);
                driver.Get<CheckBox>("chShowDevStates").Checked = true;
                driver.Click("btDoorLock");
                driver.WaitLog("Дверь 1: состояние Lock");
            }
        }

        [Fact]
        public void ExchangeLogIsWrittenOnlyWhileChecked()
        {
            using (TFormDriver driver = new TFormDriver())
            {
                string file = Path.Combine(driver.Folder, "ExchangeLog.txt");
                driver.Get<CheckBox>("chLog").Checked = true;
                driver.ConnectWithTree();
                driver.Get<CheckBox>("chLog").Checked = false;
                string written = File.ReadAllText(file);
                Assert.Contains("-> <Request Type=\"Connect\" />", written);
                Assert.Contains("-> <Request Type=\"Init\" Kind=\"DevTree\"", written);
                Assert.Contains("<- <Answer Result=\"OK\"", written);
                // The Connect request is logged, but the password must not appear anywhere in the
                // file.
                Assert.DoesNotContain(TFormDriver.Password, written);
                driver.Info("Контроллер 1");
                // Calling Info after chLog is cleared must leave the file text exactly as it was
                // read before.
                Assert.Equal(written, File.ReadAllText(file));
            }
        }

        [Fact]
        public void CallsWhilePollingIsNotRunningSaySo()
        {
            using (TFormDriver driver = new TFormDriver())
            {
                // Without Start, a card command logs that polling is not running, and Break logs
                // that no initialization is running.
                driver.Click("miCards");
                driver.WaitLog("Опрос не запущен");
                driver.Click("tbBreak");
                driver.WaitLog("Инициализация не выполняется");
            }
        }
    }
}
