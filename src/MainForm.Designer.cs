namespace AddSong_800G
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.pictureBox1 = new AddSong_800G.SingerPictureBox();
            this.Refresh_btn = new System.Windows.Forms.Button();
            this.BatchAddSong_btn = new System.Windows.Forms.Button();
            this.BatchDisk_btn = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vobEditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ifoEditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutDVDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.Lsongnumber = new System.Windows.Forms.Label();
            this.Lcutstate = new System.Windows.Forms.Label();
            this.Tfive_no = new System.Windows.Forms.TextBox();
            this.Tsongtypecomb = new System.Windows.Forms.ComboBox();
            this.Tlanguage = new System.Windows.Forms.ComboBox();
            this.Tsongname = new System.Windows.Forms.TextBox();
            this.Tcountry = new System.Windows.Forms.ComboBox();
            this.Tsingername = new System.Windows.Forms.ComboBox();
            this.Tsingerchar = new System.Windows.Forms.TextBox();
            this.Tsongnamecount = new System.Windows.Forms.TextBox();
            this.Tintonation = new System.Windows.Forms.ComboBox();
            this.Tdancetype = new System.Windows.Forms.ComboBox();
            this.Tassortment = new System.Windows.Forms.ComboBox();
            this.Teachchar = new System.Windows.Forms.TextBox();
            this.AudioBit = new System.Windows.Forms.ComboBox();
            this.cmbPictureType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolsToolStripMenuItem });
            this.menuStrip1.Name = "menuStrip1";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.vobEditToolStripMenuItem, this.ifoEditToolStripMenuItem, this.cutDVDToolStripMenuItem });
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // vobEditToolStripMenuItem
            // 
            this.vobEditToolStripMenuItem.Text = "VobEdit";
            this.vobEditToolStripMenuItem.Click += new System.EventHandler(this.vobEditToolStripMenuItem_Click);
            // 
            // ifoEditToolStripMenuItem
            // 
            this.ifoEditToolStripMenuItem.Text = "IfoEdit";
            this.ifoEditToolStripMenuItem.Click += new System.EventHandler(this.ifoEditToolStripMenuItem_Click);
            // 
            // cutDVDToolStripMenuItem
            // 
            this.cutDVDToolStripMenuItem.Text = "Cut DVD";
            this.cutDVDToolStripMenuItem.Click += new System.EventHandler(this.cutDVDToolStripMenuItem_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Location = new System.Drawing.Point(12, 30);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(560, 480);
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(585, 33);
            this.label1.Name = "label1";
            this.label1.Text = "Song No";
            // 
            // Tfive_no
            // 
            this.Tfive_no.Location = new System.Drawing.Point(680, 30);
            this.Tfive_no.Name = "Tfive_no";
            this.Tfive_no.Size = new System.Drawing.Size(160, 21);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(585, 63);
            this.label2.Name = "label2";
            this.label2.Text = "Song Type";
            // 
            // Tsongtypecomb
            // 
            this.Tsongtypecomb.Items.AddRange(new object[] {
            "VCD(Right)",
            "VCD(Left)",
            "DVD(MONO,Left Silence Channel)",
            "DVD(MONO,Right Silence Channel)",
            "DVD(0x80Silence,0x81)",
            "DVD(0x80,0x81Silence)",
            "DVD(0xC0Silence,0xC1)",
            "DVD(0xC0,0xC1Silence)",
            "Xvid/DivxMONO(Left Silence Channel)",
            "Xvid/DivxMONO(Right Silence Channel)",
            "Xvid/DivxDual Channel(No Sound In Channel 0)",
            "Xvid/DivxDual Channel(No Sound In Channel 1)",
            "ISO-MPEG4(Left Silence Channel)",
            "ISO-MPEG4(Right Silence Channel)",
            "DVD(0x88Silence,0x89)",
            "DVD(0x88,0x89Silence)",
            "DVD(0xA0Silence,0xA1)",
            "DVD(0xA0,0xA1Silence)",
            "MP3"});
            this.Tsongtypecomb.Location = new System.Drawing.Point(680, 60);
            this.Tsongtypecomb.Name = "Tsongtypecomb";
            this.Tsongtypecomb.Size = new System.Drawing.Size(160, 21);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(585, 93);
            this.label3.Name = "label3";
            this.label3.Text = "Language";
            // 
            // Tlanguage
            // 
            this.Tlanguage.Location = new System.Drawing.Point(680, 90);
            this.Tlanguage.Name = "Tlanguage";
            this.Tlanguage.Size = new System.Drawing.Size(160, 21);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(585, 123);
            this.label4.Name = "label4";
            this.label4.Text = "Song Name";
            // 
            // Tsongname
            // 
            this.Tsongname.Location = new System.Drawing.Point(680, 120);
            this.Tsongname.Name = "Tsongname";
            this.Tsongname.Size = new System.Drawing.Size(160, 21);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(585, 153);
            this.label5.Name = "label5";
            this.label5.Text = "Area";
            // 
            // Tcountry
            // 
            this.Tcountry.Items.AddRange(new object[] {
            "Chinese Male",
            "Chinese Female",
            "HK Male",
            "HK Female",
            "TW Male",
            "TW Female",
            "Foreign Male",
            "Foreign Female",
            "Group"});
            this.Tcountry.Location = new System.Drawing.Point(680, 150);
            this.Tcountry.Name = "Tcountry";
            this.Tcountry.Size = new System.Drawing.Size(160, 21);
            this.Tcountry.SelectedIndexChanged += new System.EventHandler(this.Tcountry_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(585, 183);
            this.label6.Name = "label6";
            this.label6.Text = "Singer";
            // 
            // Tsingername
            // 
            this.Tsingername.Location = new System.Drawing.Point(680, 180);
            this.Tsingername.Name = "Tsingername";
            this.Tsingername.Size = new System.Drawing.Size(160, 21);
            this.Tsingername.SelectedIndexChanged += new System.EventHandler(this.Tsingername_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(585, 213);
            this.label7.Name = "label7";
            this.label7.Text = "Singer Initials";
            // 
            // Tsingerchar
            // 
            this.Tsingerchar.Location = new System.Drawing.Point(680, 210);
            this.Tsingerchar.Name = "Tsingerchar";
            this.Tsingerchar.Size = new System.Drawing.Size(160, 21);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(585, 243);
            this.label8.Name = "label8";
            this.label8.Text = "Name Length";
            // 
            // Tsongnamecount
            // 
            this.Tsongnamecount.Location = new System.Drawing.Point(680, 240);
            this.Tsongnamecount.Name = "Tsongnamecount";
            this.Tsongnamecount.Size = new System.Drawing.Size(160, 21);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(585, 273);
            this.label9.Name = "label9";
            this.label9.Text = "Intonation";
            // 
            // Tintonation
            // 
            this.Tintonation.Location = new System.Drawing.Point(680, 270);
            this.Tintonation.Name = "Tintonation";
            this.Tintonation.Size = new System.Drawing.Size(160, 21);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(585, 303);
            this.label10.Name = "label10";
            this.label10.Text = "Dance";
            // 
            // Tdancetype
            // 
            this.Tdancetype.Location = new System.Drawing.Point(680, 300);
            this.Tdancetype.Name = "Tdancetype";
            this.Tdancetype.Size = new System.Drawing.Size(160, 21);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(585, 333);
            this.label11.Name = "label11";
            this.label11.Text = "Assortment";
            // 
            // Tassortment
            // 
            this.Tassortment.Location = new System.Drawing.Point(680, 330);
            this.Tassortment.Name = "Tassortment";
            this.Tassortment.Size = new System.Drawing.Size(160, 21);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(585, 363);
            this.label12.Name = "label12";
            this.label12.Text = "Name Initials";
            // 
            // Teachchar
            // 
            this.Teachchar.Location = new System.Drawing.Point(680, 360);
            this.Teachchar.Name = "Teachchar";
            this.Teachchar.Size = new System.Drawing.Size(160, 21);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(585, 393);
            this.label13.Name = "label13";
            this.label13.Text = "Audio Rate";
            // 
            // AudioBit
            // 
            this.AudioBit.Location = new System.Drawing.Point(680, 390);
            this.AudioBit.Name = "AudioBit";
            this.AudioBit.Size = new System.Drawing.Size(160, 21);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(585, 423);
            this.label14.Name = "label14";
            this.label14.Text = "Picture Type";
            // 
            // cmbPictureType
            // 
            this.cmbPictureType.Location = new System.Drawing.Point(680, 420);
            this.cmbPictureType.Name = "cmbPictureType";
            this.cmbPictureType.Size = new System.Drawing.Size(160, 21);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(850, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(132, 172);
            // 
            // Refresh_btn
            // 
            this.Refresh_btn.Location = new System.Drawing.Point(12, 520);
            this.Refresh_btn.Name = "Refresh_btn";
            this.Refresh_btn.Size = new System.Drawing.Size(100, 25);
            this.Refresh_btn.Text = "Refresh";
            this.Refresh_btn.Click += new System.EventHandler(this.Refresh_btn_Click);
            // 
            // BatchAddSong_btn
            // 
            this.BatchAddSong_btn.Location = new System.Drawing.Point(124, 520);
            this.BatchAddSong_btn.Name = "BatchAddSong_btn";
            this.BatchAddSong_btn.Size = new System.Drawing.Size(120, 25);
            this.BatchAddSong_btn.Text = "Batch Add Song";
            this.BatchAddSong_btn.Click += new System.EventHandler(this.BatchAddSong_btn_Click);
            // 
            // BatchDisk_btn
            // 
            this.BatchDisk_btn.Location = new System.Drawing.Point(256, 520);
            this.BatchDisk_btn.Name = "BatchDisk_btn";
            this.BatchDisk_btn.Size = new System.Drawing.Size(120, 25);
            this.BatchDisk_btn.Text = "Batch Disk";
            this.BatchDisk_btn.Click += new System.EventHandler(this.BatchDisk_btn_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 560);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(560, 23);
            // 
            // Lsongnumber
            // 
            this.Lsongnumber.AutoSize = true;
            this.Lsongnumber.Location = new System.Drawing.Point(585, 565);
            this.Lsongnumber.Name = "Lsongnumber";
            // 
            // Lcutstate
            // 
            this.Lcutstate.AutoSize = true;
            this.Lcutstate.Location = new System.Drawing.Point(680, 565);
            this.Lcutstate.Name = "Lcutstate";
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(995, 600);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbPictureType);
            this.Controls.Add(this.AudioBit);
            this.Controls.Add(this.Teachchar);
            this.Controls.Add(this.Tassortment);
            this.Controls.Add(this.Tdancetype);
            this.Controls.Add(this.Tintonation);
            this.Controls.Add(this.Tsongnamecount);
            this.Controls.Add(this.Tsingerchar);
            this.Controls.Add(this.Tsingername);
            this.Controls.Add(this.Tcountry);
            this.Controls.Add(this.Tsongname);
            this.Controls.Add(this.Tlanguage);
            this.Controls.Add(this.Tsongtypecomb);
            this.Controls.Add(this.Tfive_no);
            this.Controls.Add(this.Lcutstate);
            this.Controls.Add(this.Lsongnumber);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.BatchDisk_btn);
            this.Controls.Add(this.BatchAddSong_btn);
            this.Controls.Add(this.Refresh_btn);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.dataGridView1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "AddSong 800G";
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private AddSong_800G.SingerPictureBox pictureBox1;
        private System.Windows.Forms.Button Refresh_btn;
        private System.Windows.Forms.Button BatchAddSong_btn;
        private System.Windows.Forms.Button BatchDisk_btn;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vobEditToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ifoEditToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutDVDToolStripMenuItem;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label Lsongnumber;
        private System.Windows.Forms.Label Lcutstate;
        private System.Windows.Forms.TextBox Tfive_no;
        private System.Windows.Forms.ComboBox Tsongtypecomb;
        private System.Windows.Forms.ComboBox Tlanguage;
        private System.Windows.Forms.TextBox Tsongname;
        private System.Windows.Forms.ComboBox Tcountry;
        private System.Windows.Forms.ComboBox Tsingername;
        private System.Windows.Forms.TextBox Tsingerchar;
        private System.Windows.Forms.TextBox Tsongnamecount;
        private System.Windows.Forms.ComboBox Tintonation;
        private System.Windows.Forms.ComboBox Tdancetype;
        private System.Windows.Forms.ComboBox Tassortment;
        private System.Windows.Forms.TextBox Teachchar;
        private System.Windows.Forms.ComboBox AudioBit;
        private System.Windows.Forms.ComboBox cmbPictureType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
    }
}
