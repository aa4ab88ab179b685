/*
 * Exercises scripts through MF and its dialogs. It covers saving and loading the scripts file, the
 * limits applied on load and when adding, daily firing of timers by ScriptQuery_Tick, the AddTimer
 * time mask, and scenes run by a button press. Private handlers are invoked by name through Call.
 * Dialogs and message boxes are answered by handlers set up beforehand with OnDialog and
 * OnMessages.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace R8V11_Controller.Tests {
	public class ScriptTests : Ui {
		/// <summary>Keeps a test that reads the clock away from the end of a minute.</summary>
		static void AwayFromMinuteEnd() {
			// Waits out seconds 56 to 59, so the steps fall in the same minute as a timer created
			// from DateTime.Now.
			while (DateTime.Now.Second > 55)
				Thread.Sleep(1000);
		}

		void StartEmulation() {
			mf.StartCycle(NewStart("", 0, true), true);
		}

		[Fact]
		public void SaveThenLoadKeepsEveryField() {
			// Action 1 on 0-based relay 2, which ToString shows as relay 3.
			Script timer = new Script("Полив", 1, 2, new DateTime(2026, 1, 2, 14, 30, 0));
			timer.Fired = new DateTime(2026, 12, 1, 14, 31, 0);
			// Relay 5 is 1-based here; the constructor stores SceneRelay 4.
			Script scene = new Script("Свет", 5);
			scene.AddAction(new ScriptAction { Action = 0, Relay = 0 });
			scene.AddAction(new ScriptAction { Action = 2, Relay = 7 });
			MF.Scripts.Add(timer);
			MF.Scripts.Add(scene);

			mf.SaveScripts();
			MF.Scripts.Clear();
			mf.LoadScripts();

			Assert.Equal(2, MF.Scripts.Count);
			Script t = MF.Scripts[0], s = MF.Scripts[1];
			Assert.Equal(new object[] { "Полив", timer.ID, true, timer.Fired, timer.ActionTimer }, new object[] { t.Name, t.ID, t.IsTimer, t.Fired, t.ActionTimer });
			Assert.Equal("Разомкнуть реле 3", t.GetActionList().Single().ToString());
			Assert.Equal(new object[] { "Свет", scene.ID, false, 4 }, new object[] { s.Name, s.ID, s.IsTimer, s.SceneRelay });
			Assert.Equal(new[] { "Замкнуть реле 1", "Инвертировать реле 8" }, s.GetActionList().Select(a => a.ToString()));
		}

		[Fact]
		public void LoadKeepsOnlyWhatTheTrialAllowsAndWarnsOnce() {
			StringBuilder file = new StringBuilder("<SCRIPTS>");
			for (int i = 0; i < 17; i++)
				file.AppendFormat("<S Name=\"t{0}\" SceneRelay=\"0\" IsTimer=\"True\" ID=\"{1}\" Fired=\"0\" ActionTimer=\"0\" /><SA Relay=\"0\" Action=\"0\" />", i, Guid.NewGuid());
			// The last scene is the one that only the SCRIPTS end tag flushes.
			for (int i = 0; i < 3; i++)
				file.AppendFormat("<S Name=\"s{0}\" SceneRelay=\"0\" IsTimer=\"False\" ID=\"{1}\" Fired=\"0\" ActionTimer=\"0\" />", i, Guid.NewGuid());
			// Of 17 timers and 3 scenes, the load keeps 16 and 2, and one warning covers both
			// cuts.
			File.WriteAllText(ScriptsPath, file.Append("</SCRIPTS>").ToString());
			MF.Scripts.Clear();

			var warnings = OnMessages(DialogResult.OK);
			mf.LoadScripts();

			Assert.Equal(16, SY.GetTimersCount());
			Assert.Equal(new[] { "s0", "s1" }, MF.Scripts.Where(s => !s.IsTimer).Select(s => s.Name));
			Assert.Single(warnings);
			Assert.StartsWith("Файл скриптов содержал больше элементов", warnings[0]);
		}

		[Fact]
		public void TimerFiresOncePerDay() {
			AwayFromMinuteEnd();
			StartEmulation();
			Script timer = new Script("t", 0, 2, DateTime.Now);
			MF.Scripts.Add(timer);

			Call(mf, "ScriptQuery_Tick", null, EventArgs.Empty);
			Assert.Equal(1, MF.Channels[2]);
			Assert.Equal(DateTime.Today, timer.Fired.Date);

			// Not again the same day.
			mf.SetupVisualElement(2, 0, 2);
			// The relay was opened by hand first, so a 0 after the tick shows the timer did not
			// fire again.
			Call(mf, "ScriptQuery_Tick", null, EventArgs.Empty);
			Assert.Equal(0, MF.Channels[2]);

			// Fired yesterday at this very minute: the next day's run fires again.
			timer.Fired = timer.Fired.AddDays(-1);
			// Moving Fired back a day makes this minute due again; the log then holds two close
			// lines naming relay 3, the 1-based name of index 2.
			Call(mf, "ScriptQuery_Tick", null, EventArgs.Empty);
			Assert.Equal(1, MF.Channels[2]);
			Assert.Equal(2, LogLines().Count(l => l.StartsWith("ТАЙМЕР(") && l.EndsWith("Замыкание реле 3")));
		}

		[Fact]
		public void EditDialogShowsAMorningTimeInItsMask() {
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// A fixed culture for the mask check, restored in finally so other tests keep theirs.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
			try {
				Script timer = new Script("t", 0, 0, DateTime.Today.AddHours(9).AddMinutes(5));
				AddTimer dialog = new AddTimer(timer, false);

				Assert.Equal("09:05", Get<MaskedTextBox>(dialog, "datetime").Text);
				Assert.Equal(new TimeSpan(9, 5, 0), timer.ActionTimer.TimeOfDay);
				Assert.True(Get<ZenviZo.NiceButton>(dialog, "but_close").Enabled);
			} finally {
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		[Fact]
		public void ButtonRunsItsScene() {
			StartEmulation();
			Script scene = new Script("s", 1);
			scene.AddAction(new ScriptAction { Action = 0, Relay = 2 });
			scene.AddAction(new ScriptAction { Action = 2, Relay = 4 });
			MF.Scripts.Add(scene);
			MF.Scripts.Add(new Script("other", 2));

			Press(1);

			// Index 2 is closed and index 4 inverted from open; index 0 is also 1 after the press.
			Assert.Equal(new[] { 1, 0, 1, 0, 1, 0, 0, 0 }, MF.Channels);
			Assert.Contains("СЦЕНА: Замыкание реле 3 по кнопке", LogLines());
			Assert.Contains("СЦЕНА: Инверсирование реле 5 по кнопке", LogLines());
		}

		[Fact]
		public void ManagerAddsTimerThroughDialogAndRefusesPastLimits() {
			ScriptManager sm = new ScriptManager();
			// The dialog is accepted as it opens, so the timer keeps its defaults: close relay 1.
			OnDialog<AddTimer>(at => Get<ZenviZo.NiceButton>(at, "but_close").PerformClick());
			Call(sm, "but_timer_Click", null, EventArgs.Empty);

			Script added = MF.Scripts.Single();
			Assert.True(added.IsTimer);
			Assert.Equal("Замкнуть реле 1", added.GetActionList().Single().ToString());
			Assert.Contains(added.ID.ToString(), File.ReadAllText(ScriptsPath));
			Assert.Same(added, Get<ListBox>(sm, "lb_scripts").Items[0]);

			// Fills the timers up to SY.MAX_TIMERS, so the next timer add is refused.
			for (int i = 1; i < SY.MAX_TIMERS; i++)
				MF.Scripts.Add(new Script("t", 0, 0, DateTime.Now));
			var warnings = OnMessages(DialogResult.OK);
			Call(sm, "but_timer_Click", null, EventArgs.Empty);

			MF.Scripts.Add(new Script("s1", 1));
			Script full = new Script("s2", 1);
			for (int i = 0; i < SY.MAX_SCENE_ACTIONS; i++)
				full.AddAction(new ScriptAction());
			MF.Scripts.Add(full);
			Call(sm, "but_scene_Click", null, EventArgs.Empty);
			Call(new AddScene(full), "but_timer_Click", null, EventArgs.Empty);

			// 16 timers and two scenes; none of the three refused adds created a script.
			Assert.Equal(18, MF.Scripts.Count);
			Assert.Equal(8, full.GetActionList().Count);
			// Each warning is identified by its last word.
			Assert.Equal(new[] { "таймеров!", "сцен!", "действий!" }, warnings.Select(w => w.Substring(w.LastIndexOf(' ') + 1)));
		}
	}
}
