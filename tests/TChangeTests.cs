/*
 * Checks that applying alarm (ОПС) and access (СКУД) changes from the menu sends only what differs
 * and reaches only the chosen devices. It does this by waiting for expected log lines and reading
 * each controller's info text. Both tests connect with the device tree first and then click in a
 * fixed order, because each later expectation depends on the state the earlier clicks left.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace InitSolrilor.Tests
{
    /// <summary>
    /// Изменения ОПС and Изменения СКУД.
    /// </summary>
    public class TChangeTests
    {
        [Fact]
        public void AlarmChangesSendOnlyTheDifference()
        {
            using (TFormDriver driver = new TFormDriver())
            {
                driver.ConnectWithTree();
                driver.Click("miApplyMBNet");
                driver.WaitLog("Изменения ОПС в КСК: отправлено добавленных 1, изменённых 1, удалённых 1");
                driver.WaitLog("КСК: изменения ОПС применены: добавлено 1, изменено 1, удалено 1; элементов ОПС 3");
                // Arming Склад after the КСК apply is expected to be refused as unknown to КСК.
                driver.Select("lbParts", "Склад (ГР)");
                driver.Click("btArmPart");
                driver.WaitLog("Склад: команда отклонена: устройство неизвестно КСК");
                driver.Click("miApplyCU");
                // Unlike the КСК apply above, the controller apply reports nothing deleted, and
                // only controller 2 is expected to log a result.
                driver.WaitLog("Изменения ОПС в контроллерах: отправлено добавленных 1, изменённых 1, удалённых 0");
                driver.WaitLog("Контроллер 2: изменения ОПС применены: добавлено 1, изменено 1, удалено 0; элементов ОПС 2");
                // With textNewMNOPS pointed at OPSConfigMN.xml in the driver's folder, a second
                // КСК apply must find no differences and send nothing.
                driver.Get<TextBox>("textNewMNOPS").Text = Path.Combine(driver.Folder, "OPSConfigMN.xml");
                driver.Click("miApplyMBNet");
                driver.WaitLog("Изменения ОПС в КСК: различий нет, ничего не отправлено");
            }
        }

        [Fact]
        public void AccessChangesReachExactlyTheirTargets()
        {
            using (TFormDriver driver = new TFormDriver())
            {
                driver.ConnectWithTree();
                driver.Get<RadioButton>("rbDevices").Checked = true;
                // IDs go one per line; ID 7 is absent from the tree and must be skipped with a log
                // line, while ID 2 is still served.
                driver.Get<RichTextBox>("rtextIDs").Text = "2\n7";
                driver.Click("miCards");
                driver.WaitLog("Контроллера с ID 7 нет в дереве устройств, пропущен");
                driver.WaitLog("Изменения СКУД: завершено");
                // The trailing comma keeps "карт 3," from also matching a longer number such as
                // "карт 30"; cards must reach controller 2 only.
                Assert.Contains("карт 0,", driver.Info("Контроллер 1"));
                Assert.Contains("карт 3,", driver.Info("Контроллер 2"));

                driver.Get<RadioButton>("rbReaders").Checked = true;
                driver.Get<RichTextBox>("rtextIDs").Text = "21\n22\n99";
                driver.Click("miTimeZones");
                driver.WaitLog("Считывателя с ID 99 нет в дереве устройств, пропущен");
                driver.WaitLog("Контроллер 1: принято временных зон: 2 (для считывателей 21,22)");
                Assert.Contains("временных зон 2,", driver.Info("Контроллер 1"));
                Assert.Contains("временных зон 0,", driver.Info("Контроллер 2"));

                // For all devices, both controllers must end with the same counts, including the
                // time zones that earlier went only to controller 1.
                driver.Get<RadioButton>("rbForAllDevices").Checked = true;
                driver.Click("miALLSKDChanges");
                driver.WaitLog("Изменения СКУД: завершено");
                foreach (string controller in new[] { "Контроллер 1", "Контроллер 2" })
                    Assert.Contains("карт 3, временных зон 2, уровней доступа 1, праздников 4,", driver.Info(controller));
            }
        }
    }
}
