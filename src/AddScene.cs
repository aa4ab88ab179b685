/*
 * Lets the user build a new scene or change an existing one: a named list of relay actions plus
 * the relay that starts them. The constructor either creates a fresh Script or takes the given one
 * and copies its actions into the list box. From then on each add, edit and delete updates both
 * the list box and MyScript, so both hold the same actions in the same order. Single actions are
 * entered through AddTimer in scene mode. The add button carries DialogResult.OK, so pressing it
 * closes the dialog and the caller reads MyScript.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;

namespace R8V11_Controller {
	/// <summary>
	/// Класс, представляющий форму для создания новой сцены.
	/// </summary>
	public class AddScene : Form {
		private IContainer components;
		private ListBox lb_items;
		private Label label1;
		private ZenviZo.NiceButton but_edit;
		private ZenviZo.NiceButton but_add;
		private ZenviZo.NiceButton but_timer;
		private Label label2;
		private NumericUpDown relay;
		private Label label3;
		private TextBox tb_name;
		private ZenviZo.NiceButton but_del;
		private ToolTip tt;

		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddScene));
			this.lb_items = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.but_edit = new ZenviZo.NiceButton();
			this.but_add = new ZenviZo.NiceButton();
			this.but_timer = new ZenviZo.NiceButton();
			this.label2 = new System.Windows.Forms.Label();
			this.relay = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.tb_name = new System.Windows.Forms.TextBox();
			this.but_del = new ZenviZo.NiceButton();
			this.tt = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.relay)).BeginInit();
			this.SuspendLayout();
			// 
			// lb_items
			// 
			this.lb_items.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lb_items.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lb_items.FormattingEnabled = true;
			this.lb_items.ItemHeight = 16;
			this.lb_items.Location = new System.Drawing.Point(10, 22);
			this.lb_items.Name = "lb_items";
			this.lb_items.Size = new System.Drawing.Size(375, 258);
			this.lb_items.TabIndex = 0;
			this.lb_items.SelectedIndexChanged += new System.EventHandler(this.lb_items_SelectedIndexChanged);
			this.lb_items.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lb_items_MouseDoubleClick);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label1.Location = new System.Drawing.Point(48, -1);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(265, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = "Список заданных действий";
			// 
			// but_edit
			// 
			this.but_edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.but_edit.BorderCurve = 5;
			this.but_edit.BorderWidth = 1;
			this.but_edit.DescriptionText = "";
			this.but_edit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.but_edit.HeaderText = "Редактировать";
			this.but_edit.Location = new System.Drawing.Point(393, 106);
			this.but_edit.Name = "but_edit";
			this.but_edit.Size = new System.Drawing.Size(196, 36);
			this.but_edit.TabIndex = 8;
			this.but_edit.TextShift = 0;
			this.but_edit.Click += new System.EventHandler(this.but_edit_Click);
			// 
			// but_add
			// 
			this.but_add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.but_add.BorderCurve = 5;
			this.but_add.BorderWidth = 1;
			this.but_add.DescriptionText = "";
			this.but_add.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.but_add.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.but_add.HeaderText = "Добавить";
			this.but_add.Location = new System.Drawing.Point(391, 257);
			this.but_add.Name = "but_add";
			this.but_add.Size = new System.Drawing.Size(196, 36);
			this.but_add.TabIndex = 7;
			this.but_add.TextShift = 0;
			this.but_add.MouseMove += new System.Windows.Forms.MouseEventHandler(this.but_add_MouseMove);
			// 
			// but_timer
			// 
			this.but_timer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.but_timer.BorderCurve = 5;
			this.but_timer.BorderWidth = 1;
			this.but_timer.DescriptionText = "";
			this.but_timer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.but_timer.HeaderText = "Добавить действие";
			this.but_timer.Location = new System.Drawing.Point(391, 22);
			this.but_timer.Name = "but_timer";
			this.but_timer.Size = new System.Drawing.Size(196, 36);
			this.but_timer.TabIndex = 6;
			this.but_timer.TextShift = 0;
			this.but_timer.Click += new System.EventHandler(this.but_timer_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(397, 191);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(162, 17);
			this.label2.TabIndex = 9;
			this.label2.Text = "Реле запуска действий";
			// 
			// relay
			// 
			this.relay.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.relay.Location = new System.Drawing.Point(393, 211);
			this.relay.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
			this.relay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.relay.Name = "relay";
			this.relay.Size = new System.Drawing.Size(196, 18);
			this.relay.TabIndex = 10;
			this.relay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.relay.ValueChanged += new System.EventHandler(this.relay_ValueChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(397, 145);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(117, 17);
			this.label3.TabIndex = 11;
			this.label3.Text = "Название сцены";
			// 
			// tb_name
			// 
			this.tb_name.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tb_name.Location = new System.Drawing.Point(393, 166);
			this.tb_name.Name = "tb_name";
			this.tb_name.Size = new System.Drawing.Size(194, 15);
			this.tb_name.TabIndex = 12;
			this.tb_name.Text = "Новая сцена";
			this.tb_name.TextChanged += new System.EventHandler(this.tb_name_TextChanged);
			// 
			// but_del
			// 
			this.but_del.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.but_del.BorderCurve = 5;
			this.but_del.BorderWidth = 1;
			this.but_del.DescriptionText = "";
			this.but_del.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.but_del.HeaderText = "Удалить действие";
			this.but_del.Location = new System.Drawing.Point(391, 64);
			this.but_del.Name = "but_del";
			this.but_del.Size = new System.Drawing.Size(196, 36);
			this.but_del.TabIndex = 13;
			this.but_del.TextShift = 0;
			this.but_del.Click += new System.EventHandler(this.but_del_Click);
			// 
			// AddScene
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.LavenderBlush;
			this.ClientSize = new System.Drawing.Size(599, 304);
			this.Controls.Add(this.but_del);
			this.Controls.Add(this.tb_name);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.relay);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.but_edit);
			this.Controls.Add(this.but_add);
			this.Controls.Add(this.but_timer);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lb_items);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(607, 336);
			this.Name = "AddScene";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Добавление новой сцены";
			((System.ComponentModel.ISupportInitialize)(this.relay)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Свойство редактируемой сцены.
		/// </summary>
		public Script MyScript {
			get;
			set;
		}
		/// <summary>
		/// Создает новую сцену.
		/// </summary>
		/// <param name="script">Сцена для изменения.</param>
		public AddScene(Script script) {
			InitializeComponent();
			
			if (script == null) {
				// SCOUNTER is read and then incremented, so if it holds 3 this scene is named with
				// 3 and the next new scene with 4.
				MyScript = new Script(String.Format("Новый скрипт {0}", Script.SCOUNTER++), 1);

				this.Text = "Создание новой сцены";
				tb_name.Text = MyScript.Name;
				relay.Value = 1;
				but_add.HeaderText = "Создать";
				// This must come after the tb_name assignment above, because changing the text
				// fires tb_name_TextChanged, which would enable the button again.
				but_add.Enabled = false;
			} else {
				MyScript = script;

				foreach (ScriptAction sa in MyScript.GetActionList()) {
					lb_items.Items.Add(sa);
				}

				if (lb_items.Items.Count > 0) {
					but_add.Enabled = true;
				}
				else {
					but_add.Enabled = false;
				}

				// SceneRelay is zero-based while the control shows 1 to 8, so a stored 0 is shown
				// as 1; a stored value outside 0–7 makes this assignment throw.
				relay.Value = MyScript.SceneRelay + 1;
				tb_name.Text = MyScript.Name;
				but_add.HeaderText = "Принять";
				this.Text = "Редактирование сцены";

			}
			if (lb_items.SelectedItem == null) {
				but_edit.Enabled = false;
				but_del.Enabled = false;
			} else {
				but_edit.Enabled = true;
				but_del.Enabled = true;
			}
		}

		private void but_timer_Click(object sender, EventArgs e) {
			
				// With SY.MAX_SCENE_ACTIONS at 8, a scene that already holds 8 actions gets the
				// limit message and no dialog opens.
				if (SY.GetSceneActionsCount(MyScript) >= SY.MAX_SCENE_ACTIONS) {
					SY.DisplayMessage(SY.MESSAGE_SCENEA_TRIAL);
					return;
				}

				AddTimer at = new AddTimer(true);

				if (at.ShowDialog() == DialogResult.OK) {
					// The AddTimer dialog builds its own Script holding one action, and only that
					// action is taken over.
					lb_items.Items.Add(at.MyScript.GetActionList()[0]);
					MyScript.AddAction(at.MyScript.GetActionList()[0]);
					but_add.Enabled = true;
				}
				at.Dispose();
			
		}

		private void but_edit_Click(object sender, EventArgs e) {
			if (lb_items.SelectedItem == null) {
				return;
			}
			// The selected action is wrapped in a throwaway Script because AddTimer edits the
			// first action of a Script.
			Script editScript = new Script("", 0);
			editScript.AddAction((ScriptAction)lb_items.SelectedItem);
			int index = lb_items.SelectedIndex;
			// The list-box position and the position in MyScript are found separately, and
			// removing then inserting at previndex keeps the action's place in the scene.
			int previndex = MyScript.GetActionList().IndexOf((ScriptAction)lb_items.SelectedItem);
			AddTimer te = new AddTimer(editScript, true);
			if (te.ShowDialog() == DialogResult.OK) {
				lb_items.Items[index] = te.MyScript.GetActionList()[0];
				MyScript.RemoveAction(previndex);
				MyScript.AddAction(te.MyScript.GetActionList()[0], previndex);
			}
			te.Dispose();
		}

		private void lb_items_SelectedIndexChanged(object sender, EventArgs e) {
			if (lb_items.SelectedItem == null) {
				but_edit.Enabled = false;
				but_del.Enabled = false;
			} else {
				but_edit.Enabled = true;
				but_del.Enabled = true;
			}
		}

		private void lb_items_MouseDoubleClick(object sender, MouseEventArgs e) {
			but_edit_Click(null, null);
		}

		private void relay_ValueChanged(object sender, EventArgs e) {
			if (MyScript == null) {
				return;
			}
			// The control value 1–8 is stored as 0–7.
			MyScript.SceneRelay = Convert.ToInt32(relay.Value - 1);
		}

		private void tb_name_TextChanged(object sender, EventArgs e) {
			MyScript.Name = tb_name.Text;
			if (tb_name.Text.Length > 0) {
				but_add.Enabled = true;
			}
			else {
				but_add.Enabled = false;
			}
		}

		private void but_del_Click(object sender, EventArgs e) {
			if (lb_items.SelectedItem != null) {
				ScriptAction selected = (ScriptAction)(lb_items.SelectedItem);
				lb_items.Items.Remove(selected);
				MyScript.RemoveAction(selected);
				// The add button stays enabled only while at least one action remains.
				if (lb_items.Items.Count > 0) {
					but_add.Enabled = true;
				} else {
					but_add.Enabled = false;
				}
			}
		}

		private void but_add_MouseMove(object sender, MouseEventArgs e) {

		}
	}
}
