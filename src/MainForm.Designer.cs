partial class MainForm
{
    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.label1 = new System.Windows.Forms.Label();
        this.PlayerPathTextBox = new System.Windows.Forms.TextBox();
        this.label2 = new System.Windows.Forms.Label();
        this.MonitorComboBox = new System.Windows.Forms.ComboBox();
        this.FullscreenCheckBox = new System.Windows.Forms.CheckBox();
        this.label6 = new System.Windows.Forms.Label();
        this.LimitCountBox = new System.Windows.Forms.NumericUpDown();
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.button2 = new System.Windows.Forms.Button();
        this.button4 = new System.Windows.Forms.Button();
        this.button5 = new System.Windows.Forms.Button();
        this.button6 = new System.Windows.Forms.Button();
        this.button7 = new System.Windows.Forms.Button();
        this.groupBox3 = new System.Windows.Forms.GroupBox();
        this.textBox1 = new System.Windows.Forms.TextBox();
        this.button3 = new System.Windows.Forms.Button();
        this.label3 = new System.Windows.Forms.Label();
        this.comboBox1 = new System.Windows.Forms.ComboBox();
        this.sourceGrid1 = new GALROTIA.Commons.Grid.SourceGridEx();
        this.GridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
        this.sourceGrid2 = new GALROTIA.Commons.Grid.SourceGridEx();
        this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
        this.QueueListView = new System.Windows.Forms.ListView();
        this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
        this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
        this.label4 = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.VersionLabel = new System.Windows.Forms.Label();
        this.timer1 = new System.Windows.Forms.Timer(this.components);
        this.imageList1 = new System.Windows.Forms.ImageList(this.components);
        this.button1 = new System.Windows.Forms.Button();
        this.listView1 = new System.Windows.Forms.ListView();
        this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.checkBox1 = new System.Windows.Forms.CheckBox();
        this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
        this.groupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.LimitCountBox)).BeginInit();
        this.groupBox2.SuspendLayout();
        this.groupBox3.SuspendLayout();
        this.GridContextMenu.SuspendLayout();
        this.contextMenuStrip1.SuspendLayout();
        this.contextMenuStrip2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.SuspendLayout();
        // 
        // groupBox1
        // 
        this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.groupBox1.Controls.Add(this.label1);
        this.groupBox1.Controls.Add(this.PlayerPathTextBox);
        this.groupBox1.Controls.Add(this.label2);
        this.groupBox1.Controls.Add(this.MonitorComboBox);
        this.groupBox1.Controls.Add(this.FullscreenCheckBox);
        this.groupBox1.Controls.Add(this.label6);
        this.groupBox1.Controls.Add(this.LimitCountBox);
        this.groupBox1.Location = new System.Drawing.Point(6, 620);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(1088, 52);
        this.groupBox1.TabIndex = 4;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Player";
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(8, 23);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(36, 13);
        this.label1.TabIndex = 0;
        this.label1.Text = "Path";
        // 
        // PlayerPathTextBox
        // 
        this.PlayerPathTextBox.Location = new System.Drawing.Point(60, 20);
        this.PlayerPathTextBox.Name = "PlayerPathTextBox";
        this.PlayerPathTextBox.Size = new System.Drawing.Size(400, 20);
        this.PlayerPathTextBox.TabIndex = 1;
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(476, 23);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(42, 13);
        this.label2.TabIndex = 2;
        this.label2.Text = "Monitor";
        // 
        // MonitorComboBox
        // 
        this.MonitorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.MonitorComboBox.FormattingEnabled = true;
        this.MonitorComboBox.Location = new System.Drawing.Point(530, 20);
        this.MonitorComboBox.Name = "MonitorComboBox";
        this.MonitorComboBox.Size = new System.Drawing.Size(60, 21);
        this.MonitorComboBox.TabIndex = 3;
        // 
        // FullscreenCheckBox
        // 
        this.FullscreenCheckBox.AutoSize = true;
        this.FullscreenCheckBox.Location = new System.Drawing.Point(606, 22);
        this.FullscreenCheckBox.Name = "FullscreenCheckBox";
        this.FullscreenCheckBox.Size = new System.Drawing.Size(74, 17);
        this.FullscreenCheckBox.TabIndex = 4;
        this.FullscreenCheckBox.Text = "Fullscreen";
        this.FullscreenCheckBox.UseVisualStyleBackColor = true;
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.Location = new System.Drawing.Point(700, 23);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(58, 13);
        this.label6.TabIndex = 5;
        this.label6.Text = "Limit count";
        // 
        // LimitCountBox
        // 
        this.LimitCountBox.Location = new System.Drawing.Point(770, 20);
        this.LimitCountBox.Name = "LimitCountBox";
        this.LimitCountBox.Size = new System.Drawing.Size(60, 20);
        this.LimitCountBox.TabIndex = 6;
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.button2);
        this.groupBox2.Controls.Add(this.button4);
        this.groupBox2.Controls.Add(this.button5);
        this.groupBox2.Controls.Add(this.button6);
        this.groupBox2.Controls.Add(this.button7);
        this.groupBox2.Location = new System.Drawing.Point(6, 6);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new System.Drawing.Size(460, 56);
        this.groupBox2.TabIndex = 0;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "Files";
        // 
        // button2
        // 
        this.button2.Location = new System.Drawing.Point(8, 20);
        this.button2.Name = "button2";
        this.button2.Size = new System.Drawing.Size(90, 25);
        this.button2.TabIndex = 0;
        this.button2.Text = "Add files...";
        this.button2.UseVisualStyleBackColor = true;
        this.button2.Click += new System.EventHandler(this.button2_Click);
        // 
        // button4
        // 
        this.button4.Location = new System.Drawing.Point(110, 20);
        this.button4.Name = "button4";
        this.button4.Size = new System.Drawing.Size(80, 25);
        this.button4.TabIndex = 1;
        this.button4.Text = "Normal";
        this.button4.UseVisualStyleBackColor = true;
        this.button4.Click += new System.EventHandler(this.button4_Click);
        // 
        // button5
        // 
        this.button5.Location = new System.Drawing.Point(196, 20);
        this.button5.Name = "button5";
        this.button5.Size = new System.Drawing.Size(80, 25);
        this.button5.TabIndex = 2;
        this.button5.Text = "Favourites";
        this.button5.UseVisualStyleBackColor = true;
        this.button5.Click += new System.EventHandler(this.button5_Click);
        // 
        // button6
        // 
        this.button6.Location = new System.Drawing.Point(282, 20);
        this.button6.Name = "button6";
        this.button6.Size = new System.Drawing.Size(80, 25);
        this.button6.TabIndex = 3;
        this.button6.Text = "Excluded";
        this.button6.UseVisualStyleBackColor = true;
        this.button6.Click += new System.EventHandler(this.button6_Click);
        // 
        // button7
        // 
        this.button7.Location = new System.Drawing.Point(368, 20);
        this.button7.Name = "button7";
        this.button7.Size = new System.Drawing.Size(80, 25);
        this.button7.TabIndex = 4;
        this.button7.Text = "Over";
        this.button7.UseVisualStyleBackColor = true;
        this.button7.Click += new System.EventHandler(this.button7_Click);
        // 
        // groupBox3
        // 
        this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.groupBox3.Controls.Add(this.textBox1);
        this.groupBox3.Controls.Add(this.button3);
        this.groupBox3.Controls.Add(this.label3);
        this.groupBox3.Controls.Add(this.comboBox1);
        this.groupBox3.Location = new System.Drawing.Point(472, 6);
        this.groupBox3.Name = "groupBox3";
        this.groupBox3.Size = new System.Drawing.Size(622, 56);
        this.groupBox3.TabIndex = 1;
        this.groupBox3.TabStop = false;
        this.groupBox3.Text = "Search";
        // 
        // textBox1
        // 
        this.textBox1.Location = new System.Drawing.Point(8, 22);
        this.textBox1.Name = "textBox1";
        this.textBox1.Size = new System.Drawing.Size(220, 20);
        this.textBox1.TabIndex = 0;
        // 
        // button3
        // 
        this.button3.Location = new System.Drawing.Point(234, 20);
        this.button3.Name = "button3";
        this.button3.Size = new System.Drawing.Size(75, 25);
        this.button3.TabIndex = 1;
        this.button3.Text = "Search";
        this.button3.UseVisualStyleBackColor = true;
        this.button3.Click += new System.EventHandler(this.button3_Click);
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(324, 25);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(51, 13);
        this.label3.TabIndex = 2;
        this.label3.Text = "Condition";
        // 
        // comboBox1
        // 
        this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox1.FormattingEnabled = true;
        this.comboBox1.Location = new System.Drawing.Point(390, 21);
        this.comboBox1.Name = "comboBox1";
        this.comboBox1.Size = new System.Drawing.Size(220, 21);
        this.comboBox1.TabIndex = 3;
        this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
        // 
        // sourceGrid1
        // 
        this.sourceGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.sourceGrid1.ContextMenuStrip = this.GridContextMenu;
        this.sourceGrid1.Location = new System.Drawing.Point(6, 68);
        this.sourceGrid1.Name = "sourceGrid1";
        this.sourceGrid1.Size = new System.Drawing.Size(1088, 340);
        this.sourceGrid1.TabIndex = 2;
        // 
        // GridContextMenu
        // 
        this.GridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripMenuItem1,
        this.toolStripMenuItem2,
        this.toolStripMenuItem3,
        this.toolStripSeparator1,
        this.toolStripMenuItem4,
        this.toolStripSeparator2,
        this.toolStripMenuItem5,
        this.toolStripMenuItem6,
        this.toolStripSeparator3,
        this.toolStripMenuItem7,
        this.toolStripSeparator4,
        this.toolStripMenuItem8,
        this.toolStripMenuItem9});
        this.GridContextMenu.Name = "GridContextMenu";
        this.GridContextMenu.Size = new System.Drawing.Size(190, 226);
        // 
        // toolStripMenuItem1
        // 
        this.toolStripMenuItem1.Name = "toolStripMenuItem1";
        this.toolStripMenuItem1.Size = new System.Drawing.Size(189, 22);
        this.toolStripMenuItem1.Text = "Favourite";
        this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
        // 
        // toolStripMenuItem2
        // 
        this.toolStripMenuItem2.Name = "toolStripMenuItem2";
        this.toolStripMenuItem2.Size = new System.Drawing.Size(189, 22);
        this.toolStripMenuItem2.Text = "Exclude";
        this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
        // 
        // toolStripMenuItem3
        // 
        this.toolStripMenuItem3.Name = "toolStripMenuItem3";
        this.toolStripMenuItem3.Size = new System.Drawing.Size(189, 22);
        this.toolStripMenuItem3.Text = "Back to normal";
        this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(186, 6);
        // 
        // toolStripMenuItem4
        // 
        this.toolStripMenuItem4.Name = "toolStripMenuItem4";
        this.toolStripMenuItem4.Size = new System.Drawing.Size(189, 22);
        this.toolStripMenuItem4.Text = "Move to the recycle bin";
        this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        this.toolStripSeparator2.Size = new System.Drawing.Size(186, 6);
        // 
        // toolStripMenuItem5
        // 
        this.toolStripMenuItem5.Name = "toolStripMenuItem5";
        this.toolStripMenuItem5.Size = new System.Drawing.Size(189, 22);
        this.toolStripMenuItem5.Text = "Complete";
        this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
        // 
        // toolStripMenuItem6
        // 
        this.toolStripMenuItem6.Name = "toolStripMenuItem6";
        this.toolStripMenuItem6.Size = new System.Drawing.Size(189, 22);
        this.toolStripMenuItem6.Text = "Uncomplete";
        this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
        // 
        // toolStripSeparator3
        // 
        this.toolStripSeparator3.Name = "toolStripSeparator3";
        this.toolStripSeparator3.Size = new System.Drawing.Size(186, 6);
        // 
        // toolStripMenuItem7
        // 
        this.toolStripMenuItem7.Name = "toolStripMenuItem7";
        this.toolStripMenuItem7.Size = new System.Drawing.Size(189, 22);
        this.toolStripMenuItem7.Text = "Add to the queue";
        this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
        // 
        // toolStripSeparator4
        // 
        this.toolStripSeparator4.Name = "toolStripSeparator4";
        this.toolStripSeparator4.Size = new System.Drawing.Size(186, 6);
        // 
        // toolStripMenuItem8
        // 
        this.toolStripMenuItem8.Name = "toolStripMenuItem8";
        this.toolStripMenuItem8.Size = new System.Drawing.Size(189, 22);
        this.toolStripMenuItem8.Text = "Import tags...";
        this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
        // 
        // toolStripMenuItem9
        // 
        this.toolStripMenuItem9.Name = "toolStripMenuItem9";
        this.toolStripMenuItem9.Size = new System.Drawing.Size(189, 22);
        this.toolStripMenuItem9.Text = "Date filter...";
        this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
        // 
        // sourceGrid2
        // 
        this.sourceGrid2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.sourceGrid2.ContextMenuStrip = this.contextMenuStrip1;
        this.sourceGrid2.Location = new System.Drawing.Point(6, 414);
        this.sourceGrid2.Name = "sourceGrid2";
        this.sourceGrid2.Size = new System.Drawing.Size(520, 200);
        this.sourceGrid2.TabIndex = 3;
        // 
        // contextMenuStrip1
        // 
        this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripMenuItem10,
        this.toolStripMenuItem11,
        this.toolStripSeparator5,
        this.toolStripMenuItem12,
        this.toolStripMenuItem13});
        this.contextMenuStrip1.Name = "contextMenuStrip1";
        this.contextMenuStrip1.Size = new System.Drawing.Size(140, 98);
        // 
        // toolStripMenuItem10
        // 
        this.toolStripMenuItem10.Name = "toolStripMenuItem10";
        this.toolStripMenuItem10.Size = new System.Drawing.Size(139, 22);
        this.toolStripMenuItem10.Text = "Favourite";
        this.toolStripMenuItem10.Click += new System.EventHandler(this.toolStripMenuItem10_Click);
        // 
        // toolStripMenuItem11
        // 
        this.toolStripMenuItem11.Name = "toolStripMenuItem11";
        this.toolStripMenuItem11.Size = new System.Drawing.Size(139, 22);
        this.toolStripMenuItem11.Text = "Exclude";
        this.toolStripMenuItem11.Click += new System.EventHandler(this.toolStripMenuItem11_Click);
        // 
        // toolStripSeparator5
        // 
        this.toolStripSeparator5.Name = "toolStripSeparator5";
        this.toolStripSeparator5.Size = new System.Drawing.Size(136, 6);
        // 
        // toolStripMenuItem12
        // 
        this.toolStripMenuItem12.Name = "toolStripMenuItem12";
        this.toolStripMenuItem12.Size = new System.Drawing.Size(139, 22);
        this.toolStripMenuItem12.Text = "Complete";
        this.toolStripMenuItem12.Click += new System.EventHandler(this.toolStripMenuItem12_Click);
        // 
        // toolStripMenuItem13
        // 
        this.toolStripMenuItem13.Name = "toolStripMenuItem13";
        this.toolStripMenuItem13.Size = new System.Drawing.Size(139, 22);
        this.toolStripMenuItem13.Text = "Uncomplete";
        this.toolStripMenuItem13.Click += new System.EventHandler(this.toolStripMenuItem13_Click);
        // 
        // QueueListView
        // 
        this.QueueListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.QueueListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeader1,
        this.columnHeader2,
        this.columnHeader3,
        this.columnHeader4,
        this.columnHeader5});
        this.QueueListView.ContextMenuStrip = this.contextMenuStrip2;
        this.QueueListView.FullRowSelect = true;
        this.QueueListView.HideSelection = false;
        this.QueueListView.Location = new System.Drawing.Point(532, 414);
        this.QueueListView.Name = "QueueListView";
        this.QueueListView.Size = new System.Drawing.Size(562, 200);
        this.QueueListView.TabIndex = 5;
        this.QueueListView.UseCompatibleStateImageBehavior = false;
        this.QueueListView.View = System.Windows.Forms.View.Details;
        // 
        // columnHeader1
        // 
        this.columnHeader1.Text = "Queue";
        this.columnHeader1.Width = 180;
        // 
        // columnHeader2
        // 
        this.columnHeader2.Text = "Series";
        this.columnHeader2.Width = 110;
        // 
        // columnHeader3
        // 
        this.columnHeader3.Text = "Length";
        this.columnHeader3.Width = 60;
        // 
        // columnHeader4
        // 
        this.columnHeader4.Text = "Id";
        this.columnHeader4.Width = 40;
        // 
        // columnHeader5
        // 
        this.columnHeader5.Text = "Path";
        this.columnHeader5.Width = 150;
        // 
        // contextMenuStrip2
        // 
        this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripMenuItem14});
        this.contextMenuStrip2.Name = "contextMenuStrip2";
        this.contextMenuStrip2.Size = new System.Drawing.Size(190, 26);
        // 
        // toolStripMenuItem14
        // 
        this.toolStripMenuItem14.Name = "toolStripMenuItem14";
        this.toolStripMenuItem14.Size = new System.Drawing.Size(189, 22);
        this.toolStripMenuItem14.Text = "Remove from the queue";
        this.toolStripMenuItem14.Click += new System.EventHandler(this.toolStripMenuItem14_Click);
        // 
        // label4
        // 
        this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.label4.AutoEllipsis = true;
        this.label4.Location = new System.Drawing.Point(6, 678);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(800, 16);
        this.label4.TabIndex = 6;
        // 
        // label5
        // 
        this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.label5.Location = new System.Drawing.Point(812, 678);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(150, 16);
        this.label5.TabIndex = 7;
        this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // VersionLabel
        // 
        this.VersionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.VersionLabel.Location = new System.Drawing.Point(974, 678);
        this.VersionLabel.Name = "VersionLabel";
        this.VersionLabel.Size = new System.Drawing.Size(120, 16);
        this.VersionLabel.TabIndex = 8;
        this.VersionLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // imageList1
        // 
        this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
        this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
        this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
        // 
        // button1
        // 
        this.button1.Name = "button1";
        // 
        // listView1
        // 
        this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeader6});
        this.listView1.Name = "listView1";
        this.listView1.UseCompatibleStateImageBehavior = false;
        // 
        // pictureBox1
        // 
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.TabStop = false;
        // 
        // checkBox1
        // 
        this.checkBox1.Name = "checkBox1";
        // 
        // toolStripMenuItem15
        // 
        this.toolStripMenuItem15.Name = "toolStripMenuItem15";
        // 
        // toolStripMenuItem16
        // 
        this.toolStripMenuItem16.Name = "toolStripMenuItem16";
        // 
        // toolStripMenuItem17
        // 
        this.toolStripMenuItem17.Name = "toolStripMenuItem17";
        // 
        // toolStripMenuItem18
        // 
        this.toolStripMenuItem18.Name = "toolStripMenuItem18";
        // 
        // toolStripMenuItem19
        // 
        this.toolStripMenuItem19.Name = "toolStripMenuItem19";
        // 
        // toolStripMenuItem20
        // 
        this.toolStripMenuItem20.Name = "toolStripMenuItem20";
        // 
        // toolStripMenuItem21
        // 
        this.toolStripMenuItem21.Name = "toolStripMenuItem21";
        // 
        // toolStripMenuItem22
        // 
        this.toolStripMenuItem22.Name = "toolStripMenuItem22";
        // 
        // toolStripMenuItem23
        // 
        this.toolStripMenuItem23.Name = "toolStripMenuItem23";
        // 
        // toolStripMenuItem24
        // 
        this.toolStripMenuItem24.Name = "toolStripMenuItem24";
        // 
        // toolStripMenuItem25
        // 
        this.toolStripMenuItem25.Name = "toolStripMenuItem25";
        // 
        // toolStripSeparator6
        // 
        this.toolStripSeparator6.Name = "toolStripSeparator6";
        // 
        // MainForm
        // 
        this.AllowDrop = true;
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.ClientSize = new System.Drawing.Size(1100, 700);
        this.Controls.Add(this.groupBox2);
        this.Controls.Add(this.groupBox3);
        this.Controls.Add(this.sourceGrid1);
        this.Controls.Add(this.sourceGrid2);
        this.Controls.Add(this.QueueListView);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.label5);
        this.Controls.Add(this.VersionLabel);
        this.Name = "MainForm";
        this.Text = "Movie Selector";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
        this.Load += new System.EventHandler(this.MainForm_Load);
        this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
        this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.LimitCountBox)).EndInit();
        this.groupBox2.ResumeLayout(false);
        this.groupBox3.ResumeLayout(false);
        this.groupBox3.PerformLayout();
        this.GridContextMenu.ResumeLayout(false);
        this.contextMenuStrip1.ResumeLayout(false);
        this.contextMenuStrip2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion
}
