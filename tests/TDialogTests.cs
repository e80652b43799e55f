using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace InitSolrilor.Tests
{
    /// <summary>
    /// The "..." buttons fill the device-tree file and the folder.
    /// </summary>
    public class TDialogTests
    {
        private static Control[] All(Control aParent)
        {
            return aParent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))).ToArray();
        }

        /// <summary>
        /// Clicks aButton and, once its dialog is up, types aFile into the focused box (or, with no
        /// file, picks the first folder of the tree) and presses the dialog's Open or OK button.
        /// </summary>
        private static void ClickAndAnswer(TFormDriver aDriver, string aButton, string aFile)
        {
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (aSender, aArgs) =>
            {
                timer.Stop();
                Control[] controls = All(Application.OpenForms.Cast<Form>().Single(f => f != aDriver.Form));
                if (aFile != null)
                    controls.Single(c => c.Focused).Text = aFile;
                else
                    controls.OfType<TreeView>().Single().SelectedNode = controls.OfType<TreeView>().Single().Nodes[0];
                controls.OfType<Button>().First(b => (b.Text == "Open") || (b.Text == "OK")).PerformClick();
            };
            timer.Start();
            aDriver.Click(aButton);
        }

        [Fact]
        public void DotsButtonsFillTheFileAndTheFolder()
        {
            using (TFormDriver driver = new TFormDriver())
            {
                string file = Path.Combine(driver.Folder, "SKDCards.xml");
                ClickAndAnswer(driver, "btnOpenFile", file);
                Assert.Equal(file, driver.Get<TextBox>("textConfigFile").Text);
                driver.Get<TextBox>("textPathUsers").Text = "";
                ClickAndAnswer(driver, "btnSelectPathUsers", null);
                Assert.NotEqual("", driver.Get<TextBox>("textPathUsers").Text);
            }
        }
    }
}
