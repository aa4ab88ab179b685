using System;
using System.Windows.Forms;

namespace R8V11_Controller
{
	public class ScriptManager : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;

		public ScriptManager()
		{
			this.InitializeComponent();
			this.but_edit.Enabled = false;
			this.but_del.Enabled = false;
			this.cbox_filter.SelectedIndex = 0;
		}

		private void but_timer_Click(object sender, EventArgs e)
		{
			if (SY.GetTimersCount() >= 16)
			{
				SY.DisplayMessage(1);
				return;
			}
			AddTimer dlg = new AddTimer();
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				lock (MF.ScriptsLock)
				{
					MF.Scripts.Add(dlg.MyScript);
				}
				if (cbox_filter.SelectedIndex != 2)
					lb_scripts.Items.Add(dlg.MyScript);
				MF.Instance.SaveScripts();
				return;
			}
			Script.TCOUNTER--;
		}

		private void lb_scripts_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lb_scripts.SelectedItem != null)
			{
				but_edit.Enabled = true;
				but_del.Enabled = true;
				return;
			}
			but_edit.Enabled = false;
			but_del.Enabled = false;
		}

		private void but_edit_Click(object sender, EventArgs e)
		{
			if (lb_scripts.SelectedItem == null)
				return;
			Script script = (Script)lb_scripts.SelectedItem;
			lock (MF.ScriptsLock)
			{
				int scriptIndex = MF.Scripts.IndexOf(script);
				int listIndex = lb_scripts.SelectedIndex;
				if (script.IsTimer)
				{
					AddTimer timerDlg = new AddTimer(script, false);
					if (timerDlg.ShowDialog() == DialogResult.OK)
					{
						timerDlg.MyScript.Fired = DateTime.MaxValue;
						lb_scripts.Items[listIndex] = timerDlg.MyScript;
						MF.Scripts.RemoveAt(scriptIndex);
						MF.Scripts.Insert(scriptIndex, timerDlg.MyScript);
					}
				}
				else
				{
					AddScene sceneDlg = new AddScene(script);
					if (sceneDlg.ShowDialog() == DialogResult.OK)
					{
						lb_scripts.Items[listIndex] = sceneDlg.MyScript;
						MF.Scripts.RemoveAt(scriptIndex);
						MF.Scripts.Insert(scriptIndex, sceneDlg.MyScript);
					}
				}
			}
			MF.Instance.SaveScripts();
		}

		private void but_scene_Click(object sender, EventArgs e)
		{
			if (SY.GetScenesCount() >= 2)
			{
				SY.DisplayMessage(2);
				return;
			}
			AddScene dlg = new AddScene(null);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				lock (MF.ScriptsLock)
				{
					MF.Scripts.Add(dlg.MyScript);
					if (cbox_filter.SelectedIndex != 1)
						lb_scripts.Items.Add(dlg.MyScript);
				}
				MF.Instance.SaveScripts();
				return;
			}
			Script.SCOUNTER--;
		}

		private void but_del_Click(object sender, EventArgs e)
		{
			if (lb_scripts.SelectedItem == null)
				return;
			if (MessageBox.Show(string.Format("Вы действительно хотите удалить скрипт {0}?", lb_scripts.SelectedItem), "Удаление скрипта", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				Script script = (Script)lb_scripts.SelectedItem;
				lb_scripts.Items.Remove(script);
				lock (MF.ScriptsLock)
				{
					MF.Scripts.Remove(script);
				}
				MF.Instance.SaveScripts();
			}
		}

		private void lb_scripts_MouseMove(object sender, MouseEventArgs e)
		{
			int index = e.Y / lb_scripts.ItemHeight;
			index += lb_scripts.TopIndex;
			if (index >= 0 && index < lb_scripts.Items.Count)
			{
				Script script = (Script)lb_scripts.Items[index];
				if (script.IsTimer)
				{
					ListToolTip.SetToolTip(lb_scripts, "");
					return;
				}
				string text = "Действия:\n";
				ListToolTip.ToolTipTitle = script.Name;
				foreach (ScriptAction action in script.GetActionList())
					text = text + action.ToString() + "\n";
				if (ListToolTip.GetToolTip(lb_scripts) == text)
					return;
				ListToolTip.SetToolTip(lb_scripts, text);
				return;
			}
			ListToolTip.Hide(lb_scripts);
		}

		private void cbox_filter_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbox_filter.SelectedIndex != -1)
			{
				lb_scripts.Items.Clear();
				foreach (Script script in MF.Scripts)
				{
					if ((cbox_filter.SelectedIndex == 1 && script.IsTimer)
						|| cbox_filter.SelectedIndex == 0
						|| (cbox_filter.SelectedIndex == 2 && !script.IsTimer))
						lb_scripts.Items.Add(script);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private ZenviZo.NiceButton but_timer;
		private ZenviZo.NiceButton but_scene;
		private System.Windows.Forms.ListBox lb_scripts;
		private System.Windows.Forms.Label label1;
		private ZenviZo.NiceButton but_close;
		private ZenviZo.NiceButton but_edit;
		private ZenviZo.NiceButton but_del;
		private System.Windows.Forms.ToolTip ListToolTip;
		private System.Windows.Forms.ComboBox cbox_filter;
		private System.Windows.Forms.Label label2;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScriptManager));
			this.lb_scripts = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.ListToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.cbox_filter = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.but_del = new ZenviZo.NiceButton();
			this.but_edit = new ZenviZo.NiceButton();
			this.but_close = new ZenviZo.NiceButton();
			this.but_scene = new ZenviZo.NiceButton();
			this.but_timer = new ZenviZo.NiceButton();
			this.SuspendLayout();
			// 
			// lb_scripts
			// 
			this.lb_scripts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
							| System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.lb_scripts.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lb_scripts.FormattingEnabled = true;
			this.lb_scripts.ItemHeight = 16;
			this.lb_scripts.Location = new System.Drawing.Point(2, 38);
			this.lb_scripts.Name = "lb_scripts";
			this.lb_scripts.Size = new System.Drawing.Size(386, 256);
			this.lb_scripts.TabIndex = 2;
			this.lb_scripts.SelectedIndexChanged += new System.EventHandler(this.lb_scripts_SelectedIndexChanged);
			this.lb_scripts.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lb_scripts_MouseMove);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(183, 20);
			this.label1.TabIndex = 3;
			this.label1.Text = "Активные скрипты";
			// 
			// cbox_filter
			// 
			this.cbox_filter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbox_filter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbox_filter.FormattingEnabled = true;
			this.cbox_filter.Items.AddRange(new object[] {
            "Все",
            "Таймеры",
            "Сцены"});
			this.cbox_filter.Location = new System.Drawing.Point(264, 9);
			this.cbox_filter.Name = "cbox_filter";
			this.cbox_filter.Size = new System.Drawing.Size(114, 24);
			this.cbox_filter.TabIndex = 7;
			this.cbox_filter.SelectedIndexChanged += new System.EventHandler(this.cbox_filter_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(199, 13);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(59, 17);
			this.label2.TabIndex = 8;
			this.label2.Text = "Фильтр";
			// 
			// but_del
			// 
			this.but_del.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.but_del.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.but_del.BorderCurve = 5;
			this.but_del.BorderWidth = 1;
			this.but_del.DescriptionText = "";
			this.but_del.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.but_del.GradientAngle = 90F;
			this.but_del.HeaderText = "Удалить скрипт";
			this.but_del.Location = new System.Drawing.Point(394, 107);
			this.but_del.Name = "but_del";
			this.but_del.Size = new System.Drawing.Size(196, 41);
			this.but_del.TabIndex = 6;
			this.but_del.TextMessage = "Удалить скрипт";
			this.but_del.TextShift = 0;
			this.but_del.Click += new System.EventHandler(this.but_del_Click);
			// 
			// but_edit
			// 
			this.but_edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.but_edit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.but_edit.BorderCurve = 5;
			this.but_edit.BorderWidth = 1;
			this.but_edit.DescriptionText = "";
			this.but_edit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.but_edit.GradientAngle = 90F;
			this.but_edit.HeaderText = "Редактировать";
			this.but_edit.Location = new System.Drawing.Point(394, 154);
			this.but_edit.Name = "but_edit";
			this.but_edit.Size = new System.Drawing.Size(196, 41);
			this.but_edit.TabIndex = 5;
			this.but_edit.TextMessage = "Редактировать";
			this.but_edit.TextShift = 0;
			this.but_edit.Click += new System.EventHandler(this.but_edit_Click);
			// 
			// but_close
			// 
			this.but_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.but_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.but_close.BorderCurve = 5;
			this.but_close.BorderWidth = 1;
			this.but_close.DescriptionText = "";
			this.but_close.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.but_close.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.but_close.GradientAngle = 90F;
			this.but_close.HeaderText = "Закрыть";
			this.but_close.Location = new System.Drawing.Point(394, 254);
			this.but_close.Name = "but_close";
			this.but_close.Size = new System.Drawing.Size(196, 41);
			this.but_close.TabIndex = 4;
			this.but_close.TextMessage = "Закрыть";
			this.but_close.TextShift = 0;
			// 
			// but_scene
			// 
			this.but_scene.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.but_scene.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.but_scene.BorderCurve = 5;
			this.but_scene.BorderWidth = 1;
			this.but_scene.DescriptionText = "";
			this.but_scene.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.but_scene.GradientAngle = 90F;
			this.but_scene.HeaderText = "Добавить сцену";
			this.but_scene.Location = new System.Drawing.Point(394, 60);
			this.but_scene.Name = "but_scene";
			this.but_scene.Size = new System.Drawing.Size(196, 41);
			this.but_scene.TabIndex = 1;
			this.but_scene.TextMessage = "Добавить сцену";
			this.but_scene.TextShift = 0;
			this.but_scene.Click += new System.EventHandler(this.but_scene_Click);
			// 
			// but_timer
			// 
			this.but_timer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.but_timer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.but_timer.BorderCurve = 5;
			this.but_timer.BorderWidth = 1;
			this.but_timer.DescriptionText = "";
			this.but_timer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.but_timer.GradientAngle = 90F;
			this.but_timer.HeaderText = "Добавить таймер";
			this.but_timer.Location = new System.Drawing.Point(394, 13);
			this.but_timer.Name = "but_timer";
			this.but_timer.Size = new System.Drawing.Size(196, 41);
			this.but_timer.TabIndex = 0;
			this.but_timer.TextMessage = "Добавить таймер";
			this.but_timer.TextShift = 0;
			this.but_timer.Click += new System.EventHandler(this.but_timer_Click);
			// 
			// ScriptManager
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.LavenderBlush;
			this.ClientSize = new System.Drawing.Size(602, 307);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cbox_filter);
			this.Controls.Add(this.but_del);
			this.Controls.Add(this.but_edit);
			this.Controls.Add(this.but_close);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lb_scripts);
			this.Controls.Add(this.but_scene);
			this.Controls.Add(this.but_timer);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(610, 339);
			this.Name = "ScriptManager";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Менеджер скриптов";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
