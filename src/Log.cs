using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace R8V11_Controller {
	/// <summary>
	/// Класс окна журнала сообщений обмена с устройством.
	/// </summary>
	public class Log : Form {
		/// <summary>
		/// MF toggles Visible, so closing the window only hides it and its lines are kept.
		/// </summary>
		private IContainer components;
		private ListBox lb_log;

		/// <summary>
		/// Создает окно журнала сообщений.
		/// </summary>
		public Log() {
			InitializeComponent();
		}
		/// <summary>
		/// Добавляет строку в журнал и показывает последнюю строку.
		/// </summary>
		/// <param name="message">Текст сообщения.</param>
		public void AddMessage(string message) {
			lb_log.Items.Add(message);
			lb_log.TopIndex = lb_log.Items.Count - 1;
		}
		/// <summary>
		/// Очищает журнал.
		/// </summary>
		public void Clear() {
			lb_log.Items.Clear();
		}

		private void Log_FormClosing(object sender, FormClosingEventArgs e) {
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
			this.lb_log = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// lb_log
			// 
			this.lb_log.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lb_log.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lb_log.Font = new System.Drawing.Font("Courier New", 9F);
			this.lb_log.FormattingEnabled = true;
			this.lb_log.HorizontalScrollbar = true;
			this.lb_log.IntegralHeight = false;
			this.lb_log.ItemHeight = 15;
			this.lb_log.Location = new System.Drawing.Point(0, 0);
			this.lb_log.Name = "lb_log";
			this.lb_log.Size = new System.Drawing.Size(560, 300);
			this.lb_log.TabIndex = 0;
			// 
			// Log
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LavenderBlush;
			this.ClientSize = new System.Drawing.Size(560, 300);
			this.Controls.Add(this.lb_log);
			this.MinimizeBox = false;
			this.Name = "Log";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Лог сообщений";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Log_FormClosing);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
