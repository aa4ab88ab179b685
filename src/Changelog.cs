/*
 * Shows the Resources.version text in a read-only, vertically scrolling box, with a close button
 * carrying DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using R8V11_Controller.Properties;

namespace R8V11_Controller {
	/// <summary>
	/// Класс окна со списком изменений программы.
	/// </summary>
	public class Changelog : Form {
		/// <summary>
		/// Stays null, since InitializeComponent never assigns it; Dispose checks for that.
		/// </summary>
		private IContainer components;
		private TextBox tb_changes;
		private ZenviZo.NiceButton but_close;

		/// <summary>
		/// Создает окно со списком изменений.
		/// </summary>
		public Changelog() {
			InitializeComponent();
			// Set after InitializeComponent so the box exists. ReadOnly keeps the text from being
			// edited.
			tb_changes.Text = Resources.version;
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
			this.tb_changes = new System.Windows.Forms.TextBox();
			this.but_close = new ZenviZo.NiceButton();
			this.SuspendLayout();
			// 
			// tb_changes
			// 
			this.tb_changes.BackColor = System.Drawing.Color.White;
			this.tb_changes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tb_changes.Location = new System.Drawing.Point(12, 12);
			this.tb_changes.Multiline = true;
			this.tb_changes.Name = "tb_changes";
			this.tb_changes.ReadOnly = true;
			this.tb_changes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tb_changes.Size = new System.Drawing.Size(400, 220);
			this.tb_changes.TabIndex = 0;
			this.tb_changes.TabStop = false;
			// 
			// but_close
			// 
			this.but_close.BorderCurve = 5;
			this.but_close.BorderWidth = 1;
			this.but_close.DescriptionText = "";
			this.but_close.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.but_close.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.but_close.HeaderText = "Закрыть";
			this.but_close.Location = new System.Drawing.Point(187, 238);
			this.but_close.Name = "but_close";
			this.but_close.Size = new System.Drawing.Size(225, 30);
			this.but_close.TabIndex = 1;
			this.but_close.TextShift = 0;
			// 
			// Changelog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LavenderBlush;
			this.ClientSize = new System.Drawing.Size(424, 280);
			this.Controls.Add(this.but_close);
			this.Controls.Add(this.tb_changes);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Changelog";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Список изменений";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
