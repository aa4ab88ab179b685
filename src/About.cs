/*
 * Shows a fixed-size about box whose label gives the program name and MF.Version on two centered
 * lines. Its close button carries DialogResult.OK, so a modal showing ends without a click
 * handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace R8V11_Controller {
	/// <summary>
	/// Класс окна сведений о программе.
	/// </summary>
	public class About : Form {
		/// <summary>
		/// Stays null, since InitializeComponent never assigns it; Dispose checks for that.
		/// </summary>
		private IContainer components;
		private Label label1;
		private ZenviZo.NiceButton but_close;

		/// <summary>
		/// Создает окно сведений о программе.
		/// </summary>
		public About() {
			InitializeComponent();
			// Must follow InitializeComponent, which creates label1.
			label1.Text = String.Format("R8V11 Controller\nВерсия {0}", MF.Version);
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
			this.but_close = new ZenviZo.NiceButton();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(1, -1);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(249, 76);
			this.label1.TabIndex = 0;
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// but_close
			// 
			this.but_close.BorderCurve = 5;
			this.but_close.BorderWidth = 1;
			this.but_close.DescriptionText = "";
			this.but_close.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.but_close.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.but_close.HeaderText = "Закрыть";
			this.but_close.Location = new System.Drawing.Point(12, 78);
			this.but_close.Name = "but_close";
			this.but_close.Size = new System.Drawing.Size(225, 30);
			this.but_close.TabIndex = 1;
			this.but_close.TextShift = 0;
			// 
			// About
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LavenderBlush;
			this.ClientSize = new System.Drawing.Size(249, 118);
			this.Controls.Add(this.but_close);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "About";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "О программе";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
