/*
 * Checks that the timer and query settings take effect at once: the timer field changes how
 * CheckDate judges a time one minute back, and the query field sets the query timer's interval. A
 * second test opens the changelog and about windows through their menu handlers and reads their
 * text.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace R8V11_Controller.Tests {
	public class SettingsTests : Ui {
		[Fact]
		public void ChangesApplyAtOnce() {
			// One minute back, in the same hour.
			while (DateTime.Now.Minute == 0 || DateTime.Now.Second > 55)
				Thread.Sleep(1000);
			// The wait keeps Minute at 1 or more and leaves a few seconds of margin, so one minute
			// back stays in the current hour.
			DateTime timer = DateTime.Now.AddMinutes(-1);

			Get<NumericUpDown>(MF.Settings, "nud_timer").Value = 0;
			Assert.False(mf.CheckDate(timer));
			Get<NumericUpDown>(MF.Settings, "nud_timer").Value = 1;
			Assert.True(mf.CheckDate(timer));

			Get<NumericUpDown>(MF.Settings, "nud_query").Value = 2500;
			Assert.Equal(2500, mf.QueryTimer.Interval);
		}

		[Fact]
		public void HelpWindowsShowTheirText() {
			string changes = null, about = null;
			// Both handlers are armed before their menu calls because the timer acts from inside
			// the dialog's modal loop, and the close click lets the call return.
			OnDialog<Changelog>(f => { changes = Get<TextBox>(f, "tb_changes").Text; Get<ZenviZo.NiceButton>(f, "but_close").PerformClick(); });
			Call(mf, "списокИзмененийToolStripMenuItem_Click", null, EventArgs.Empty);
			OnDialog<About>(f => { about = Get<Label>(f, "label1").Text; Get<ZenviZo.NiceButton>(f, "but_close").PerformClick(); });
			Call(mf, "оПрограммеToolStripMenuItem_Click", null, EventArgs.Empty);

			Assert.StartsWith("Версия 1.8.8.9\r\n", changes);
			Assert.EndsWith("Версия 1.8.8.9", about);
		}
	}
}
