namespace AddSong_800G.AddSong
{
    partial class BatchAddSong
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
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnExt = new System.Windows.Forms.ColumnHeader();
            this.columnDuration = new System.Windows.Forms.ColumnHeader();
            this.columnAudio = new System.Windows.Forms.ColumnHeader();
            this.columnEncode = new System.Windows.Forms.ColumnHeader();
            this.Open_btn = new System.Windows.Forms.Button();
            this.Add_btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName, this.columnExt, this.columnDuration, this.columnAudio, this.columnEncode});
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(12, 12);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(560, 300);
            this.listView1.View = System.Windows.Forms.View.Details;
            this.columnName.Text = "Name";
            this.columnName.Width = 180;
            this.columnExt.Text = "Ext";
            this.columnDuration.Text = "Duration";
            this.columnDuration.Width = 140;
            this.columnAudio.Text = "Audio Rate";
            this.columnAudio.Width = 80;
            this.columnEncode.Text = "Encoded";
            // 
            // Open_btn
            // 
            this.Open_btn.Location = new System.Drawing.Point(12, 325);
            this.Open_btn.Name = "Open_btn";
            this.Open_btn.Size = new System.Drawing.Size(120, 25);
            this.Open_btn.Text = "Open Folder";
            this.Open_btn.Click += new System.EventHandler(this.Open_btn_Click);
            // 
            // Add_btn
            // 
            this.Add_btn.Location = new System.Drawing.Point(144, 325);
            this.Add_btn.Name = "Add_btn";
            this.Add_btn.Size = new System.Drawing.Size(120, 25);
            this.Add_btn.Text = "Add";
            this.Add_btn.Click += new System.EventHandler(this.Add_btn_Click);
            // 
            // BatchAddSong
            // 
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.Add(this.Add_btn);
            this.Controls.Add(this.Open_btn);
            this.Controls.Add(this.listView1);
            this.Name = "BatchAddSong";
            this.Text = "Batch Add Song";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnExt;
        private System.Windows.Forms.ColumnHeader columnDuration;
        private System.Windows.Forms.ColumnHeader columnAudio;
        private System.Windows.Forms.ColumnHeader columnEncode;
        private System.Windows.Forms.Button Open_btn;
        private System.Windows.Forms.Button Add_btn;
    }
}
