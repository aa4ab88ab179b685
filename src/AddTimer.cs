/*
 * Edits a Script that holds one relay action: the action type from the combo box, the relay number
 * and, outside scene mode, an HH:mm trigger time. The constructor picks one of four setups
 * depending on whether a Script is passed and whether scene mode is on. Each control handler
 * rewrites the single action by taking action 0, changing it, removing it and adding it back. The
 * close button carries DialogResult.OK, and callers read MyScript afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace R8V11_Controller {
	/// <summary>
	/// Представляет форму для ввода нового/изменения существующего таймера.
	/// </summary>
	public class AddTimer : Form {
		private IContainer components;
		private ComboBox cbox_action;
		private Label label1;
		private Label label2;
		private NumericUpDown relaynum;
		private Label label3;
		private ZenviZo.NiceButton but_close;
		private MaskedTextBox datetime;
		private static int INNER_COUNTER = 0;
		/// <summary>
		/// Свойство выбранного таймера.
		/// </summary>
		public Script MyScript {
			get;
			set;
		}
		/// <summary>
		/// Создает новый таймер.
		/// </summary>
		public AddTimer() : this(null, false) {
		}
		/// <summary>
		/// Создает новый таймер.
		/// </summary>
		/// <param name="scene">Добавление сцены.</param>
		public AddTimer(bool scene) : this(null, scene) {
		}
		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddTimer));
			this.cbox_action = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.relaynum = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.datetime = new System.Windows.Forms.MaskedTextBox();
			this.but_close = new ZenviZo.NiceButton();
			((System.ComponentModel.ISupportInitialize)(this.relaynum)).BeginInit();
			this.SuspendLayout();
			// 
			// cbox_action
			// 
			this.cbox_action.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbox_action.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbox_action.FormattingEnabled = true;
			this.cbox_action.Items.AddRange(new object[] {
            "Замкнуть",
            "Разомкнуть",
            "Инвертировать"});
			this.cbox_action.Location = new System.Drawing.Point(11, 28);
			this.cbox_action.Name = "cbox_action";
			this.cbox_action.Size = new System.Drawing.Size(162, 24);
			this.cbox_action.TabIndex = 0;
			this.cbox_action.SelectedIndexChanged += new System.EventHandler(this.cbox_action_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(11, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(162, 17);
			this.label1.TabIndex = 1;
			this.label1.Text = "Тип действия над реле";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(11, 55);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(87, 17);
			this.label2.TabIndex = 2;
			this.label2.Text = "Номер реле";
			// 
			// relaynum
			// 
			this.relaynum.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.relaynum.Location = new System.Drawing.Point(14, 75);
			this.relaynum.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
			this.relaynum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.relaynum.Name = "relaynum";
			this.relaynum.Size = new System.Drawing.Size(159, 18);
			this.relaynum.TabIndex = 3;
			this.relaynum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.relaynum.ValueChanged += new System.EventHandler(this.relaynum_ValueChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(219, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(149, 17);
			this.label3.TabIndex = 4;
			this.label3.Text = "Время срабатывания";
			// 
			// datetime
			// 
			this.datetime.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.datetime.Location = new System.Drawing.Point(212, 30);
			this.datetime.Mask = "00:00";
			this.datetime.Name = "datetime";
			this.datetime.Size = new System.Drawing.Size(168, 15);
			this.datetime.TabIndex = 9;
			this.datetime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.datetime.ValidatingType = typeof(System.DateTime);
			this.datetime.TextChanged += new System.EventHandler(this.datetime_ValueChanged);
			// 
			// but_close
			// 
			this.but_close.BorderCurve = 5;
			this.but_close.BorderWidth = 1;
			this.but_close.DescriptionText = "";
			this.but_close.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.but_close.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.but_close.HeaderText = "Добавить";
			this.but_close.Location = new System.Drawing.Point(212, 64);
			this.but_close.Name = "but_close";
			this.but_close.Size = new System.Drawing.Size(169, 35);
			this.but_close.TabIndex = 6;
			this.but_close.TextShift = 0;
			// 
			// AddTimer
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.LavenderBlush;
			this.ClientSize = new System.Drawing.Size(396, 108);
			this.Controls.Add(this.datetime);
			this.Controls.Add(this.but_close);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.relaynum);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbox_action);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddTimer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Добавление таймера";
			((System.ComponentModel.ISupportInitialize)(this.relaynum)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Свойство режима добавления таймера. True - добавление сцены.
		/// </summary>
		private bool IsScene {
			get;
			set;
		}
		/// <summary>
		/// Создает новый таймер.
		/// </summary>
		/// <param name="script">Таймер для изменения.</param>
		/// <param name="scene">Добавление сцены.</param>
		public AddTimer(Script script, bool scene) {
			InitializeComponent();
			// This counter is reset on every construction, so a scene-mode action is always named
			// with 0.
			INNER_COUNTER = 0;
			IsScene = scene;
			if (script == null) {
				if (!IsScene) {
					this.Text = "Создание таймера";
					but_close.HeaderText = "Создать";
					// The combo box has no selection yet, so the action is created with index -1,
					// which is corrected by the SelectedIndex assignment below.
					MyScript = new Script(String.Format("Новый таймер {0}", Script.TCOUNTER++), cbox_action.SelectedIndex, Convert.ToInt32(relaynum.Value - 1), DateTime.Now);
					// Setting the text fires datetime_ValueChanged, which parses it and enables
					// the close button; for example, 14:05 becomes today at 14:05.
					datetime.Text = MyScript.ActionTimer.ToString("HH:mm");
					label3.Visible = true;
					datetime.Visible = true;
				} else {
					this.Text = "Добавление действия";
					but_close.HeaderText = "Добавить";
					MyScript = new Script(String.Format("Новое действие {0}", INNER_COUNTER++), cbox_action.SelectedIndex, Convert.ToInt32(relaynum.Value - 1), DateTime.Now);
					label3.Visible = false;
					datetime.Visible = false;
				}
				// This must come after MyScript exists, because the change fires
				// cbox_action_SelectedIndexChanged, which writes type 0 into the action.
				cbox_action.SelectedIndex = 0;
				
			} else {
				MyScript = script;
				if (!IsScene) {
					this.Text = "Редактирование таймера";
					but_close.HeaderText = "Принять";
					ScriptAction sa = script.GetActionList()[0];
					// MyScript is already set here, so this assignment and the relay assignment
					// fire the handlers, which write the same values back.
					cbox_action.SelectedIndex = sa.Action;
					relaynum.Value = sa.Relay + 1;
					datetime.Text = MyScript.ActionTimer.ToString("HH:mm");
					label3.Visible = true;
					datetime.Visible = true;
				} else {
					this.Text = "Редактирование действия";
					but_close.HeaderText = "Принять";
					ScriptAction sa = script.GetActionList()[0];
					cbox_action.SelectedIndex = sa.Action;
					relaynum.Value = sa.Relay + 1;
					label3.Visible = false;
					datetime.Visible = false;
				}
			}
		}

		/// <summary>
		/// MyScript must hold at least one action; the null check covers changes made before the
		/// constructor assigns MyScript.
		/// </summary>
		private void cbox_action_SelectedIndexChanged(object sender, EventArgs e) {
			if (MyScript == null) {
				return;
			}
			ScriptAction sa = MyScript.GetActionList()[0];
			sa.Action = cbox_action.SelectedIndex;
			MyScript.RemoveAction(0);
			MyScript.AddAction(sa);
		}

		private void relaynum_ValueChanged(object sender, EventArgs e) {
			if (MyScript == null) {
				return;
			}
			ScriptAction sa = MyScript.GetActionList()[0];
			sa.Relay = Convert.ToInt32(relaynum.Value - 1);
			MyScript.RemoveAction(0);
			MyScript.AddAction(sa);
		}

		private void datetime_ValueChanged(object sender, EventArgs e) {
			// In scene mode the time is hidden and ignored. Text that the mask leaves incomplete
			// fails to parse and disables the close button.
			if (MyScript == null || IsScene) {
				return;
			}
			DateTime timer;
			if (DateTime.TryParse(datetime.Text, out timer)) {
				MyScript.ActionTimer = timer;
				but_close.Enabled = true;
			} else {
				but_close.Enabled = false;
			}
		}
	}
}
