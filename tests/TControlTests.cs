/*
 * Exercises the device-control tabs and the controllers tab against the test controller. One test
 * walks the Buttons table, selecting each row's item, clicking its button and waiting for the
 * command's success line. Another shows that after only Connect a gate command is refused as
 * unknown. The third runs the controller buttons in an order where each expected count depends on
 * the clicks before it.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace InitSolrilor.Tests
{
    /// <summary>
    /// The Управление tabs and the Контроллеры tab.
    /// </summary>
    public class TControlTests
    {
        /// <summary>List, item, button, the command its answer names.</summary>
        private static readonly string[] Buttons =
        {
            "lbDoors|Дверь 2|btDoorOpen|Open", "lbDoors|Дверь 2|btDoorNorm|Normal", "lbDoors|Дверь 2|btDoorUnlock|Unlock",
            "lbDoors|Дверь 2|btDoorLock|Lock", "lbDoors|Дверь 2|btDoorConfirm|Confirm", "lbDoors|Дверь 2|btDoorDeny|Deny",
            "lbTurns|Турникет 1|btTurnOpenInp|OpenInp", "lbTurns|Турникет 1|btTurnOpenOut|OpenOut",
            "lbTurns|Турникет 1|btTurnNormInp|NormalInp", "lbTurns|Турникет 1|btTurnNormOut|NormalOut",
            "lbTurns|Турникет 1|btTurnNormAll|NormalAll", "lbTurns|Турникет 1|btTurnUnlockInp|UnlockInp",
            "lbTurns|Турникет 1|btTurnUnlockOut|UnlockOut", "lbTurns|Турникет 1|btTurnUnlockAll|UnlockAll",
            "lbTurns|Турникет 1|btTurnLockInp|LockInp", "lbTurns|Турникет 1|btTurnLockOut|LockOut",
            "lbTurns|Турникет 1|btTurnLockAll|LockAll", "lbTurns|Турникет 1|btTurnConfirm|Confirm",
            "lbTurns|Турникет 1|btTurnDeny|Deny",
            "lbGates|Ворота 1|btGateOpen|Open", "lbGates|Ворота 1|btGateNorm|Normal", "lbGates|Ворота 1|btGateLock|Lock",
            "lbGates|Ворота 1|btGateClose|Close", "lbGates|Ворота 1|btGateStop|Stop", "lbGates|Ворота 1|btGateConfirm|Confirm",
            "lbGates|Ворота 1|btGateDeny|Deny",
            "lbReaders|Считыватель 3|btRdrLock|Lock", "lbReaders|Считыватель 3|btRdrNormal|Normal",
            "lbReaders|Считыватель 3|btRdrRestrict|Restrict", "lbReaders|Считыватель 3|btRdrUnrestrict|Unrestrict",
            "lbOuts|Сирена 1|btOutOn|SwitchOn", "lbOuts|Сирена 1|btOutOff|SwitchOff", "lbOuts|Сирена 1|btOutImpuls|Impulse",
            "lbOuts|Сирена 1|btOutInvert|Invert",
            "lbZones|Зона 2|btArmZone|Arm", "lbZones|Зона 2|btDisarmZone|Disarm",
            "lbParts|Раздел 1 (ЛР)|btArmPart|Arm", "lbParts|Общий раздел (ГР)|btDisarmPart|Disarm",
            "lbParts|Все разделы (Группа)|btArmPart|Arm"
        };

        [Fact]
        public void EveryControlButtonSendsItsCommandForTheSelectedItem()
        {
            using (TFormDriver driver = new TFormDriver())
            {
                driver.ConnectWithTree();
                // Each Buttons row holds the list name, the item text, the button name and the
                // command name the answer carries, separated by '|'.
                foreach (string row in Buttons)
                {
                    string[] cells = row.Split('|');
                    driver.Select(cells[0], cells[1]);
                    driver.Click(cells[2]);
                    // The item text is cut at its first '(' and trimmed, so "Все разделы (Группа)"
                    // with btArmPart expects "Все разделы: команда Arm выполнена"; names without a
                    // parenthesis pass unchanged.
                    driver.WaitLog(String.Format("{0}: команда {1} выполнена", cells[1].Split('(')[0].Trim(), cells[3]));
                }
            }
        }

        [Fact]
        public void CommandForADeviceTheControllerDoesNotKnowIsRefused()
        {
            using (TFormDriver driver = new TFormDriver())
            {
                // Only Connect is used here, not ConnectWithTree, and the gate command is expected
                // to be refused as unknown to КСК.
                driver.Connect();
                driver.Select("lbGates", "Ворота 1");
                driver.Click("btGateOpen");
                driver.WaitLog("Ворота 1: команда отклонена: устройство неизвестно КСК");
            }
        }

        [Fact]
        public void ControllerButtonsActOnTheSelectedController()
        {
            using (TFormDriver driver = new TFormDriver())
            {
                driver.ConnectWithTree();
                // The restore start is taken one second before the Confirm so that, compared to
                // the second as in the expected log line, it still comes before that event.
                DateTime from = DateTime.Now.AddSeconds(-1);
                driver.Get<CheckBox>("chShowDevStates").Checked = true;
                driver.Select("lbDoors", "Дверь 1");
                driver.Click("btDoorConfirm");
                driver.WaitLog("Дверь 1: команда Confirm выполнена");
                // Confirm on Дверь 1 is expected to count on controller 1 only, as one person and
                // one APB mark, leaving controller 2 at zero.
                Assert.Contains("счётчик персонала 1, отметок АПБ 1", driver.Info("Контроллер 1"));
                Assert.Contains("счётчик персонала 0, отметок АПБ 0", driver.Info("Контроллер 2"));

                driver.Select("lbCUs", "Контроллер 1");
                driver.Click("btCUResetPersCounter");
                // The reset reports the old count, 1, left by the Confirm above; the APB reset
                // that follows likewise removes that one mark.
                driver.WaitLog("Контроллер 1: счётчик персонала сброшен, было 1");
                driver.Click("btCUResetAPB");
                driver.WaitLog("Контроллер 1: АПБ сброшен: снято отметок проходов 1");
                driver.Click("btGetStates");
                // With chShowDevStates set, sending the 9 device states logs Дверь 1 still in
                // Confirm; resetting the state then clears that one state.
                driver.WaitLog("Контроллер 1: отправлены состояния устройств: 9");
                driver.WaitLog("Дверь 1: состояние Confirm");
                driver.Click("btCUResetState");
                driver.WaitLog("Контроллер 1: исходное состояние: сброшено состояний 1");
                driver.Click("btCUReset");
                // Reset finds 0 states and 0 APB marks because the earlier clicks already cleared
                // them.
                driver.WaitLog("Контроллер 1: перезапуск: сброшено состояний 0, снято отметок АПБ 0");
                driver.Click("miInitUsers");
                driver.WaitLog("Инициализация пользователей СКУД: завершено");
                driver.Click("btCUClearConfig");
                // Clearing the configuration after the users init is expected to remove 4 data
                // sets.
                driver.WaitLog("Контроллер 1: конфигурация контроллера очищена: удалено наборов данных 4");

                // Both pickers get the same value; the expected line shows the combined date and
                // time to the second.
                driver.Get<DateTimePicker>("dateTimePickerDate").Value = from;
                driver.Get<DateTimePicker>("dateTimePickerTime").Value = from;
                driver.Click("btRestoreEvents");
                driver.WaitLog("Контроллер 1: восстановлено событий с " + from.ToString("dd.MM.yyyy HH:mm:ss"));
                driver.WaitLog("Дверь 1: (восстановлено) выполнена команда Confirm");
                // Restored events must come only from the selected controller 1.
                Assert.DoesNotContain("Контроллер 2: (восстановлено)", driver.Log);
            }
        }
    }
}
