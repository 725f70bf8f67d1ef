/*
 * Drives the alarm control through the real CIO and DIOProtocol against a DIOModule on a loopback
 * port. Each test sets up the module by calling its Input and Answer methods directly, then opens
 * the connection. The tests check the module's state through Answer, which bypasses the page's
 * connection. They find the control's children by their Name.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using LANNOTRA.Stubs;
using Xunit;

namespace LANNOTRA.Tests
{
    // The page through the real CIO and DIOProtocol, against the stand-in module on a loopback port.
    // One class: WinForms under mono wants its tests run one at a time.
    public class DIAlarmPageTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets its own module and
        /// CIO.
        /// </summary>
        private DIOModule module = new DIOModule(false);
        private CIO io = new CIO();

        // Sets the module up with wire commands and field inputs, then opens the page on it.
        private DIAlarmCtrl Open(params string[] setup)
        {
            foreach (string line in setup)
            {
                // A line that is not a field input is sent to Answer as a wire command, and the
                // module must accept it with "OK".
                if (!module.Input(line)) Assert.Equal("OK", module.Answer(line));
            }
            // Listen(0) takes a free port. The setup runs before Open so that the control's first
            // reads already see it.
            Assert.Equal(0, io.Open("127.0.0.1", module.Listen(0)));
            return new DIAlarmCtrl(io, io.isOffline);
        }

        private static T Find<T>(DIAlarmCtrl ctrl, string name) where T : Control
        {
            return (T)ctrl.Controls[name];
        }

        private static void Click(CheckBox box)
        {
            // Calls the protected OnClick through reflection, so the box gets its own click
            // handling and raises Click as a user click would.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
        }

        private static void AssertLabel(DIAlarmCtrl ctrl, string name, Color color, string text)
        {
            Label label = Find<Label>(ctrl, name);
            Assert.Equal(color, label.BackColor);
            Assert.Equal(text, label.Text);
        }

        [Fact]
        public void OpeningShowsTheModulesSettingsAndStatus()
        {
            // SETDIALM 5 is binary 101, which enables DI 0 and DI 2. SETSHORTALM 2 is binary 010,
            // which enables short 1. The mode is set to Latch (76) before the inputs come on, so
            // the module holds both alarms.
            DIAlarmCtrl ctrl = Open("SETDIALM 5", "SETSHORTALM 2", "SETMODE 76", "di 0 1", "short 1 1");

            Assert.Equal(new[] { true, false, true }, new[] { 0, 1, 2 }.Select(ch => Find<CheckBox>(ctrl, "ckDIAlm" + ch).Checked));
            Assert.Equal(new[] { false, true, false }, new[] { 0, 1, 2 }.Select(ch => Find<CheckBox>(ctrl, "ckShortAlm" + ch).Checked));
            Assert.Equal("Latch", Find<ComboBox>(ctrl, "cboAlarm").Text);
            AssertLabel(ctrl, "DIAlarm0", Color.Red, "Latched");
            AssertLabel(ctrl, "ShortAlarm1", Color.Red, "Latched");
            foreach (string name in new[] { "DIAlarm1", "DIAlarm2", "ShortAlarm0", "ShortAlarm2" })
            {
                AssertLabel(ctrl, name, Color.White, "");
            }
            Assert.True(Find<Button>(ctrl, "btnClearLatch").Enabled);
        }

        [Fact]
        public void StatusFollowsTheInputInMomentaryAndLockBitFollowsTheMode()
        {
            DIAlarmCtrl ctrl = Open("SETDIALM 2", "SETMODE 77");

            // In Momentary the module reports the live enabled input, so turning the input off
            // clears the label.
            module.Input("di 1 1");
            Assert.Equal(1, ctrl.UpdateAlarmStatus()[0]);
            AssertLabel(ctrl, "DIAlarm1", Color.Red, "Momentary");

            module.Input("di 1 0");
            ctrl.UpdateAlarmStatus();
            AssertLabel(ctrl, "DIAlarm1", Color.White, "");

            module.Input("di 1 1");
            ctrl.UpdateAlarmStatus();
            // Changes the mode straight on the module, bypassing the page. In mode 0 the module
            // reports no alarm even while the input is on.
            module.Answer("SETMODE 0");
            Assert.Equal(0, ctrl.UpdateAlarmStatus()[0]);
            AssertLabel(ctrl, "DIAlarm1", Color.White, "");
        }

        [Fact]
        public void AutoConfiguredModuleKeepsTheModeReadOnlyOnlineOnly()
        {
            // With autoConfig set, the module's INFO reply ends in 1.
            module = new DIOModule(true);
            Assert.False(Find<ComboBox>(Open(), "cboAlarm").Enabled);
            // The same connection is used, but the control is built as offline; the test expects
            // the mode combo to be enabled then.
            Assert.True(Find<ComboBox>(new DIAlarmCtrl(io, true), "cboAlarm").Enabled);
        }

        [Fact]
        public void WithoutModuleThePageOpensOfflineWithNothingSet()
        {
            // Binds port 0 to get a free port, then stops listening. Connecting to that port is
            // refused, so Open returns -1 and isOffline stays true.
            TcpListener unused = new TcpListener(IPAddress.Loopback, 0);
            unused.Start();
            int port = ((IPEndPoint)unused.LocalEndpoint).Port;
            unused.Stop();

            Assert.NotEqual(0, io.Open("127.0.0.1", port));
            Assert.True(io.isOffline);
            DIAlarmCtrl ctrl = new DIAlarmCtrl(io, io.isOffline);
            foreach (string name in new[] { "ckDIAlm0", "ckDIAlm1", "ckDIAlm2", "ckShortAlm0", "ckShortAlm1", "ckShortAlm2" })
            {
                Assert.False(Find<CheckBox>(ctrl, name).Checked);
            }
            Assert.Equal(-1, Find<ComboBox>(ctrl, "cboAlarm").SelectedIndex);
            Assert.True(Find<ComboBox>(ctrl, "cboAlarm").Enabled);
            Assert.Equal(0, ctrl.UpdateAlarmStatus()[0]);
        }

        [Fact]
        public void ChoosingTheModeWritesItsCode()
        {
            ComboBox combo = Find<ComboBox>(Open(), "cboAlarm");
            // The combo index follows modeCodes, so index 1 must write 77, index 2 must write 76
            // and index 0 must write 0.
            combo.SelectedIndex = 1;
            Assert.StartsWith("OK 77 ", module.Answer("STATUS"));
            combo.SelectedIndex = 2;
            Assert.StartsWith("OK 76 ", module.Answer("STATUS"));
            combo.SelectedIndex = 0;
            Assert.StartsWith("OK 0 ", module.Answer("STATUS"));
        }

        [Theory]
        [InlineData("ckDIAlm1", "DIALM")]
        [InlineData("ckShortAlm1", "SHORTALM")]
        public void TickingABoxWritesTheMaskWithThatChannelChanged(string boxName, string wireName)
        {
            // The mask starts at 5 (binary 101). Ticking channel 1 must write 7 (binary 111), and
            // unticking it must write 5 again.
            CheckBox box = Find<CheckBox>(Open("SET" + wireName + " 5", "SETMODE 77"), boxName);
            Click(box);
            Assert.Equal("OK 7", module.Answer("GET" + wireName));
            Assert.True(box.Checked);
            Click(box);
            Assert.Equal("OK 5", module.Answer("GET" + wireName));
            Assert.False(box.Checked);
        }

        [Fact]
        public void ClearLatchClearsAnAlarmWhoseInputHasGoneOff()
        {
            // Short channel 2 is enabled (mask 4) and the mode is Latch. The input comes on and
            // then goes off, so only the latch keeps the alarm.
            DIAlarmCtrl ctrl = Open("SETSHORTALM 4", "SETMODE 76", "short 2 1", "short 2 0");
            ctrl.UpdateAlarmStatus();
            AssertLabel(ctrl, "ShortAlarm2", Color.Red, "Latched");

            // Once the latch is cleared the input is off, so the module has nothing to hold again.
            Find<Button>(ctrl, "btnClearLatch").PerformClick();
            ctrl.UpdateAlarmStatus();
            AssertLabel(ctrl, "ShortAlarm2", Color.White, "");
        }

        [Fact]
        public void AValueTheModuleRefusesGivesAnErrorAndChangesNothing()
        {
            Open("SETMODE 77");
            CmdDebug cmdDebug = new CmdDebug("SetDIAlarmMode");
            // The module does not know mode code 1 and answers "ERR unknown mode". Exchange
            // rejects that reply, and the module keeps mode 77.
            Assert.NotEqual(0, DIOProtocol.SetDIAlarmMode(io, ref cmdDebug, 1));
            Assert.StartsWith("ERR", cmdDebug.received);
            Assert.StartsWith("OK 77 ", module.Answer("STATUS"));
        }
    }
}
