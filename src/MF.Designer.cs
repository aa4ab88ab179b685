namespace R8V11_Controller {
  partial class MF {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if ( disposing && (components != null) ) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MF));
      this.menuStrip1 = new System.Windows.Forms.MenuStrip();
      this.файлToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.начатьРаботуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.завершитьРаботуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.менеджерСкриптовToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.логСообщенийToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.настройкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.выходToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.справкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.списокИзмененийToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.оПрограммеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.panel_container = new System.Windows.Forms.Panel();
      this.but_jmp8 = new System.Windows.Forms.PictureBox();
      this.but_jmp7 = new System.Windows.Forms.PictureBox();
      this.but_jmp6 = new System.Windows.Forms.PictureBox();
      this.but_jmp5 = new System.Windows.Forms.PictureBox();
      this.but_jmp4 = new System.Windows.Forms.PictureBox();
      this.but_jmp3 = new System.Windows.Forms.PictureBox();
      this.but_jmp2 = new System.Windows.Forms.PictureBox();
      this.but_jmp1 = new System.Windows.Forms.PictureBox();
      this.but_szam8 = new System.Windows.Forms.PictureBox();
      this.but_szam7 = new System.Windows.Forms.PictureBox();
      this.but_szam6 = new System.Windows.Forms.PictureBox();
      this.but_szam5 = new System.Windows.Forms.PictureBox();
      this.but_szam4 = new System.Windows.Forms.PictureBox();
      this.but_szam3 = new System.Windows.Forms.PictureBox();
      this.but_szam2 = new System.Windows.Forms.PictureBox();
      this.but_szam1 = new System.Windows.Forms.PictureBox();
      this.but_sout8 = new System.Windows.Forms.PictureBox();
      this.but_sout7 = new System.Windows.Forms.PictureBox();
      this.but_sout6 = new System.Windows.Forms.PictureBox();
      this.but_sout5 = new System.Windows.Forms.PictureBox();
      this.but_sout4 = new System.Windows.Forms.PictureBox();
      this.but_sout3 = new System.Windows.Forms.PictureBox();
      this.but_sout2 = new System.Windows.Forms.PictureBox();
      this.but_sout1 = new System.Windows.Forms.PictureBox();
      this.but_in8 = new System.Windows.Forms.PictureBox();
      this.but_in7 = new System.Windows.Forms.PictureBox();
      this.but_in6 = new System.Windows.Forms.PictureBox();
      this.but_in5 = new System.Windows.Forms.PictureBox();
      this.but_in4 = new System.Windows.Forms.PictureBox();
      this.but_in3 = new System.Windows.Forms.PictureBox();
      this.but_in2 = new System.Windows.Forms.PictureBox();
      this.but_in1 = new System.Windows.Forms.PictureBox();
      this.pb_main = new System.Windows.Forms.PictureBox();
      this.trial_label = new System.Windows.Forms.Label();
      this.linkLabel1 = new System.Windows.Forms.LinkLabel();
      this.linkLabel2 = new System.Windows.Forms.LinkLabel();
      this.statusbar = new System.Windows.Forms.StatusStrip();
      this.statuslabel = new System.Windows.Forms.ToolStripStatusLabel();
      this.menuStrip1.SuspendLayout();
      this.panel_container.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.but_jmp8)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_jmp7)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_jmp6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_jmp5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_jmp4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_jmp3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_jmp2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_jmp1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_szam8)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_szam7)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_szam6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_szam5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_szam4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_szam3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_szam2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_szam1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_sout8)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_sout7)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_sout6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_sout5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_sout4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_sout3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_sout2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_sout1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_in8)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_in7)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_in6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_in5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_in4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_in3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_in2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_in1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pb_main)).BeginInit();
      this.statusbar.SuspendLayout();
      this.SuspendLayout();
      // 
      // menuStrip1
      // 
      this.menuStrip1.BackColor = System.Drawing.Color.LavenderBlush;
      this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.файлToolStripMenuItem,
            this.справкаToolStripMenuItem});
      this.menuStrip1.Location = new System.Drawing.Point(0, 0);
      this.menuStrip1.Name = "menuStrip1";
      this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
      this.menuStrip1.Size = new System.Drawing.Size(824, 26);
      this.menuStrip1.TabIndex = 0;
      this.menuStrip1.Text = "menuStrip1";
      // 
      // файлToolStripMenuItem
      // 
      this.файлToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.начатьРаботуToolStripMenuItem,
            this.завершитьРаботуToolStripMenuItem,
            this.toolStripSeparator2,
            this.менеджерСкриптовToolStripMenuItem,
            this.логСообщенийToolStripMenuItem,
            this.настройкиToolStripMenuItem,
            this.toolStripSeparator1,
            this.выходToolStripMenuItem});
      this.файлToolStripMenuItem.Name = "файлToolStripMenuItem";
      this.файлToolStripMenuItem.Size = new System.Drawing.Size(54, 22);
      this.файлToolStripMenuItem.Text = "Файл";
      // 
      // начатьРаботуToolStripMenuItem
      // 
      this.начатьРаботуToolStripMenuItem.Name = "начатьРаботуToolStripMenuItem";
      this.начатьРаботуToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
      this.начатьРаботуToolStripMenuItem.Text = "Начать работу";
      this.начатьРаботуToolStripMenuItem.Click += new System.EventHandler(this.начатьРаботуToolStripMenuItem_Click);
      // 
      // завершитьРаботуToolStripMenuItem
      // 
      this.завершитьРаботуToolStripMenuItem.Name = "завершитьРаботуToolStripMenuItem";
      this.завершитьРаботуToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
      this.завершитьРаботуToolStripMenuItem.Text = "Завершить работу";
      this.завершитьРаботуToolStripMenuItem.Click += new System.EventHandler(this.завершитьРаботуToolStripMenuItem_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(227, 6);
      // 
      // менеджерСкриптовToolStripMenuItem
      // 
      this.менеджерСкриптовToolStripMenuItem.Name = "менеджерСкриптовToolStripMenuItem";
      this.менеджерСкриптовToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
      this.менеджерСкриптовToolStripMenuItem.Text = "Менеджер скриптов...";
      this.менеджерСкриптовToolStripMenuItem.Click += new System.EventHandler(this.менеджерСкриптовToolStripMenuItem_Click);
      // 
      // логСообщенийToolStripMenuItem
      // 
      this.логСообщенийToolStripMenuItem.Name = "логСообщенийToolStripMenuItem";
      this.логСообщенийToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
      this.логСообщенийToolStripMenuItem.Text = "Лог сообщений...";
      this.логСообщенийToolStripMenuItem.Click += new System.EventHandler(this.логСообщенийToolStripMenuItem_Click);
      // 
      // настройкиToolStripMenuItem
      // 
      this.настройкиToolStripMenuItem.Name = "настройкиToolStripMenuItem";
      this.настройкиToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
      this.настройкиToolStripMenuItem.Text = "Настройки";
      this.настройкиToolStripMenuItem.Click += new System.EventHandler(this.настройкиToolStripMenuItem_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(227, 6);
      // 
      // выходToolStripMenuItem
      // 
      this.выходToolStripMenuItem.Name = "выходToolStripMenuItem";
      this.выходToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
      this.выходToolStripMenuItem.Text = "Выход";
      this.выходToolStripMenuItem.Click += new System.EventHandler(this.выходToolStripMenuItem_Click);
      // 
      // справкаToolStripMenuItem
      // 
      this.справкаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.списокИзмененийToolStripMenuItem,
            this.оПрограммеToolStripMenuItem});
      this.справкаToolStripMenuItem.Name = "справкаToolStripMenuItem";
      this.справкаToolStripMenuItem.Size = new System.Drawing.Size(76, 22);
      this.справкаToolStripMenuItem.Text = "Справка";
      // 
      // списокИзмененийToolStripMenuItem
      // 
      this.списокИзмененийToolStripMenuItem.Name = "списокИзмененийToolStripMenuItem";
      this.списокИзмененийToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
      this.списокИзмененийToolStripMenuItem.Text = "Список изменений";
      this.списокИзмененийToolStripMenuItem.Click += new System.EventHandler(this.списокИзмененийToolStripMenuItem_Click);
      // 
      // оПрограммеToolStripMenuItem
      // 
      this.оПрограммеToolStripMenuItem.Name = "оПрограммеToolStripMenuItem";
      this.оПрограммеToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
      this.оПрограммеToolStripMenuItem.Text = "О программе";
      this.оПрограммеToolStripMenuItem.Click += new System.EventHandler(this.оПрограммеToolStripMenuItem_Click);
      // 
      // panel_container
      // 
      this.panel_container.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.panel_container.BackColor = System.Drawing.SystemColors.ButtonHighlight;
      this.panel_container.Controls.Add(this.but_jmp8);
      this.panel_container.Controls.Add(this.but_jmp7);
      this.panel_container.Controls.Add(this.but_jmp6);
      this.panel_container.Controls.Add(this.but_jmp5);
      this.panel_container.Controls.Add(this.but_jmp4);
      this.panel_container.Controls.Add(this.but_jmp3);
      this.panel_container.Controls.Add(this.but_jmp2);
      this.panel_container.Controls.Add(this.but_jmp1);
      this.panel_container.Controls.Add(this.but_szam8);
      this.panel_container.Controls.Add(this.but_szam7);
      this.panel_container.Controls.Add(this.but_szam6);
      this.panel_container.Controls.Add(this.but_szam5);
      this.panel_container.Controls.Add(this.but_szam4);
      this.panel_container.Controls.Add(this.but_szam3);
      this.panel_container.Controls.Add(this.but_szam2);
      this.panel_container.Controls.Add(this.but_szam1);
      this.panel_container.Controls.Add(this.but_sout8);
      this.panel_container.Controls.Add(this.but_sout7);
      this.panel_container.Controls.Add(this.but_sout6);
      this.panel_container.Controls.Add(this.but_sout5);
      this.panel_container.Controls.Add(this.but_sout4);
      this.panel_container.Controls.Add(this.but_sout3);
      this.panel_container.Controls.Add(this.but_sout2);
      this.panel_container.Controls.Add(this.but_sout1);
      this.panel_container.Controls.Add(this.but_in8);
      this.panel_container.Controls.Add(this.but_in7);
      this.panel_container.Controls.Add(this.but_in6);
      this.panel_container.Controls.Add(this.but_in5);
      this.panel_container.Controls.Add(this.but_in4);
      this.panel_container.Controls.Add(this.but_in3);
      this.panel_container.Controls.Add(this.but_in2);
      this.panel_container.Controls.Add(this.but_in1);
      this.panel_container.Controls.Add(this.pb_main);
      this.panel_container.Location = new System.Drawing.Point(0, 26);
      this.panel_container.Name = "panel_container";
      this.panel_container.Size = new System.Drawing.Size(824, 341);
      this.panel_container.TabIndex = 1;
      // 
      // but_jmp8
      // 
      this.but_jmp8.BackColor = System.Drawing.Color.White;
      this.but_jmp8.BackgroundImage = global::R8V11_Controller.Properties.Resources.qJMP0;
      this.but_jmp8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.but_jmp8.ErrorImage = null;
      this.but_jmp8.InitialImage = null;
      this.but_jmp8.Location = new System.Drawing.Point(242, 212);
      this.but_jmp8.Name = "but_jmp8";
      this.but_jmp8.Size = new System.Drawing.Size(10, 20);
      this.but_jmp8.TabIndex = 31;
      this.but_jmp8.TabStop = false;
      this.but_jmp8.Tag = "7";
      this.but_jmp8.Click += new System.EventHandler(this.but_jmp1_Click);
      // 
      // but_jmp7
      // 
      this.but_jmp7.BackColor = System.Drawing.Color.White;
      this.but_jmp7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("but_jmp7.BackgroundImage")));
      this.but_jmp7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.but_jmp7.ErrorImage = ((System.Drawing.Image)(resources.GetObject("but_jmp7.ErrorImage")));
      this.but_jmp7.InitialImage = ((System.Drawing.Image)(resources.GetObject("but_jmp7.InitialImage")));
      this.but_jmp7.Location = new System.Drawing.Point(229, 212);
      this.but_jmp7.Name = "but_jmp7";
      this.but_jmp7.Size = new System.Drawing.Size(10, 20);
      this.but_jmp7.TabIndex = 30;
      this.but_jmp7.TabStop = false;
      this.but_jmp7.Tag = "6";
      this.but_jmp7.Click += new System.EventHandler(this.but_jmp1_Click);
      // 
      // but_jmp6
      // 
      this.but_jmp6.BackColor = System.Drawing.Color.White;
      this.but_jmp6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("but_jmp6.BackgroundImage")));
      this.but_jmp6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.but_jmp6.ErrorImage = ((System.Drawing.Image)(resources.GetObject("but_jmp6.ErrorImage")));
      this.but_jmp6.InitialImage = ((System.Drawing.Image)(resources.GetObject("but_jmp6.InitialImage")));
      this.but_jmp6.Location = new System.Drawing.Point(216, 212);
      this.but_jmp6.Name = "but_jmp6";
      this.but_jmp6.Size = new System.Drawing.Size(10, 20);
      this.but_jmp6.TabIndex = 29;
      this.but_jmp6.TabStop = false;
      this.but_jmp6.Tag = "5";
      this.but_jmp6.Click += new System.EventHandler(this.but_jmp1_Click);
      // 
      // but_jmp5
      // 
      this.but_jmp5.BackColor = System.Drawing.Color.White;
      this.but_jmp5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("but_jmp5.BackgroundImage")));
      this.but_jmp5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.but_jmp5.ErrorImage = ((System.Drawing.Image)(resources.GetObject("but_jmp5.ErrorImage")));
      this.but_jmp5.InitialImage = ((System.Drawing.Image)(resources.GetObject("but_jmp5.InitialImage")));
      this.but_jmp5.Location = new System.Drawing.Point(203, 212);
      this.but_jmp5.Name = "but_jmp5";
      this.but_jmp5.Size = new System.Drawing.Size(10, 20);
      this.but_jmp5.TabIndex = 28;
      this.but_jmp5.TabStop = false;
      this.but_jmp5.Tag = "4";
      this.but_jmp5.Click += new System.EventHandler(this.but_jmp1_Click);
      // 
      // but_jmp4
      // 
      this.but_jmp4.BackColor = System.Drawing.Color.White;
      this.but_jmp4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("but_jmp4.BackgroundImage")));
      this.but_jmp4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.but_jmp4.ErrorImage = ((System.Drawing.Image)(resources.GetObject("but_jmp4.ErrorImage")));
      this.but_jmp4.InitialImage = ((System.Drawing.Image)(resources.GetObject("but_jmp4.InitialImage")));
      this.but_jmp4.Location = new System.Drawing.Point(191, 212);
      this.but_jmp4.Name = "but_jmp4";
      this.but_jmp4.Size = new System.Drawing.Size(10, 20);
      this.but_jmp4.TabIndex = 27;
      this.but_jmp4.TabStop = false;
      this.but_jmp4.Tag = "3";
      this.but_jmp4.Click += new System.EventHandler(this.but_jmp1_Click);
      // 
      // but_jmp3
      // 
      this.but_jmp3.BackColor = System.Drawing.Color.White;
      this.but_jmp3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("but_jmp3.BackgroundImage")));
      this.but_jmp3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.but_jmp3.ErrorImage = ((System.Drawing.Image)(resources.GetObject("but_jmp3.ErrorImage")));
      this.but_jmp3.InitialImage = ((System.Drawing.Image)(resources.GetObject("but_jmp3.InitialImage")));
      this.but_jmp3.Location = new System.Drawing.Point(177, 212);
      this.but_jmp3.Name = "but_jmp3";
      this.but_jmp3.Size = new System.Drawing.Size(10, 20);
      this.but_jmp3.TabIndex = 26;
      this.but_jmp3.TabStop = false;
      this.but_jmp3.Tag = "2";
      this.but_jmp3.Click += new System.EventHandler(this.but_jmp1_Click);
      // 
      // but_jmp2
      // 
      this.but_jmp2.BackColor = System.Drawing.Color.White;
      this.but_jmp2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("but_jmp2.BackgroundImage")));
      this.but_jmp2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.but_jmp2.ErrorImage = ((System.Drawing.Image)(resources.GetObject("but_jmp2.ErrorImage")));
      this.but_jmp2.InitialImage = ((System.Drawing.Image)(resources.GetObject("but_jmp2.InitialImage")));
      this.but_jmp2.Location = new System.Drawing.Point(164, 212);
      this.but_jmp2.Name = "but_jmp2";
      this.but_jmp2.Size = new System.Drawing.Size(10, 20);
      this.but_jmp2.TabIndex = 25;
      this.but_jmp2.TabStop = false;
      this.but_jmp2.Tag = "1";
      this.but_jmp2.Click += new System.EventHandler(this.but_jmp1_Click);
      // 
      // but_jmp1
      // 
      this.but_jmp1.BackColor = System.Drawing.Color.White;
      this.but_jmp1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("but_jmp1.BackgroundImage")));
      this.but_jmp1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.but_jmp1.ErrorImage = ((System.Drawing.Image)(resources.GetObject("but_jmp1.ErrorImage")));
      this.but_jmp1.InitialImage = ((System.Drawing.Image)(resources.GetObject("but_jmp1.InitialImage")));
      this.but_jmp1.Location = new System.Drawing.Point(152, 212);
      this.but_jmp1.Name = "but_jmp1";
      this.but_jmp1.Size = new System.Drawing.Size(10, 20);
      this.but_jmp1.TabIndex = 24;
      this.but_jmp1.TabStop = false;
      this.but_jmp1.Tag = "0";
      this.but_jmp1.Click += new System.EventHandler(this.but_jmp1_Click);
      // 
      // but_szam8
      // 
      this.but_szam8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("but_szam8.BackgroundImage")));
      this.but_szam8.Location = new System.Drawing.Point(775, 230);
      this.but_szam8.Name = "but_szam8";
      this.but_szam8.Size = new System.Drawing.Size(18, 18);
      this.but_szam8.TabIndex = 23;
      this.but_szam8.TabStop = false;
      this.but_szam8.Tag = "7";
      // 
      // but_szam7
      // 
      this.but_szam7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("but_szam7.BackgroundImage")));
      this.but_szam7.Location = new System.Drawing.Point(750, 230);
      this.but_szam7.Name = "but_szam7";
      this.but_szam7.Size = new System.Drawing.Size(18, 18);
      this.but_szam7.TabIndex = 22;
      this.but_szam7.TabStop = false;
      this.but_szam7.Tag = "6";
      // 
      // but_szam6
      // 
      this.but_szam6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("but_szam6.BackgroundImage")));
      this.but_szam6.Location = new System.Drawing.Point(725, 230);
      this.but_szam6.Name = "but_szam6";
      this.but_szam6.Size = new System.Drawing.Size(18, 18);
      this.but_szam6.TabIndex = 21;
      this.but_szam6.TabStop = false;
      this.but_szam6.Tag = "5";
      // 
      // but_szam5
      // 
      this.but_szam5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("but_szam5.BackgroundImage")));
      this.but_szam5.Location = new System.Drawing.Point(700, 230);
      this.but_szam5.Name = "but_szam5";
      this.but_szam5.Size = new System.Drawing.Size(18, 18);
      this.but_szam5.TabIndex = 20;
      this.but_szam5.TabStop = false;
      this.but_szam5.Tag = "4";
      // 
      // but_szam4
      // 
      this.but_szam4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("but_szam4.BackgroundImage")));
      this.but_szam4.Location = new System.Drawing.Point(656, 230);
      this.but_szam4.Name = "but_szam4";
      this.but_szam4.Size = new System.Drawing.Size(18, 18);
      this.but_szam4.TabIndex = 19;
      this.but_szam4.TabStop = false;
      this.but_szam4.Tag = "3";
      // 
      // but_szam3
      // 
      this.but_szam3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("but_szam3.BackgroundImage")));
      this.but_szam3.Location = new System.Drawing.Point(631, 230);
      this.but_szam3.Name = "but_szam3";
      this.but_szam3.Size = new System.Drawing.Size(18, 18);
      this.but_szam3.TabIndex = 18;
      this.but_szam3.TabStop = false;
      this.but_szam3.Tag = "2";
      // 
      // but_szam2
      // 
      this.but_szam2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("but_szam2.BackgroundImage")));
      this.but_szam2.Location = new System.Drawing.Point(606, 230);
      this.but_szam2.Name = "but_szam2";
      this.but_szam2.Size = new System.Drawing.Size(18, 18);
      this.but_szam2.TabIndex = 17;
      this.but_szam2.TabStop = false;
      this.but_szam2.Tag = "1";
      // 
      // but_szam1
      // 
      this.but_szam1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("but_szam1.BackgroundImage")));
      this.but_szam1.Location = new System.Drawing.Point(581, 230);
      this.but_szam1.Name = "but_szam1";
      this.but_szam1.Size = new System.Drawing.Size(18, 18);
      this.but_szam1.TabIndex = 16;
      this.but_szam1.TabStop = false;
      this.but_szam1.Tag = "0";
      // 
      // but_sout8
      // 
      this.but_sout8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("but_sout8.BackgroundImage")));
      this.but_sout8.Location = new System.Drawing.Point(748, 79);
      this.but_sout8.Name = "but_sout8";
      this.but_sout8.Size = new System.Drawing.Size(18, 18);
      this.but_sout8.TabIndex = 15;
      this.but_sout8.TabStop = false;
      this.but_sout8.Tag = "7";
      // 
      // but_sout7
      // 
      this.but_sout7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("but_sout7.BackgroundImage")));
      this.but_sout7.Location = new System.Drawing.Point(671, 79);
      this.but_sout7.Name = "but_sout7";
      this.but_sout7.Size = new System.Drawing.Size(18, 18);
      this.but_sout7.TabIndex = 14;
      this.but_sout7.TabStop = false;
      this.but_sout7.Tag = "6";
      // 
      // but_sout6
      // 
      this.but_sout6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("but_sout6.BackgroundImage")));
      this.but_sout6.Location = new System.Drawing.Point(594, 79);
      this.but_sout6.Name = "but_sout6";
      this.but_sout6.Size = new System.Drawing.Size(18, 18);
      this.but_sout6.TabIndex = 13;
      this.but_sout6.TabStop = false;
      this.but_sout6.Tag = "5";
      // 
      // but_sout5
      // 
      this.but_sout5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("but_sout5.BackgroundImage")));
      this.but_sout5.Location = new System.Drawing.Point(479, 79);
      this.but_sout5.Name = "but_sout5";
      this.but_sout5.Size = new System.Drawing.Size(18, 18);
      this.but_sout5.TabIndex = 12;
      this.but_sout5.TabStop = false;
      this.but_sout5.Tag = "4";
      // 
      // but_sout4
      // 
      this.but_sout4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("but_sout4.BackgroundImage")));
      this.but_sout4.Location = new System.Drawing.Point(400, 79);
      this.but_sout4.Name = "but_sout4";
      this.but_sout4.Size = new System.Drawing.Size(18, 18);
      this.but_sout4.TabIndex = 11;
      this.but_sout4.TabStop = false;
      this.but_sout4.Tag = "3";
      // 
      // but_sout3
      // 
      this.but_sout3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("but_sout3.BackgroundImage")));
      this.but_sout3.Location = new System.Drawing.Point(325, 79);
      this.but_sout3.Name = "but_sout3";
      this.but_sout3.Size = new System.Drawing.Size(18, 18);
      this.but_sout3.TabIndex = 10;
      this.but_sout3.TabStop = false;
      this.but_sout3.Tag = "2";
      // 
      // but_sout2
      // 
      this.but_sout2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("but_sout2.BackgroundImage")));
      this.but_sout2.Location = new System.Drawing.Point(200, 79);
      this.but_sout2.Name = "but_sout2";
      this.but_sout2.Size = new System.Drawing.Size(18, 18);
      this.but_sout2.TabIndex = 9;
      this.but_sout2.TabStop = false;
      this.but_sout2.Tag = "1";
      // 
      // but_sout1
      // 
      this.but_sout1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("but_sout1.BackgroundImage")));
      this.but_sout1.Location = new System.Drawing.Point(123, 79);
      this.but_sout1.Name = "but_sout1";
      this.but_sout1.Size = new System.Drawing.Size(18, 18);
      this.but_sout1.TabIndex = 8;
      this.but_sout1.TabStop = false;
      this.but_sout1.Tag = "0";
      // 
      // but_in8
      // 
      this.but_in8.BackColor = System.Drawing.Color.White;
      this.but_in8.BackgroundImage = global::R8V11_Controller.Properties.Resources.BUT8;
      this.but_in8.Location = new System.Drawing.Point(725, 115);
      this.but_in8.Name = "but_in8";
      this.but_in8.Size = new System.Drawing.Size(64, 56);
      this.but_in8.TabIndex = 7;
      this.but_in8.TabStop = false;
      this.but_in8.Tag = "7";
      this.but_in8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.but_in1_MouseDown);
      this.but_in8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.but_in1_MouseUp);
      // 
      // but_in7
      // 
      this.but_in7.BackColor = System.Drawing.Color.White;
      this.but_in7.BackgroundImage = global::R8V11_Controller.Properties.Resources.BUT7;
      this.but_in7.Location = new System.Drawing.Point(638, 115);
      this.but_in7.Name = "but_in7";
      this.but_in7.Size = new System.Drawing.Size(64, 56);
      this.but_in7.TabIndex = 6;
      this.but_in7.TabStop = false;
      this.but_in7.Tag = "6";
      this.but_in7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.but_in1_MouseDown);
      this.but_in7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.but_in1_MouseUp);
      // 
      // but_in6
      // 
      this.but_in6.BackColor = System.Drawing.Color.White;
      this.but_in6.BackgroundImage = global::R8V11_Controller.Properties.Resources.BUT6;
      this.but_in6.Location = new System.Drawing.Point(552, 115);
      this.but_in6.Name = "but_in6";
      this.but_in6.Size = new System.Drawing.Size(64, 56);
      this.but_in6.TabIndex = 5;
      this.but_in6.TabStop = false;
      this.but_in6.Tag = "5";
      this.but_in6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.but_in1_MouseDown);
      this.but_in6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.but_in1_MouseUp);
      // 
      // but_in5
      // 
      this.but_in5.BackColor = System.Drawing.Color.White;
      this.but_in5.BackgroundImage = global::R8V11_Controller.Properties.Resources.BUT5;
      this.but_in5.Location = new System.Drawing.Point(466, 115);
      this.but_in5.Name = "but_in5";
      this.but_in5.Size = new System.Drawing.Size(64, 56);
      this.but_in5.TabIndex = 4;
      this.but_in5.TabStop = false;
      this.but_in5.Tag = "4";
      this.but_in5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.but_in1_MouseDown);
      this.but_in5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.but_in1_MouseUp);
      // 
      // but_in4
      // 
      this.but_in4.BackColor = System.Drawing.Color.White;
      this.but_in4.BackgroundImage = global::R8V11_Controller.Properties.Resources.BUT4;
      this.but_in4.Location = new System.Drawing.Point(380, 115);
      this.but_in4.Name = "but_in4";
      this.but_in4.Size = new System.Drawing.Size(64, 56);
      this.but_in4.TabIndex = 3;
      this.but_in4.TabStop = false;
      this.but_in4.Tag = "3";
      this.but_in4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.but_in1_MouseDown);
      this.but_in4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.but_in1_MouseUp);
      // 
      // but_in3
      // 
      this.but_in3.BackColor = System.Drawing.Color.White;
      this.but_in3.BackgroundImage = global::R8V11_Controller.Properties.Resources.BUT3;
      this.but_in3.Location = new System.Drawing.Point(294, 115);
      this.but_in3.Name = "but_in3";
      this.but_in3.Size = new System.Drawing.Size(64, 56);
      this.but_in3.TabIndex = 2;
      this.but_in3.TabStop = false;
      this.but_in3.Tag = "2";
      this.but_in3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.but_in1_MouseDown);
      this.but_in3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.but_in1_MouseUp);
      // 
      // but_in2
      // 
      this.but_in2.BackColor = System.Drawing.Color.White;
      this.but_in2.BackgroundImage = global::R8V11_Controller.Properties.Resources.BUT2;
      this.but_in2.Location = new System.Drawing.Point(208, 115);
      this.but_in2.Name = "but_in2";
      this.but_in2.Size = new System.Drawing.Size(64, 56);
      this.but_in2.TabIndex = 1;
      this.but_in2.TabStop = false;
      this.but_in2.Tag = "1";
      this.but_in2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.but_in1_MouseDown);
      this.but_in2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.but_in1_MouseUp);
      // 
      // but_in1
      // 
      this.but_in1.BackColor = System.Drawing.Color.White;
      this.but_in1.BackgroundImage = global::R8V11_Controller.Properties.Resources.BUT1;
      this.but_in1.Location = new System.Drawing.Point(121, 115);
      this.but_in1.Name = "but_in1";
      this.but_in1.Size = new System.Drawing.Size(64, 56);
      this.but_in1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.but_in1.TabIndex = 0;
      this.but_in1.TabStop = false;
      this.but_in1.Tag = "0";
      this.but_in1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.but_in1_MouseDown);
      this.but_in1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.but_in1_MouseUp);
      // 
      // pb_main
      // 
      this.pb_main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.pb_main.BackColor = System.Drawing.Color.White;
      this.pb_main.BackgroundImage = global::R8V11_Controller.Properties.Resources.R8V11;
      this.pb_main.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pb_main.Location = new System.Drawing.Point(0, 2);
      this.pb_main.Name = "pb_main";
      this.pb_main.Size = new System.Drawing.Size(823, 339);
      this.pb_main.TabIndex = 34;
      this.pb_main.TabStop = false;
      this.pb_main.Tag = "7";
      // 
      // trial_label
      // 
      this.trial_label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.trial_label.Font = new System.Drawing.Font("Tahoma", 8.400001F);
      this.trial_label.Location = new System.Drawing.Point(0, 26);
      this.trial_label.Name = "trial_label";
      this.trial_label.Size = new System.Drawing.Size(823, 340);
      this.trial_label.TabIndex = 2;
      this.trial_label.Text = resources.GetString("trial_label.Text");
      // 
      // linkLabel1
      // 
      this.linkLabel1.AutoSize = true;
      this.linkLabel1.Font = new System.Drawing.Font("Tahoma", 8.400001F);
      this.linkLabel1.Location = new System.Drawing.Point(134, 189);
      this.linkLabel1.Name = "linkLabel1";
      this.linkLabel1.Size = new System.Drawing.Size(174, 18);
      this.linkLabel1.TabIndex = 3;
      this.linkLabel1.TabStop = true;
      this.linkLabel1.Text = "http://www.relay-vendor.example";
      this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
      // 
      // linkLabel2
      // 
      this.linkLabel2.AutoSize = true;
      this.linkLabel2.Font = new System.Drawing.Font("Tahoma", 8.400001F);
      this.linkLabel2.Location = new System.Drawing.Point(157, 207);
      this.linkLabel2.Name = "linkLabel2";
      this.linkLabel2.Size = new System.Drawing.Size(162, 18);
      this.linkLabel2.TabIndex = 4;
      this.linkLabel2.TabStop = true;
      this.linkLabel2.Text = "http://www.home-automation.example";
      this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
      // 
      // statusbar
      // 
      this.statusbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statuslabel});
      this.statusbar.Location = new System.Drawing.Point(0, 366);
      this.statusbar.Name = "statusbar";
      this.statusbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
      this.statusbar.Size = new System.Drawing.Size(824, 22);
      this.statusbar.SizingGrip = false;
      this.statusbar.TabIndex = 34;
      this.statusbar.Text = "statusStrip1";
      // 
      // statuslabel
      // 
      this.statuslabel.Name = "statuslabel";
      this.statuslabel.Size = new System.Drawing.Size(0, 17);
      // 
      // MF
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(824, 388);
      this.Controls.Add(this.statusbar);
      this.Controls.Add(this.panel_container);
      this.Controls.Add(this.linkLabel2);
      this.Controls.Add(this.linkLabel1);
      this.Controls.Add(this.trial_label);
      this.Controls.Add(this.menuStrip1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = this.menuStrip1;
      this.MaximizeBox = false;
      this.Name = "MF";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Визуализатор управления блоком реле Garneto R8V11";
      this.Shown += new System.EventHandler(this.MF_Shown);
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      this.panel_container.ResumeLayout(false);
      this.panel_container.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.but_jmp8)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_jmp7)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_jmp6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_jmp5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_jmp4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_jmp3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_jmp2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_jmp1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_szam8)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_szam7)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_szam6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_szam5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_szam4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_szam3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_szam2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_szam1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_sout8)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_sout7)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_sout6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_sout5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_sout4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_sout3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_sout2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_sout1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_in8)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_in7)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_in6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_in5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_in4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_in3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_in2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.but_in1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pb_main)).EndInit();
      this.statusbar.ResumeLayout(false);
      this.statusbar.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    /// <summary>
    /// Menu bar.
    /// </summary>
    private System.Windows.Forms.MenuStrip menuStrip1;

    /// <summary>
    /// Menu «File».
    /// </summary>
    private System.Windows.Forms.ToolStripMenuItem файлToolStripMenuItem;

    /// <summary>
    /// Menu «File->Exit».
    /// </summary>
    private System.Windows.Forms.ToolStripMenuItem выходToolStripMenuItem;

    /// <summary>
    /// Menu «Help».
    /// </summary>
    private System.Windows.Forms.ToolStripMenuItem справкаToolStripMenuItem;

    /// <summary>
    /// Menu «Help->About»
    /// </summary>
    private System.Windows.Forms.ToolStripMenuItem оПрограммеToolStripMenuItem;

    private System.Windows.Forms.Panel panel_container;

    #region Логика работы с устройством
    private System.Windows.Forms.PictureBox but_jmp8;
    private System.Windows.Forms.PictureBox but_jmp7;
    private System.Windows.Forms.PictureBox but_jmp6;
    private System.Windows.Forms.PictureBox but_jmp5;
    private System.Windows.Forms.PictureBox but_jmp4;
    private System.Windows.Forms.PictureBox but_jmp3;
    private System.Windows.Forms.PictureBox but_jmp2;
    private System.Windows.Forms.PictureBox but_jmp1;
    private System.Windows.Forms.PictureBox but_szam8;
    private System.Windows.Forms.PictureBox but_szam7;
    private System.Windows.Forms.PictureBox but_szam6;
    private System.Windows.Forms.PictureBox but_szam5;
    private System.Windows.Forms.PictureBox but_szam4;
    private System.Windows.Forms.PictureBox but_szam3;
    private System.Windows.Forms.PictureBox but_szam2;
    private System.Windows.Forms.PictureBox but_szam1;
    private System.Windows.Forms.PictureBox but_sout8;
    private System.Windows.Forms.PictureBox but_sout7;
    private System.Windows.Forms.PictureBox but_sout6;
    private System.Windows.Forms.PictureBox but_sout5;
    private System.Windows.Forms.PictureBox but_sout4;
    private System.Windows.Forms.PictureBox but_sout3;
    private System.Windows.Forms.PictureBox but_sout2;
    private System.Windows.Forms.PictureBox but_sout1;
    private System.Windows.Forms.PictureBox but_in8;
    private System.Windows.Forms.PictureBox but_in7;
    private System.Windows.Forms.PictureBox but_in6;
    private System.Windows.Forms.PictureBox but_in5;
    private System.Windows.Forms.PictureBox but_in4;
    private System.Windows.Forms.PictureBox but_in3;
    private System.Windows.Forms.PictureBox but_in2;
    private System.Windows.Forms.PictureBox but_in1;
    #endregion
    /// <summary>
    /// Menu «Log messages».
    /// </summary>
    private System.Windows.Forms.ToolStripMenuItem логСообщенийToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem начатьРаботуToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem завершитьРаботуToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem списокИзмененийToolStripMenuItem;
    private System.Windows.Forms.PictureBox pb_main;

    /// <summary>
    /// Menu «Settings».
    /// </summary>
    private System.Windows.Forms.ToolStripMenuItem настройкиToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem менеджерСкриптовToolStripMenuItem;
    private System.Windows.Forms.Label trial_label;
    private System.Windows.Forms.LinkLabel linkLabel1;
    private System.Windows.Forms.LinkLabel linkLabel2;
    private System.Windows.Forms.StatusStrip statusbar;
    private System.Windows.Forms.ToolStripStatusLabel statuslabel;
  }
}
