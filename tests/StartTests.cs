/*
 * Drives the main window's start cycle through its emulation, start-failure and end-of-work paths,
 * and also tests the log window, the input buttons and the jumpers. Each test starts from the
 * window that Ui builds. Dialog answers are queued with OnDialog before the call that shows the
 * dialog. Results are then read from private controls and from MF's shared static Channels,
 * Jumpers and Log.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace R8V11_Controller.Tests {
	public class StartTests : Ui {
		bool PanelShown {
			get { return Get<Panel>(mf, "panel_container").Visible; }
		}

		bool EndEnabled {
			get { return Get<ToolStripMenuItem>(mf, "завершитьРаботуToolStripMenuItem").Enabled; }
		}

		[Fact]
		public void RetryInEmulationStartsWithoutTheDialog() {
			bool asked = false;
			OnDialog<Start>(s => { asked = true; s.Close(); });

			// A start already set to emulation, passed with true, goes straight to work with no
			// Start dialog.
			mf.StartCycle(NewStart("", 0, true), true);

			Assert.False(asked);
			Assert.True(PanelShown && EndEnabled && Get<ToolStripMenuItem>(mf, "логСообщенийToolStripMenuItem").Enabled);
			Assert.Equal("Программа работает в режиме Эмуляции!", Status());
		}

		[Fact]
		public void OkNeedsAPortOrEmulation() {
			Start start = NewStart("", 0, false);
			ZenviZo.NiceButton ok = Get<ZenviZo.NiceButton>(start, "but_ok");
			Assert.False(ok.Enabled);
			// Either emulation or a typed port name enables OK.
			start.Emulation = true;
			Assert.True(ok.Enabled);
			start.Emulation = false;
			Get<ComboBox>(start, "cbox_port").Text = "/dev/ttyS0";
			Assert.True(ok.Enabled);
		}

		[Fact]
		public void LogClosedByItsWindowOnlyHides() {
			mf.StartCycle(NewStart("", 0, true), true);
			ToolStripMenuItem item = Get<ToolStripMenuItem>(mf, "логСообщенийToolStripMenuItem");
			item.PerformClick();
			Assert.True(MF.Log.Visible);
			MF.Log.Close();
			// Closing only hides the log, and the form stays undisposed, so a message added while
			// it is hidden appears when the menu item shows it again.
			Assert.False(MF.Log.Visible || MF.Log.IsDisposed);

			MF.Log.AddMessage("строка");
			item.PerformClick();
			Assert.True(MF.Log.Visible);
			Assert.Equal(new[] { "строка" }, LogLines());
			item.PerformClick();
			Assert.False(MF.Log.Visible);
		}

		[Fact]
		public void ButtonsAndJumpersDriveTheLamps() {
			mf.StartCycle(NewStart("", 0, true), true);

			// Jumper unset: the relay follows the button.
			Press(3);
			// Button n maps to index n - 1, so button 3 drives Channels[2] and jumper 3 drives
			// Jumpers[2].
			Assert.Equal(1, MF.Channels[2]);
			Release(3);
			Assert.Equal(0, MF.Channels[2]);

			// Jumper set: each press inverts, a release changes nothing.
			ToggleJumper(3);
			Assert.Equal(1, MF.Jumpers[2]);
			Press(3);
			Release(3);
			Assert.Equal(1, MF.Channels[2]);
			Press(3);
			Assert.Equal(0, MF.Channels[2]);
			ToggleJumper(3);
			Assert.Equal(0, MF.Jumpers[2]);

			// Seven actions leave four log lines, and this check compares the last word of each
			// line.
			Assert.Equal(new[] { "У1", "У2", "И", "И" }, LogLines().Select(l => l.Substring(l.LastIndexOf(' ') + 1)));
			Assert.StartsWith("Отправлено сообщение: 10000000|00000001|00000000|00000100|00000000|00000100", LogLines()[0]);
		}

		[Fact]
		public void MissingPortFailsAndEachChoiceDoesItsPart() {
			Start start = NewStart("/dev/no-such-port", 7, false);
			string message = null;
			// Cancel on StartFail leaves the panel hidden.
			OnDialog<StartFail>(sf => { message = Get<Label>(sf, "label1").Text; Get<ZenviZo.NiceButton>(sf, "but_cancel").PerformClick(); });

			mf.StartCycle(start, true);

			Assert.StartsWith("Ошибка при открытии COM-порта", message);
			Assert.False(PanelShown);

			// "Изменить параметры" shows the same dialog with the last values.
			string port = null;
			// Each OnDialog timer stops after one action, so every retry arms its own. The Start
			// handler waits until the params button has opened that dialog.
			OnDialog<StartFail>(sf => Get<ZenviZo.NiceButton>(sf, "but_params").PerformClick());
			OnDialog<Start>(s => { port = s.COMport + " " + s.Address; s.Close(); });
			mf.StartCycle(start, true);
			Assert.Equal("/dev/no-such-port 7", port);

			// "Режим эмуляции" retries the same start in emulation.
			OnDialog<StartFail>(sf => Get<ZenviZo.NiceButton>(sf, "but_emu").PerformClick());
			mf.StartCycle(start, true);
			Assert.True(PanelShown);
			Assert.Equal("Программа работает в режиме Эмуляции!", Status());
		}

		[Fact]
		public void EndingWorkClearsAndAsksAgain() {
			mf.StartCycle(NewStart("", 0, true), true);
			// Pressing button 1 sets a channel first, so the all-zero check below shows that
			// ending work clears it.
			Press(1);
			bool asked = false;
			OnDialog<Start>(s => { asked = true; s.Close(); });

			Call(mf, "завершитьРаботуToolStripMenuItem_Click", null, System.EventArgs.Empty);

			Assert.True(asked);
			Assert.False(PanelShown || EndEnabled);
			Assert.Empty(LogLines());
			Assert.Equal("", Status());
			Assert.Equal(new int[8], MF.Channels);
		}
	}
}
