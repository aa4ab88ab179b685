/*
 * Collects the connection choice: a port name picked from SerialPort.GetPortNames or typed in, a
 * device address from 0 to 127, and an emulation flag. The properties read each value straight
 * from its control. UpdateOk is wired to the port box's TextChanged and the checkbox's
 * CheckedChanged, and keeps the start button disabled until emulation is on or a port name is
 * present. The two buttons close the dialog with OK or Cancel through their DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace R8V11_Controller {
	/// <summary>
	/// Класс диалогового окна начала работы: выбор COM-порта, адреса устройства или режима эмуляции.
	/// </summary>
	public class Start : Form {
		/// <summary>
		/// Values live in the controls themselves, so a Start shown again keeps what was entered.
		/// </summary>
		private IContainer components;
		private Label label1;
		private Label label2;
		private ComboBox cbox_port;
		private NumericUpDown address;
		private CheckBox cb_emulation;
		private ZenviZo.NiceButton but_ok;
		private ZenviZo.NiceButton but_cancel;

		/// <summary>
		/// COM-порт для подключения.
		/// </summary>
		public string COMport {
			get { return cbox_port.Text; }
		}
		/// <summary>
		/// Адрес устройства от 0 до 127.
		/// </summary>
		public int Address {
			get { return Convert.ToInt32(address.Value); }
		}
		/// <summary>
		/// Режим эмуляции.
		/// </summary>
		public bool Emulation {
			get { return cb_emulation.Checked; }
			set { cb_emulation.Checked = value; }
		}
		/// <summary>
		/// Создает диалоговое окно начала работы.
		/// </summary>
		public Start() {
			InitializeComponent();
			// Ports are listed once, at construction; a port attached later can only be typed in.
			cbox_port.Items.AddRange(SerialPort.GetPortNames());
			// Sets the starting state, because neither wired event fires while the controls keep
			// their empty defaults.
			UpdateOk(null, null);
		}

		private void UpdateOk(object sender, EventArgs e) {
			// Without emulation a port name is required, since Connect cannot open an empty one.
			but_ok.Enabled = cb_emulation.Checked || cbox_port.Text.Length > 0;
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
			this.cbox_port = new System.Windows.Forms.ComboBox();
			this.address = new System.Windows.Forms.NumericUpDown();
			this.cb_emulation = new System.Windows.Forms.CheckBox();
			this.but_ok = new ZenviZo.NiceButton();
			this.but_cancel = new ZenviZo.NiceButton();
			((System.ComponentModel.ISupportInitialize)(this.address)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(71, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "COM-порт";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 57);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(122, 17);
			this.label2.TabIndex = 2;
			this.label2.Text = "Адрес устройства";
			// 
			// cbox_port
			// 
			this.cbox_port.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbox_port.FormattingEnabled = true;
			this.cbox_port.Location = new System.Drawing.Point(12, 29);
			this.cbox_port.Name = "cbox_port";
			this.cbox_port.Size = new System.Drawing.Size(225, 24);
			this.cbox_port.TabIndex = 1;
			this.cbox_port.TextChanged += new System.EventHandler(this.UpdateOk);
			// 
			// address
			// 
			this.address.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.address.Location = new System.Drawing.Point(12, 77);
			this.address.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
			this.address.Name = "address";
			this.address.Size = new System.Drawing.Size(225, 18);
			this.address.TabIndex = 3;
			// 
			// cb_emulation
			// 
			this.cb_emulation.AutoSize = true;
			this.cb_emulation.Location = new System.Drawing.Point(12, 105);
			this.cb_emulation.Name = "cb_emulation";
			this.cb_emulation.Size = new System.Drawing.Size(139, 21);
			this.cb_emulation.TabIndex = 4;
			this.cb_emulation.Text = "Режим эмуляции";
			this.cb_emulation.UseVisualStyleBackColor = true;
			this.cb_emulation.CheckedChanged += new System.EventHandler(this.UpdateOk);
			// 
			// but_ok
			// 
			this.but_ok.BorderCurve = 5;
			this.but_ok.BorderWidth = 1;
			this.but_ok.DescriptionText = "";
			this.but_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.but_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.but_ok.HeaderText = "Начать работу";
			this.but_ok.Location = new System.Drawing.Point(12, 136);
			this.but_ok.Name = "but_ok";
			this.but_ok.Size = new System.Drawing.Size(225, 30);
			this.but_ok.TabIndex = 5;
			this.but_ok.TextShift = 0;
			// 
			// but_cancel
			// 
			this.but_cancel.BorderCurve = 5;
			this.but_cancel.BorderWidth = 1;
			this.but_cancel.DescriptionText = "";
			this.but_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.but_cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.but_cancel.HeaderText = "Отмена";
			this.but_cancel.Location = new System.Drawing.Point(12, 172);
			this.but_cancel.Name = "but_cancel";
			this.but_cancel.Size = new System.Drawing.Size(225, 30);
			this.but_cancel.TabIndex = 6;
			this.but_cancel.TextShift = 0;
			// 
			// Start
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LavenderBlush;
			this.ClientSize = new System.Drawing.Size(249, 214);
			this.Controls.Add(this.but_cancel);
			this.Controls.Add(this.but_ok);
			this.Controls.Add(this.cb_emulation);
			this.Controls.Add(this.address);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cbox_port);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Start";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Начало работы";
			((System.ComponentModel.ISupportInitialize)(this.address)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
