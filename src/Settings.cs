/*
 * Holds two settings in NumericUpDown controls and reads them back as ints through QueryTime and
 * TimerTime. A change to the poll interval is pushed straight into MF.Instance.QueryTimer, so
 * there is no separate apply step. A user close is turned into a hide, so the same instance keeps
 * its values when shown again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace R8V11_Controller {
	/// <summary>
	/// Класс окна настроек программы.
	/// </summary>
	public class Settings : Form {
		/// <summary>
		/// Values live in the controls and apply at once; closing the window only hides it.
		/// </summary>
		private IContainer components;
		private Label label1;
		private Label label2;
		private NumericUpDown nud_query;
		private NumericUpDown nud_timer;
		private ZenviZo.NiceButton but_close;

		/// <summary>
		/// Интервал опроса устройства, мс.
		/// </summary>
		public int QueryTime {
			// The designer limits this to 100..60000 in steps of 100, so it always fits an int.
			get { return Convert.ToInt32(nud_query.Value); }
		}
		/// <summary>
		/// Время, в течение которого таймер может сработать, мин.
		/// </summary>
		public int TimerTime {
			// The designer limits this to 0..59, with 2 as the start value.
			get { return Convert.ToInt32(nud_timer.Value); }
		}
		/// <summary>
		/// Создает окно настроек.
		/// </summary>
		public Settings() {
			InitializeComponent();
		}

		private void nud_query_ValueChanged(object sender, EventArgs e) {
			// Runs on each change, so the new interval applies at once; MF.Instance must exist by
			// then.
			MF.Instance.QueryTimer.Interval = QueryTime;
		}

		private void but_close_Click(object sender, EventArgs e) {
			// Close raises FormClosing with UserClosing, so this button also only hides the form.
			Close();
		}

		private void Settings_FormClosing(object sender, FormClosingEventArgs e) {
			if (e.CloseReason == CloseReason.UserClosing) {
				e.Cancel = true;
				Hide();
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором форм Windows

		/// <summary>
		/// Обязательный метод для поддержки конструктора - не изменяйте
		/// содержимое данного метода при помощи редактора кода.
		/// </summary>
		private void InitializeComponent() {
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.nud_query = new System.Windows.Forms.NumericUpDown();
			this.nud_timer = new System.Windows.Forms.NumericUpDown();
			this.but_close = new ZenviZo.NiceButton();
			((System.ComponentModel.ISupportInitialize)(this.nud_query)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_timer)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(196, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "Интервал опроса блока, мс";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 57);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(218, 17);
			this.label2.TabIndex = 2;
			this.label2.Text = "Время срабатывания таймера, мин";
			// 
			// nud_query
			// 
			this.nud_query.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.nud_query.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.nud_query.Location = new System.Drawing.Point(12, 29);
			this.nud_query.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
			this.nud_query.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.nud_query.Name = "nud_query";
			this.nud_query.Size = new System.Drawing.Size(255, 18);
			this.nud_query.TabIndex = 1;
			this.nud_query.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.nud_query.ValueChanged += new System.EventHandler(this.nud_query_ValueChanged);
			// 
			// nud_timer
			// 
			this.nud_timer.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.nud_timer.Location = new System.Drawing.Point(12, 77);
			this.nud_timer.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
			this.nud_timer.Name = "nud_timer";
			this.nud_timer.Size = new System.Drawing.Size(255, 18);
			this.nud_timer.TabIndex = 3;
			this.nud_timer.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			// 
			// but_close
			// 
			this.but_close.BorderCurve = 5;
			this.but_close.BorderWidth = 1;
			this.but_close.DescriptionText = "";
			this.but_close.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.but_close.HeaderText = "Закрыть";
			this.but_close.Location = new System.Drawing.Point(12, 107);
			this.but_close.Name = "but_close";
			this.but_close.Size = new System.Drawing.Size(255, 30);
			this.but_close.TabIndex = 4;
			this.but_close.TextShift = 0;
			this.but_close.Click += new System.EventHandler(this.but_close_Click);
			// 
			// Settings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LavenderBlush;
			this.ClientSize = new System.Drawing.Size(279, 149);
			this.Controls.Add(this.but_close);
			this.Controls.Add(this.nud_timer);
			this.Controls.Add(this.nud_query);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Settings";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Настройки";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Settings_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.nud_query)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_timer)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
