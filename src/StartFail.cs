/*
 * Modal dialog shown when the link to the device cannot be set up. The constructor chooses the
 * message from an error code. Each button stores its V_ code in Variant and closes the form. The
 * caller reads Variant, since DialogResult is set to Cancel and no handler changes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace R8V11_Controller {
	/// <summary>
	/// Класс для открытия диалогового окна при ошибочной инициализации связи с устройством.
	/// </summary>
	public class StartFail : Form {
		private IContainer components;
		private Label label1;
		private ZenviZo.NiceButton but_retry;
		private ZenviZo.NiceButton but_params;
		private ZenviZo.NiceButton but_exit;
		private ZenviZo.NiceButton but_cancel;
		private ZenviZo.NiceButton but_emu;

		/// <summary>
		/// Возвращает код нажатой кнопки: повтора, запуска эмуляции, отмены.
		/// </summary>
		public int Variant {
			get;
			set;
		}
		/// <summary>
		/// Код возвращаемого результата: отмена.
		/// </summary>
		public const int V_CANCEL = 0;
		/// <summary>
		/// Код возвращаемого результата: повтор.
		/// </summary>
		public const int V_RETRY = 1;
		/// <summary>
		/// Код возвращаемого результата: запуск эмуляции.
		/// </summary>
		public const int V_EMU = 2;
		/// <summary>
		/// Код возвращаемого результата: выход из программы.
		/// </summary>
		public const int V_EXIT = 3;
		/// <summary>
		/// Код возвращаемого результата: настройки.
		/// </summary>
		public const int V_PARAMS = 4;
		/// <summary>
		/// Создает форму для отображения ошибки базовой инициализации.
		/// </summary>
		/// <param name="error">Код ошибки.</param>
		public StartFail(int error) {
			InitializeComponent();
			this.DialogResult = DialogResult.Cancel;
			// Closing the window without pressing a button leaves this default.
			Variant = V_CANCEL;
			// Code 0 means the COM port failed to open and code 1 means the device does not
			// answer; any other code keeps the designer text, which is the code-1 message.
			if (error == 0) {
				label1.Text = "Ошибка при открытии COM-порта. Проверьте настройки или используйте режим эмуляции.";
			}
			if (error == 1) {
				label1.Text = "COM-порт открыт, но устройство не отвечает на запрос. Проверьте адрес устройства.";
			}
		}

		/// <summary>
		/// Each handler below sets a different V_ code before closing, so a new button needs its
		/// own constant and handler.
		/// </summary>
		private void but_retry_Click(object sender, EventArgs e) {
			Variant = V_RETRY;
			this.Close();
		}

		private void but_emu_Click(object sender, EventArgs e) {
			Variant = V_EMU;
			this.Close();
		}

		private void but_params_Click(object sender, EventArgs e) {
			Variant = V_PARAMS;
			this.Close();
		}

		private void but_exit_Click(object sender, EventArgs e) {
			Variant = V_EXIT;
			this.Close();
		}

		private void but_cancel_Click(object sender, EventArgs e) {
			Variant = V_CANCEL;
			this.Close();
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
			this.but_retry = new ZenviZo.NiceButton();
			this.but_params = new ZenviZo.NiceButton();
			this.but_exit = new ZenviZo.NiceButton();
			this.but_cancel = new ZenviZo.NiceButton();
			this.but_emu = new ZenviZo.NiceButton();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(1, -1);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(249, 76);
			this.label1.TabIndex = 0;
			this.label1.Text = "COM-порт открыт, но устройство не отвечает на запрос. Проверьте адрес устройства.";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// but_retry
			// 
			this.but_retry.BorderCurve = 5;
			this.but_retry.BorderWidth = 1;
			this.but_retry.DescriptionText = "";
			this.but_retry.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.but_retry.HeaderText = "Повторить попытку";
			this.but_retry.Location = new System.Drawing.Point(12, 78);
			this.but_retry.Name = "but_retry";
			this.but_retry.Size = new System.Drawing.Size(225, 30);
			this.but_retry.TabIndex = 1;
			this.but_retry.TextShift = 0;
			this.but_retry.Click += new System.EventHandler(this.but_retry_Click);
			// 
			// but_params
			// 
			this.but_params.BorderCurve = 5;
			this.but_params.BorderWidth = 1;
			this.but_params.DescriptionText = "";
			this.but_params.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.but_params.HeaderText = "Изменить параметры";
			this.but_params.Location = new System.Drawing.Point(12, 150);
			this.but_params.Name = "but_params";
			this.but_params.Size = new System.Drawing.Size(225, 30);
			this.but_params.TabIndex = 2;
			this.but_params.TextShift = 0;
			this.but_params.Click += new System.EventHandler(this.but_params_Click);
			// 
			// but_exit
			// 
			this.but_exit.BorderCurve = 5;
			this.but_exit.BorderWidth = 1;
			this.but_exit.DescriptionText = "";
			this.but_exit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.but_exit.HeaderText = "Выход из программы";
			this.but_exit.Location = new System.Drawing.Point(12, 186);
			this.but_exit.Name = "but_exit";
			this.but_exit.Size = new System.Drawing.Size(225, 30);
			this.but_exit.TabIndex = 3;
			this.but_exit.TextShift = 0;
			this.but_exit.Click += new System.EventHandler(this.but_exit_Click);
			// 
			// but_cancel
			// 
			this.but_cancel.BorderCurve = 5;
			this.but_cancel.BorderWidth = 1;
			this.but_cancel.DescriptionText = "";
			this.but_cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.but_cancel.HeaderText = "Отмена";
			this.but_cancel.Location = new System.Drawing.Point(12, 222);
			this.but_cancel.Name = "but_cancel";
			this.but_cancel.Size = new System.Drawing.Size(225, 30);
			this.but_cancel.TabIndex = 4;
			this.but_cancel.TextShift = 0;
			this.but_cancel.Click += new System.EventHandler(this.but_cancel_Click);
			// 
			// but_emu
			// 
			this.but_emu.BorderCurve = 5;
			this.but_emu.BorderWidth = 1;
			this.but_emu.DescriptionText = "";
			this.but_emu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.but_emu.HeaderText = "Режим эмуляции";
			this.but_emu.Location = new System.Drawing.Point(12, 114);
			this.but_emu.Name = "but_emu";
			this.but_emu.Size = new System.Drawing.Size(225, 30);
			this.but_emu.TabIndex = 5;
			this.but_emu.TextShift = 0;
			this.but_emu.Click += new System.EventHandler(this.but_emu_Click);
			// 
			// StartFail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LavenderBlush;
			this.ClientSize = new System.Drawing.Size(249, 258);
			this.Controls.Add(this.but_emu);
			this.Controls.Add(this.but_cancel);
			this.Controls.Add(this.but_exit);
			this.Controls.Add(this.but_params);
			this.Controls.Add(this.but_retry);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StartFail";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Ошибка соединения";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
