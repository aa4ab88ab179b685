/*
 * Runs MF's serial code against a separate board program. Each test starts it, passing the address
 * and a temp path that the tests then give MF as its port name. The board's output lines are
 * gathered under a lock and polled by WaitFor, and its stdin sets input states. Each test
 * connects, drives relays or inputs, then polls and checks MF's static state and the log.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace R8V11_Controller.Tests {
	/// <summary>
	/// MF's serial code against the board stand-in (stubs/board), which each test starts itself.
	/// </summary>
	public class BoardTests : Ui {
		const int ADDRESS = 5;
		/// <summary>
		/// Includes the process id, so concurrent test processes use different files; Dispose
		/// deletes the file.
		/// </summary>
		readonly string path = Path.Combine(Path.GetTempPath(), "r8v11-board-" + Process.GetCurrentProcess().Id);
		readonly Process board;
		readonly List<string> output = new List<string>();

		public BoardTests() {
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "stubs/board")))
				dir = Path.GetDirectoryName(dir);
			ProcessStartInfo start = new ProcessStartInfo(Path.Combine(dir, "stubs/board"), ADDRESS + " " + path);
			start.UseShellExecute = false;
			start.RedirectStandardInput = true;
			start.RedirectStandardOutput = true;
			board = Process.Start(start);
			// Lines arrive on another thread, so every access to output takes its lock; a null
			// Data marks end of stream.
			board.OutputDataReceived += (s, e) => { if (e.Data != null) lock (output) output.Add(e.Data); };
			board.BeginOutputReadLine();
			WaitFor("board " + ADDRESS);
		}

		public override void Dispose() {
			base.Dispose();
			board.Kill();
			board.WaitForExit();
			File.Delete(path);
		}

		/// <summary>Waits for the board to print a line that starts with the text.</summary>
		void WaitFor(string text) {
			// 100 tries of 50 ms give each wait about five seconds before the timeout lists what
			// was printed.
			for (int i = 0; i < 100; i++) {
				lock (output)
					if (output.Any(l => l.StartsWith(text)))
						return;
				Thread.Sleep(50);
			}
			throw new TimeoutException(text + " in " + string.Join("\n", output));
		}

		void Connect() {
			// The query timer is stopped right after, so only explicit Poll calls query the board.
			// Clearing output makes later WaitFor calls see only new lines.
			mf.StartCycle(NewStart(path, ADDRESS, false), true);
			mf.QueryTimer.Stop();
			lock (output) output.Clear();
		}

		void Poll() {
			Call(mf, "QueryTimer_Tick", null, EventArgs.Empty);
		}

		[Fact]
		public void ConnectChecksTheDevice() {
			string message = null;
			OnDialog<StartFail>(sf => { message = Get<Label>(sf, "label1").Text; Get<ZenviZo.NiceButton>(sf, "but_cancel").PerformClick(); });
			// Address 6 against a board at 5 fails with the no-answer message; the handler then
			// clicks cancel.
			mf.StartCycle(NewStart(path, ADDRESS + 1, false), true);
			Assert.StartsWith("COM-порт открыт, но устройство не отвечает", message);

			Assert.True(mf.Connect(path));
			Assert.True(mf.CheckCorrectDevice(ADDRESS));
			Assert.False(mf.CheckCorrectDevice(ADDRESS + 1));

			mf.StartCycle(NewStart(path, ADDRESS, false), true);
			Assert.Equal("Программа работает в нормальном режиме", Status());
			Assert.True(mf.QueryTimer.Enabled);
		}

		[Fact]
		public void RelayCommandReachesBoardAndPollShowsIt() {
			Connect();

			Press(2);
			WaitFor("relays: 0 1 0 0 0 0 0 0");
			Poll();
			Assert.Equal(new[] { 0, 1, 0, 0, 0, 0, 0, 0 }, MF.Channels);

			lock (output) output.Clear();
			Release(2);
			WaitFor("relays: 0 0 0 0 0 0 0 0");
			Poll();
			Assert.Equal(new int[8], MF.Channels);
			Assert.Contains("Получен ответ:        100001010100000100000000 У2", LogLines());

			lock (output) output.Clear();
			ToggleJumper(6);
			Press(6);
			WaitFor("relays: 0 0 0 0 0 1 0 0");
		}

		[Fact]
		public void ReceiveTakesWhatIsAskedAndNoMore() {
			Connect();
			byte[] query = { 0x80 | ADDRESS, 3 };

			// Nine replies of 4 bytes, more than 32 bytes waiting at once.
			MF.Port.Send(Enumerable.Repeat(query, 9).SelectMany(b => b).ToArray());
			Thread.Sleep(300);
			// Receive yields eight elements per byte asked for: 36 bytes give 288.
			Assert.Equal(36 * 8, MF.Port.Receive(36).Length);

			// One reply waits, then two more arrive while the read is under way: it takes only the
			// 2 bytes still missing.
			MF.Port.Send(query);
			Thread.Sleep(300);
			// The extra replies arrive 150 ms into the 6-byte read, when 4 bytes are already
			// waiting.
			new Thread(() => { Thread.Sleep(150); MF.Port.Send(query.Concat(query).ToArray()); }).Start();
			Assert.Equal(6 * 8, MF.Port.Receive(6).Length);
		}

		[Fact]
		public void RisingInputRunsItsSceneOnce() {
			Script scene = new Script("s", 2);
			scene.AddAction(new ScriptAction { Action = 0, Relay = 3 });
			MF.Scripts.Add(scene);
			Connect();

			board.StandardInput.WriteLine("2 1");
			WaitFor("input 2 = 1");
			Poll();
			// Polled twice, yet the log holds the scene line once: the input stays high but runs
			// the scene a single time.
			Poll();

			Assert.Equal(new[] { 0, 1, 0, 0, 0, 0, 0, 0 }, MF.DownRelays);
			WaitFor("relays: 0 0 0 1 0 0 0 0");
			Assert.Single(LogLines(), "СЦЕНА: Замыкание реле 4 по опросу");
		}
	}
}
