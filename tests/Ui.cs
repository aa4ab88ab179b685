using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace R8V11_Controller.Tests {
	/// <summary>
	/// Base of the tests: a fresh main window over an empty scripts.dat, shown the way the program
	/// shows it (its start dialog is cancelled), and torn down after each test.
	/// </summary>
	public abstract class Ui : IDisposable {
		protected MF mf;
		List<Timer> helpers = new List<Timer>();

		protected Ui() {
			MF.Scripts.Clear();
			File.Delete(ScriptsPath);
			mf = new MF();
			OnDialog<Start>(s => s.Close());
			mf.Show();
		}

		public virtual void Dispose() {
			helpers.ForEach(t => t.Dispose());
			mf.QueryTimer.Stop();
			Script.ScriptQuery.Stop();
			MF.Port.ClosePort();
			mf.Dispose();
			MF.Scripts.Clear();
		}

		/// <summary>The path that MF reads and writes, built the same way.</summary>
		protected static string ScriptsPath {
			get { return Application.StartupPath + "\\scripts.dat"; }
		}

		protected static object Call(object target, string method, params object[] args) {
			return target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
		}

		protected static T Get<T>(object target, string field) {
			return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
		}

		/// <summary>Presses or releases an input button, or clicks a jumper, through MF's own handler.</summary>
		protected void Press(int n) {
			Call(mf, "but_in1_MouseDown", Get<PictureBox>(mf, "but_in" + n), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
		}

		protected void Release(int n) {
			Call(mf, "but_in1_MouseUp", Get<PictureBox>(mf, "but_in" + n), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
		}

		protected void ToggleJumper(int n) {
			Call(mf, "but_jmp1_Click", Get<PictureBox>(mf, "but_jmp" + n), EventArgs.Empty);
		}

		protected static Start NewStart(string port, int address, bool emulation) {
			Start start = new Start();
			Get<ComboBox>(start, "cbox_port").Text = port;
			Get<NumericUpDown>(start, "address").Value = address;
			start.Emulation = emulation;
			return start;
		}

		protected static List<string> LogLines() {
			return Get<ListBox>(MF.Log, "lb_log").Items.Cast<object>().Select(o => o.ToString()).ToList();
		}

		protected string Status() {
			return Get<StatusStrip>(mf, "statusbar").Items[0].Text;
		}

		/// <summary>
		/// Acts on the next visible form of type T once a modal loop shows it.
		/// </summary>
		protected void OnDialog<T>(Action<T> act) where T : Form {
			Timer timer = new Timer();
			helpers.Add(timer);
			timer.Interval = 50;
			timer.Tick += delegate {
				foreach (Form f in Application.OpenForms)
					if (f is T && f.Visible) {
						timer.Stop();
						act((T)f);
						return;
					}
			};
			timer.Start();
		}

		/// <summary>Answers every message box with the given result and keeps its text.</summary>
		protected List<string> OnMessages(DialogResult answer) {
			List<string> texts = new List<string>();
			Timer timer = new Timer();
			helpers.Add(timer);
			timer.Interval = 50;
			timer.Tick += delegate {
				foreach (Form f in Application.OpenForms)
					if (f.GetType().Name == "MessageBoxForm" && f.Visible) {
						texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
						f.DialogResult = answer;
						return;
					}
			};
			timer.Start();
			return texts;
		}
	}
}
