/*
 * Lets the user pick a folder, lists every file directly inside it with the media details
 * Mediainformation reads, and on Add stores one song row per listed file and copies that file into
 * the vod folder under AddSong_Path. Song numbers continue from the table's highest five_no. Each
 * row's initials come from AddSongReady.IndexCode, and its audio code is the sample rate's
 * position in a fixed list. MyString and AddSong_Path are read only when Add is clicked, so both
 * must be set before then.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using AddSong_800G.Common;

namespace AddSong_800G.AddSong
{
    public partial class BatchAddSong : Form
    {
        public string MyString;
        public string AddSong_Path;

        public BatchAddSong()
        {
            InitializeComponent();
        }

        private void Open_btn_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog file_path = new FolderBrowserDialog();
            file_path.Description = "Please Choose The Path Of The Songs To Add.";
            if (file_path.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            List_songs(file_path.SelectedPath);
        }

        private void List_songs(string song_path)
        {
            listView1.Items.Clear();
            Mediainformation media = new Mediainformation();
            // Subfolders are not searched and no extension is filtered, so every file gets a row.
            foreach (string song_file in Directory.GetFiles(song_path))
            {
                string media_file = song_path + @"\" + Path.GetFileName(song_file);
                media.cVideoInfo(media_file);
                ListViewItem item = new ListViewItem(new string[] { media.Name, media.Ext, media.Duration, media.Audiobitrate,
                    media.EncodeIf(media_file) ? "Yes" : "No" });
                // The full path kept in Tag is the source that Add copies.
                item.Tag = media_file;
                listView1.Items.Add(item);
            }
        }

        private void Add_btn_Click(object sender, EventArgs e)
        {
            AddSongReady song_ready = new AddSongReady();
            song_ready.MyString = MyString;
            int five_no = 1;
            using (OleDbConnection ADOconnection = new OleDbConnection(MyString))
            using (DataTable table = new DataTable())
            using (OleDbCommand command = new OleDbCommand("select max(five_no) from song", ADOconnection))
            using (OleDbDataAdapter adapter = new OleDbDataAdapter(command))
            {
                adapter.Fill(table);
                // On an empty table max() gives DBNull, so numbering starts at 1.
                if (table.Rows[0][0] != DBNull.Value)
                {
                    five_no = Convert.ToInt32(table.Rows[0][0]) + 1;
                }
            }
            string[] audio_rates = { "22050", "44100", "48000", "96000", "192000" };
            foreach (ListViewItem item in listView1.Items)
            {
                string songname = item.SubItems[0].Text;
                // Five digits with leading zeros, so 42 becomes "00042"; the same text names the
                // copied file.
                string song_no = five_no.ToString("00000");
                // The sample rate text's index in the list is the stored code, so "44100" gives 1;
                // a rate not in the list gives -1 and a blank column.
                int audio_code = Array.IndexOf(audio_rates, item.SubItems[3].Text);
                // The 16 values fill the insert's 16 placeholders in order; the eighth is the
                // name's length in characters.
                song_ready.InsertSong(new string[] { song_no, " ", " ", songname, " ", " ", " ", songname.Length.ToString(), " ", " ", " ",
                    song_ready.IndexCode(songname), " ", "0", audio_code < 0 ? " " : audio_code.ToString(), " " });
                // AddSong_Path is joined by plain concatenation, so it needs a trailing backslash.
                // A file already at the target is overwritten.
                File.Copy((string)item.Tag, AddSong_Path + StaticPath.vod + song_no + "." + item.SubItems[1].Text, true);
                five_no++;
            }
            MessageBox.Show(listView1.Items.Count + " songs were added.",
                "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
