/*
 * Main window of a song-library editor backed by an OleDb database. It lists the song table in a
 * grid, turns the one-character codes of a clicked row into readable text in the edit controls,
 * and shows the singer's picture by converting a raw .pcx file under AddSong_Path into an
 * in-memory 24-bit BMP. Picking an area fills the singer list for that area code, and picking a
 * singer derives the singer's initials and reloads the picture. The batch-disk command copies a
 * chosen folder into the library and inserts one song per tab-separated line of its add_song.txt.
 * Other menu items start external editors or hand DVD cutting to CutDVD on a background thread,
 * while MyString, AddSong_Path and _country are shared by all handlers.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AddSong_800G.Common;
using System.IO;
using System.Threading;
using AddSong_800G.AddSong;

namespace AddSong_800G
{
	public partial class MainForm : Form
	{
        /// <summary>
        /// OleDb connection string read from the AppSettings key "MyString"; every query here opens
        /// its own connection with it, and it is handed on to AddSongReady and BatchAddSong.
        /// </summary>
        private string MyString;
        /// <summary>
        /// Library root, made absolute in the constructor. Subpaths are appended to it by plain
        /// string concatenation with no separator added, both for singer pictures and for batch
        /// copies.
        /// </summary>
        private string AddSong_Path;
        /// <summary>
        /// Copy of column 0 of the last clicked row, the same value shown in Tfive_no.
        /// </summary>
        private string myfiveno;
        /// <summary>
        /// Area code as a one-character string from "1" to "9". It is set either from the clicked
        /// row's column 5 or from Tcountry's index plus one, and it is null until one of those
        /// happens. It filters singer lookups by the gb column.
        /// </summary>
        private string _country;
        /// <summary>
        /// Column 12 and, below, column 13 of the last clicked row, kept as raw strings.
        /// </summary>
        private string Myvolume;
        private string Mydianbo;
        /// <summary>
        /// File name stem of the singer picture: columns 0 and 1 of the first matching singer row,
        /// joined together.
        /// </summary>
        private string Pcx_name;
        /// <summary>
        /// Folder chosen as the batch disk, always stored with a trailing backslash so relative
        /// paths can be cut off by length in Batch_add.
        /// </summary>
        private string Batch_song_path;
        private string Batch_add_song_txt;

        /// <summary>
        /// The constructor reads configuration before the form is shown. Path.GetFullPath resolves
        /// a relative AddSong_Path against the current working directory at that moment.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            MyString = ConfigurationManager.AppSettings["MyString"];
            AddSong_Path = Path.GetFullPath(ConfigurationManager.AppSettings["AddSong_Path"]);
        }

        /// <summary>
        /// The grid is filled once on load; after that it is refilled only by the Refresh button
        /// and at the end of a batch add.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            Fresh_DataGrid();
        }

        /// <summary>
        /// Loads every column of every row of the song table into a new DataTable and binds it to
        /// the grid. DataRowSelect reads the cells by position (0 to 15), so it depends on the
        /// column order of this select. Fill opens and closes the connection on its own.
        /// </summary>
        private void Fresh_DataGrid()
        {
            using (OleDbConnection ADOconnection = new OleDbConnection(MyString))
            using (OleDbCommand command = new OleDbCommand("select * from song", ADOconnection))
            using (OleDbDataAdapter adapter = new OleDbDataAdapter(command))
            {
                DataTable table = new DataTable();
                adapter.Fill(table);
                // Assigning a new table replaces the previous binding, so edits shown in the grid
                // that were not written to the database are lost.
                dataGridView1.DataSource = table;
            }
        }

        /// <summary>
        /// Clicks on the column header report RowIndex -1 and are ignored; any cell of a data row
        /// selects the whole row.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DataRowSelect(e.RowIndex);
            }
        }

        /// <summary>
        /// Rebuilds the singer drop-down for the chosen area. SelectedIndex is -1 when the
        /// selection is cleared, which also happens when DataRowSelect sets Tcountry.Text to "", so
        /// the handler returns early in that case.
        /// </summary>
        private void Tcountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Tcountry.SelectedIndex < 0)
            {
                return;
            }
            // Index 0 maps to code "1" and so on, matching the order that DataRowSelect uses for
            // the area codes, so "HK Male" at index 2 gives "3".
            _country = (Tcountry.SelectedIndex + 1).ToString();
            Tsingername.Items.Clear();
            using (OleDbConnection ADOconnection = new OleDbConnection(MyString))
            using (DataTable table = new DataTable())
            using (OleDbCommand command = new OleDbCommand("select singer from singer where gb = ?", ADOconnection))
            using (OleDbDataAdapter adapter = new OleDbDataAdapter(command))
            {
                // OleDb binds "?" placeholders by position, so the parameter name is only a label.
                command.Parameters.AddWithValue("@gb", _country);
                adapter.Fill(table);
                foreach (DataRow singer in table.Rows)
                {
                    Tsingername.Items.Add(singer[0].ToString());
                }
            }
        }

        /// <summary>
        /// Copies the cells of grid row ind into the edit controls, turning each stored code into
        /// its display text, then loads the singer's picture. Any exception, for example from a
        /// cell that Convert.ToChar cannot take, is caught by the empty catch at the end. The
        /// method then stops, and the controls filled so far keep their new values while the rest
        /// keep their old ones.
        /// </summary>
        private void DataRowSelect(int ind)
        {
            try
            {
                Tfive_no.Text = dataGridView1.Rows[ind].Cells[0].Value.ToString();
                myfiveno = dataGridView1.Rows[ind].Cells[0].Value.ToString();
                // The song type is trimmed and an empty value selects the first combo item. Every
                // other code must be exactly one character.
                string song_type = dataGridView1.Rows[ind].Cells[1].Value.ToString().Trim();

                if (string.IsNullOrEmpty(song_type))
                {
                    Tsongtypecomb.SelectedIndex = 0;
                }
                else
                {
                    // Convert.ToChar(string) accepts only a one-character string and throws
                    // otherwise. For example, "5" becomes '5' and shows "DVD(0x80Silence,0x81)".
                    // From 'A' onward each letter is matched in either case, and an unknown code
                    // clears the text.
                    char ch1 = Convert.ToChar(song_type);
                    switch (ch1)
                    {
                        case '1':
                            Tsongtypecomb.Text = "VCD(Right)";
                            break;
                        case '2':
                            Tsongtypecomb.Text = "VCD(Left)";
                            break;
                        case '3':
                            Tsongtypecomb.Text = "DVD(MONO,Left Silence Channel)";
                            break;
                        case '4':
                            Tsongtypecomb.Text = "DVD(MONO,Right Silence Channel)";
                            break;
                        case '5':
                            Tsongtypecomb.Text = "DVD(0x80Silence,0x81)";
                            break;
                        case '6':
                            Tsongtypecomb.Text = "DVD(0x80,0x81Silence)";
                            break;
                        case '7':
                            Tsongtypecomb.Text = "DVD(0xC0Silence,0xC1)";
                            break;
                        case '8':
                            Tsongtypecomb.Text = "DVD(0xC0,0xC1Silence)";
                            break;
                        case '9':
                            Tsongtypecomb.Text = "Xvid/DivxMONO(Left Silence Channel)";
                            break;
                        case 'A':
                            Tsongtypecomb.Text = "Xvid/DivxMONO(Right Silence Channel)";
                            break;
                        case 'a':
                            Tsongtypecomb.Text = "Xvid/DivxMONO(Right Silence Channel)";
                            break;
                        case 'B':
                            Tsongtypecomb.Text = "Xvid/DivxDual Channel(No Sound In Channel 0)";
                            break;
                        case 'b':
                            Tsongtypecomb.Text = "Xvid/DivxDual Channel(No Sound In Channel 0)";
                            break;
                        case 'C':
                            Tsongtypecomb.Text = "Xvid/DivxDual Channel(No Sound In Channel 1)";
                            break;
                        case 'c':
                            Tsongtypecomb.Text = "Xvid/DivxDual Channel(No Sound In Channel 1)";
                            break;
                        case 'D':
                            Tsongtypecomb.Text = "ISO-MPEG4(Left Silence Channel)";
                            break;
                        case 'd':
                            Tsongtypecomb.Text = "ISO-MPEG4(Left Silence Channel)";
                            break;
                        case 'E':
                            Tsongtypecomb.Text = "ISO-MPEG4(Right Silence Channel)";
                            break;
                        case 'e':
                            Tsongtypecomb.Text = "ISO-MPEG4(Right Silence Channel)";
                            break;
                        case 'F':
                            Tsongtypecomb.Text = "DVD(0x88Silence,0x89)";
                            break;
                        case 'f':
                            Tsongtypecomb.Text = "DVD(0x88Silence,0x89)";
                            break;
                        case 'G':
                            Tsongtypecomb.Text = "DVD(0x88,0x89Silence)";
                            break;
                        case 'g':
                            Tsongtypecomb.Text = "DVD(0x88,0x89Silence)";
                            break;
                        case 'H':
                            Tsongtypecomb.Text = "DVD(0xA0Silence,0xA1)";
                            break;
                        case 'h':
                            Tsongtypecomb.Text = "DVD(0xA0Silence,0xA1)";
                            break;
                        case 'I':
                            Tsongtypecomb.Text = "DVD(0xA0,0xA1Silence)";
                            break;
                        case 'i':
                            Tsongtypecomb.Text = "DVD(0xA0,0xA1Silence)";
                            break;
                        case 'J':
                            Tsongtypecomb.Text = "MP3";
                            break;
                        case 'j':
                            Tsongtypecomb.Text = "MP3";
                            break;
                        default:
                            Tsongtypecomb.Text = "";
                            break;
                    }
                }
                // The language code is not trimmed or checked for empty, so a blank or padded cell
                // throws here. Letters 'A' and 'B' match in either case, while 'C' to 'F' match
                // only in upper case.
                char ch2 = Convert.ToChar(dataGridView1.Rows[ind].Cells[2].Value.ToString());
                switch (ch2)
                {
                    case '1':
                        Tlanguage.Text = "Chinese";
                        break;
                    case '2':
                        Tlanguage.Text = "Cantonese";
                        break;
                    case '3':
                        Tlanguage.Text = "Taiwanese";
                        break;
                    case '4':
                        Tlanguage.Text = "English";
                        break;
                    case '5':
                        Tlanguage.Text = "Japanese";
                        break;
                    case '6':
                        Tlanguage.Text = "Korean";
                        break;
                    case '7':
                        Tlanguage.Text = "Thai";
                        break;
                    case '8':
                        Tlanguage.Text = "Cambodian";
                        break;
                    case '9':
                        Tlanguage.Text = "Indian";
                        break;
                    case 'A':
                        Tlanguage.Text = "Malaysian";
                        break;
                    case 'a':
                        Tlanguage.Text = "Malaysian";
                        break;
                    case 'B':
                        Tlanguage.Text = "Indonesian";
                        break;
                    case 'b':
                        Tlanguage.Text = "Indonesian";
                        break;
                    case 'C':
                        Tlanguage.Text = "Filipino";
                        break;
                    case 'D':
                        Tlanguage.Text = "Spain";
                        break;
                    case 'E':
                        Tlanguage.Text = "Vietnamese";
                        break;
                    case 'F':
                        Tlanguage.Text = "Russian";
                        break;
                    default:
                        Tlanguage.Text = "";
                        break;
                }
                Tsongname.Text = dataGridView1.Rows[ind].Cells[3].Value.ToString();
                // The area code is trimmed and mapped to a blank character when empty, so an empty
                // area falls to the default case and clears Tcountry instead of throwing.
                _country = dataGridView1.Rows[ind].Cells[5].Value.ToString().Trim();
                // Changing Tcountry.Text can raise Tcountry_SelectedIndexChanged, which reloads
                // the singer list and resets _country from the new index.
                char ch5 = string.IsNullOrEmpty(_country) ? ' ' : Convert.ToChar(_country);
                switch (ch5)
                {
                    case '1':
                        Tcountry.Text = "Chinese Male";
                        break;
                    case '2':
                        Tcountry.Text = "Chinese Female";
                        break;
                    case '3':
                        Tcountry.Text = "HK Male";
                        break;
                    case '4':
                        Tcountry.Text = "HK Female";
                        break;
                    case '5':
                        Tcountry.Text = "TW Male";
                        break;
                    case '6':
                        Tcountry.Text = "TW Female";
                        break;
                    case '7':
                        Tcountry.Text = "Foreign Male";
                        break;
                    case '8':
                        Tcountry.Text = "Foreign Female";
                        break;
                    case '9':
                        Tcountry.Text = "Group";
                        break;
                    default:
                        Tcountry.Text = "";
                        break;
                }
                // The singer name is shown only when the row has an area code. The singer initials
                // are then shown only when the name is not blank, so an empty area clears both.
                if (string.IsNullOrEmpty(_country))
                {
                    Tsingername.Text = "";
                }
                else
                {
                    Tsingername.Text = dataGridView1.Rows[ind].Cells[4].Value.ToString();
                }
                if (Tsingername.Text == "")
                {
                    Tsingerchar.Text = "";
                }
                else
                {

                    Tsingerchar.Text = dataGridView1.Rows[ind].Cells[6].Value.ToString();
                }

                // Column 7 is copied as text. Columns 8, 9, 10 and 14 below are again required to
                // be exactly one character.
                Tsongnamecount.Text = dataGridView1.Rows[ind].Cells[7].Value.ToString();
                // Vocal type code: M, F, O and G map to Male, Female, Mix and Group in either
                // case.
                char ch3 = Convert.ToChar(dataGridView1.Rows[ind].Cells[8].Value.ToString());
                switch (ch3)
                {
                    case 'M':
                        Tintonation.Text = "Male";
                        break;
                    case 'm':
                        Tintonation.Text = "Male";
                        break;
                    case 'F':
                        Tintonation.Text = "Female";
                        break;
                    case 'f':
                        Tintonation.Text = "Female";
                        break;
                    case 'O':
                        Tintonation.Text = "Mix";
                        break;
                    case 'o':
                        Tintonation.Text = "Mix";
                        break;
                    case 'G':
                        Tintonation.Text = "Group";
                        break;
                    case 'g':
                        Tintonation.Text = "Group";
                        break;
                    default:
                        Tintonation.Text = "";
                        break;
                }
                // Dance type codes '1' to '8'; anything else clears the box.
                char ch4 = Convert.ToChar(dataGridView1.Rows[ind].Cells[9].Value.ToString());
                switch (ch4)
                {
                    case '1':
                        Tdancetype.Text = "Remix Disco";
                        break;
                    case '2':
                        Tdancetype.Text = "Disco";
                        break;
                    case '3':
                        Tdancetype.Text = "Chacha";
                        break;
                    case '4':
                        Tdancetype.Text = "Blues";
                        break;
                    case '5':
                        Tdancetype.Text = "Tango";
                        break;
                    case '6':
                        Tdancetype.Text = "Waltz";
                        break;
                    case '7':
                        Tdancetype.Text = "Jitterbug";
                        break;
                    case '8':
                        Tdancetype.Text = "Easy Rock";
                        break;
                    default:
                        Tdancetype.Text = "";
                        break;
                }
                // Category codes '1' to '9'; anything else clears the box.
                char ch6 = Convert.ToChar(dataGridView1.Rows[ind].Cells[10].Value.ToString());
                switch (ch6)
                {
                    case '1':
                        Tassortment.Text = "Chorus";
                        break;
                    case '2':
                        Tassortment.Text = "Birthday";
                        break;
                    case '3':
                        Tassortment.Text = "Movie";
                        break;
                    case '4':
                        Tassortment.Text = "Opusculum";
                        break;
                    case '5':
                        Tassortment.Text = "Revolution";
                        break;
                    case '6':
                        Tassortment.Text = "Oldies";
                        break;
                    case '7':
                        Tassortment.Text = "Festival";
                        break;
                    case '8':
                        Tassortment.Text = "Opera";
                        break;
                    case '9':
                        Tassortment.Text = "Nursery Rhymes";
                        break;
                    default:
                        Tassortment.Text = "";
                        break;
                }
                // Column 11 goes straight to a text box, while columns 12 and 13 are kept only in
                // fields.
                Teachchar.Text = dataGridView1.Rows[ind].Cells[11].Value.ToString();
                Myvolume = dataGridView1.Rows[ind].Cells[12].Value.ToString();
                Mydianbo = dataGridView1.Rows[ind].Cells[13].Value.ToString();
                // Sample-rate code: '0' gives 22050 and '4' gives 192000. This switch has no
                // default, so an unmatched code leaves the previous text in AudioBit.
                char ch7 = Convert.ToChar(dataGridView1.Rows[ind].Cells[14].Value.ToString());
                switch (ch7)
                {
                    case '0':
                        AudioBit.Text = "22050";
                        break;
                    case '1':
                        AudioBit.Text = "44100";
                        break;
                    case '2':
                        AudioBit.Text = "48000";
                        break;
                    case '3':
                        AudioBit.Text = "96000";
                        break;
                    case '4':
                        AudioBit.Text = "192000";
                        break;
                }
                // The picture type is the one optional code apart from song type and area: an
                // empty cell clears the box instead of throwing.
                if (string.IsNullOrEmpty(dataGridView1.Rows[ind].Cells[15].Value.ToString()))
                {
                    cmbPictureType.Text = "";
                }
                else
                {
                    char ch8 = Convert.ToChar(dataGridView1.Rows[ind].Cells[15].Value.ToString());
                    switch (ch8)
                    {
                        case '1': cmbPictureType.Text = "MTV"; break;
                        case '2': cmbPictureType.Text = "Concert"; break;
                        case '3': cmbPictureType.Text = "Animation"; break;
                        case '4': cmbPictureType.Text = "Scenery"; break;
                        case '5': cmbPictureType.Text = "Characters"; break;
                        case '6': cmbPictureType.Text = "Plot"; break;
                        case '7': cmbPictureType.Text = "Other"; break;
                        default:
                            cmbPictureType.Text = "";
                            break;

                    }

                }
                // Only judgmentstring is used from this helper, to turn the displayed singer name
                // into the value stored in the singer table.
                AddSongReady song_ready = new AddSongReady();
                song_ready.MyString = MyString;
                string sword;
                // With no area code the lookup matches the singer name alone; otherwise it also
                // requires gb to equal the area. The parameters are added below in the same order
                // as the placeholders.
                if (_country == "")
                {
                    sword = "select * from singer where singer = ?";
                }
                else
                {
                    sword = "select * from singer where singer = ? and gb = ?";
                }

                // Used only for its bmp24bithead bytes, which become the header of the picture
                // built below.
                SingerEdit framebmp = new SingerEdit();
                using (OleDbConnection ADOconnection = new OleDbConnection(MyString))
                using (DataTable table = new DataTable())
                using (OleDbCommand command = new OleDbCommand(sword, ADOconnection))
                using (OleDbDataAdapter adapter = new OleDbDataAdapter(command))
                {
                    command.Parameters.AddWithValue("@singer", song_ready.judgmentstring(Tsingername.Text, 10));
                    if (_country != "")
                    {
                        command.Parameters.AddWithValue("@gb", _country);
                    }
                    ADOconnection.Open();
                    adapter.Fill(table);
                    // No matching singer row shows the nofound.gif that sits in the files folder
                    // under the startup path, and skips the picture conversion.
                    if (table.Rows.Count == 0)
                    {
                        string nofound_gif = System.Windows.Forms.Application.StartupPath + @"\files\nofound.gif";
                        pictureBox1.Image = Image.FromFile(nofound_gif);
                        return;
                    }
                    // The columns are joined without trimming here, unlike in
                    // Tsingername_SelectedIndexChanged, so padded column values produce a
                    // different file name.
                    Pcx_name = table.Rows[0][0].ToString();
                    Pcx_name += table.Rows[0][1].ToString();
                }
                // The picture is looked up at AddSong_Path + StaticPath.vod + "s100\singer\" +
                // Pcx_name + ".pcx". A missing file also falls back to nofound.gif.
                if (System.IO.File.Exists(AddSong_Path + StaticPath.vod + @"s100\singer\" + Pcx_name + ".pcx") == false)
                {
                    string nofound_gif = System.Windows.Forms.Application.StartupPath +@"\files\nofound.gif";
                    pictureBox1.Image = Image.FromFile(nofound_gif);
                    return;
                }

                // The .pcx content is treated as raw pixels with 4 bytes each, starting at offset
                // 0 with no header parsed. Only the first 3 bytes of each pixel are kept, so a 132
                // x 172 picture of 90816 bytes becomes 68112 bytes of pixel data plus the 54-byte
                // header.
                byte[] pcx_data, bmp_data, pixel_data;
                pcx_data = File.ReadAllBytes(AddSong_Path + StaticPath.vod + @"s100\singer\" + Pcx_name + ".pcx");
                bmp_data = new byte[54 + pcx_data.Length / 4 * 3];
                pixel_data = new byte[pcx_data.Length / 4 * 3];
                // The image is 132 pixels wide and 172 rows high. Output rows are filled from 171
                // down to 0 while source rows are read from 0 upward, which turns the top-down
                // source into the bottom-up row order of a BMP. Each row is 396 bytes, a multiple
                // of 4, so no row padding is needed.
                int row = 171;
                int sourceRow = 0;
                // As an example, source row 0, pixel 1 reads bytes 4 to 6 and writes output bytes
                // 67716 + 3 to 67716 + 5, since 171 * 396 = 67716. A file shorter than 172 rows
                // makes the index go out of range, and the catch then leaves the previous picture.
                while (row >= 0)
                {
                    for (int v = 0; v < 132; v++)
                    {
                        pixel_data[row * 132 * 3 + v * 3] = pcx_data[sourceRow * 132 * 4 + v * 4];
                        pixel_data[row * 132 * 3 + v * 3 + 1] = pcx_data[sourceRow * 132 * 4 + v * 4 + 1];
                        pixel_data[row * 132 * 3 + v * 3 + 2] = pcx_data[sourceRow * 132 * 4 + v * 4 + 2];
                    }
                    row--;
                    sourceRow++;
                }

                // The first 54 bytes, the usual size of a 24-bit BMP file header plus info header,
                // come from SingerEdit.bmp24bithead. The image size they declare must match the
                // 132 x 172 layout above.
                for (int c = 0; c < 54; c++)
                {
                    bmp_data[c] = framebmp.bmp24bithead[c];
                }

                // The pixel bytes follow the header unchanged.
                for (int i = 54; i < bmp_data.Length; i++)
                {

                    bmp_data[i] = pixel_data[i - 54];
                }

                // Image.FromStream needs its stream to stay readable for the life of the image, so
                // the MemoryStream is not disposed here.
                MemoryStream stream;
                stream = new MemoryStream(bmp_data);
                pictureBox1.Image = Image.FromStream(stream);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Reloads the whole song table from the database.
        /// </summary>
        private void Refresh_btn_Click(object sender, EventArgs e)
        {
            Fresh_DataGrid();
        }

        /// <summary>
        /// Starts VobEdit.exe from the files folder of the parent of the startup directory, one
        /// level above where nofound.gif is looked for.
        /// </summary>
        private void vobEditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process proc = new Process();
            String strPath = System.Windows.Forms.Application.StartupPath;
            strPath = Path.GetDirectoryName(strPath) + @"\";
            proc.StartInfo.FileName = strPath + @"files\VobEdit.exe";
            proc.Start();
            // Close only releases this Process object's handle; the started editor keeps running.
            proc.Close();
            proc.Dispose();
        }
        /// <summary>
        /// Same launch pattern as above, for ifoedit.exe in the same folder.
        /// </summary>
        private void ifoEditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process proc = new Process();
            String strPath = System.Windows.Forms.Application.StartupPath;
            strPath = Path.GetDirectoryName(strPath) + @"\";
            proc.StartInfo.FileName = strPath + @"files\ifoedit.exe";
            proc.Start();
            proc.Close();
            proc.Dispose();
        }

        /// <summary>
        /// Opens the batch add form without waiting for it, after giving it the same connection
        /// string and library root.
        /// </summary>
        private void BatchAddSong_btn_Click(object sender, EventArgs e)
        {
            BatchAddSong batch = new BatchAddSong();
            batch.MyString = MyString;
            batch.AddSong_Path = AddSong_Path;
            batch.Show();
        }
        /// <summary>
        /// Runs when a singer is picked. It fills the initials box from the name, then loads that
        /// singer's picture for the current area the same way DataRowSelect does. Exceptions are
        /// swallowed by the final catch.
        /// </summary>
        private void Tsingername_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // An area must be chosen first, since the picture lookup below always filters by
                // area.
                if (string.IsNullOrEmpty(Tcountry.Text.Trim()))
                {
                    MessageBox.Show("Please select Area,then select Singer！",
                        "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                AddSongReady song_ready = new AddSongReady();
                song_ready.MyString = MyString;
                if (Tsingername.Text.Trim() != "")
                {
                    // A name with a space after its first character is split on spaces, and the
                    // first letter of each part is taken, so "Jay Chou" gives "JC".
                    if (Tsingername.Text.Trim().IndexOf(" ") > 0)
                    {
                        string[] mystr = Tsingername.Text.Trim().Split(' ');
                        string mychar = "";
                        for (int i = 0; i < mystr.Length; i++)
                        {
                            mychar += mystr[i].Substring(0, 1);
                        }
                        Tsingerchar.Text = mychar;
                    }
                    else if (Convert.ToChar(Tsingername.Text.Trim().Substring(0, 1)) >= 97 && Convert.ToChar(Tsingername.Text.Trim().Substring(0, 1)) <= 122 || Convert.ToChar(Tsingername.Text.Trim().Substring(0, 1)) >= 65 && Convert.ToChar(Tsingername.Text.Trim().Substring(0, 1)) <= 90)
                    {
                        // A name starting with an ASCII letter (65 to 90 or 97 to 122) and without
                        // inner spaces gives only that letter. Any other first character is passed
                        // whole to AddSongReady.IndexCode.
                        Tsingerchar.Text = Tsingername.Text.Trim().Substring(0, 1);
                    }
                    else
                    {
                        Tsingerchar.Text = song_ready.IndexCode(Tsingername.Text.Trim());
                    }
                    // Initials are capped at five characters, so "A B C D E F" becomes "ABCDE".
                    if (Tsingerchar.Text.Length > 5)
                    {
                        Tsingerchar.Text = Tsingerchar.Text.Substring(0, 5);
                    }
                }
                else
                {
                    Tsingerchar.Text = "";
                }
                if (string.IsNullOrEmpty(Tsingername.Text.Trim()))
                {
                    Tsingerchar.Text = "";
                }
                // Unlike DataRowSelect, this lookup always includes the area condition.
                string sword = "select * from singer where singer = ? and gb = ?";

                SingerEdit framebmp = new SingerEdit();
                using (OleDbConnection ADOconnection = new OleDbConnection(MyString))
                using (DataTable table = new DataTable())
                using (OleDbCommand command = new OleDbCommand(sword, ADOconnection))
                using (OleDbDataAdapter adapter = new OleDbDataAdapter(command))
                {
                    command.Parameters.AddWithValue("@singer", song_ready.judgmentstring(Tsingername.Text, 10));
                    // _country is still null if neither a row nor an area has been chosen through
                    // the index yet; "" is bound in that case.
                    command.Parameters.AddWithValue("@gb", _country ?? "");
                    ADOconnection.Open();
                    adapter.Fill(table);

                    ADOconnection.Close();
                    if (table.Rows.Count == 0)
                    {
                        string nofound_gif = System.Windows.Forms.Application.StartupPath + @"\files\nofound.gif";
                        pictureBox1.Image = Image.FromFile(nofound_gif);
                        return;
                    }
                    // Both columns are trimmed before joining, so trailing padding in the singer
                    // table does not change the file name.
                    Pcx_name = table.Rows[0][0].ToString().Trim();
                    Pcx_name += table.Rows[0][1].ToString().Trim();
                }
                // From here on the steps match DataRowSelect: fallback to nofound.gif, then the
                // 132 x 172 four-byte-to-three-byte row flip into a 24-bit BMP.
                if (File.Exists(AddSong_Path + StaticPath.vod + @"s100\singer\" + Pcx_name + ".pcx") == false)
                {

                    string nofound_gif = System.Windows.Forms.Application.StartupPath + @"\files\nofound.gif";
                    pictureBox1.Image = Image.FromFile(nofound_gif);
                    return;
                }

                byte[] pcx_data, bmp_data, pixel_data;
                pcx_data = File.ReadAllBytes(AddSong_Path + StaticPath.vod + @"s100\singer\" + Pcx_name + ".pcx");
                bmp_data = new byte[54 + pcx_data.Length / 4 * 3];
                pixel_data = new byte[pcx_data.Length / 4 * 3];
                int n = 171;
                int m = 0;
                while (n >= 0)
                {
                    for (int v = 0; v < 132; v++)
                    {
                        pixel_data[n * 132 * 3 + v * 3] = pcx_data[m * 132 * 4 + v * 4];
                        pixel_data[n * 132 * 3 + v * 3 + 1] = pcx_data[m * 132 * 4 + v * 4 + 1];
                        pixel_data[n * 132 * 3 + v * 3 + 2] = pcx_data[m * 132 * 4 + v * 4 + 2];
                    }
                    n--;
                    m++;
                }

                for (int c = 0; c < 54; c++)
                {
                    bmp_data[c] = framebmp.bmp24bithead[c];
                }

                for (int i = 54; i < bmp_data.Length; i++)
                {

                    bmp_data[i] = pixel_data[i - 54];
                }

                MemoryStream stream;
                stream = new MemoryStream(bmp_data);
                pictureBox1.Image = Image.FromStream(stream);
                return;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Asks for a batch folder and accepts it only if add_song.txt sits directly in it;
        /// cancelling the dialog does nothing.
        /// </summary>
        private void BatchDisk_btn_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog file_path = new FolderBrowserDialog();
            file_path.Description = "Please Choose The Batch Disk's Path,And Also You Can Choose The Path That Use For Batch Disk On You PC.";
            if (file_path.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            // SelectedPath has no trailing separator, so one is added. Batch_add relies on this
            // when it cuts the prefix off each file path.
            Batch_song_path = file_path.SelectedPath + @"\";
            Batch_add_song_txt = Batch_song_path + @"add_song.txt";
            if (!File.Exists(Batch_add_song_txt))
            {
                MessageBox.Show("The Batch Disk Error,None add_song.txt!",
                    "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Batch_add();
        }

        /// <summary>
        /// Copies the batch folder into the library and then inserts its songs. The steps run on
        /// the UI thread in this order: a space check, a file copy, database inserts and a grid
        /// refresh. An exception in any step stops the rest.
        /// </summary>
        private void Batch_add()
        {
            Mediainformation batch_info = new Mediainformation();
            // Free space is measured on the drive holding AddSong_Path and compared with
            // Mediainformation.DirSize of the whole batch folder, add_song.txt included.
            DriveInfo drive = new DriveInfo(Path.GetPathRoot(AddSong_Path));
            if (batch_info.DirSize(new DirectoryInfo(Batch_song_path)) > drive.AvailableFreeSpace)
            {
                MessageBox.Show("The Disk Has Not Enough Space For The Batch Disk!",
                    "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Walks every file in all subfolders. Any file named exactly add_song.txt is skipped
            // at any depth (case-sensitive), the one at the root included.
            foreach (string batch_file in Directory.GetFiles(Batch_song_path, "*", SearchOption.AllDirectories))
            {
                if (Path.GetFileName(batch_file) == "add_song.txt")
                {
                    continue;
                }
                // The path relative to the batch folder is appended to AddSong_Path. For example,
                // with a batch folder of D:\batch\, the file D:\batch\x\y.dat goes to AddSong_Path
                // + "x\y.dat". Missing folders are created first.
                string target = AddSong_Path + batch_file.Substring(Batch_song_path.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                // Bitmaps are not copied; Mediainformation.PictureDecode writes them to the same
                // relative path with a .pcx extension. Every other file overwrites any existing
                // file of that name.
                if (Path.GetExtension(target).ToLower() == ".bmp")
                {
                    batch_info.PictureDecode(batch_file, Path.ChangeExtension(target, ".pcx"));
                }
                else
                {
                    File.Copy(batch_file, target, true);
                }
            }
            // Each non-blank line of add_song.txt is split on tabs and the field array is passed
            // to AddSongReady.InsertSong, which works with the same connection string.
            AddSongReady batch_song = new AddSongReady();
            batch_song.MyString = MyString;
            int song_count = 0;
            foreach (string line in File.ReadAllLines(Batch_add_song_txt))
            {
                if (line.Trim() != "")
                {
                    // The count goes up for each non-blank line once InsertSong returns; an
                    // exception from it ends the loop before the count or the grid refresh happen.
                    batch_song.InsertSong(line.Split('\t'));
                    song_count++;
                }
            }
            // Reloads the grid so the inserted songs appear before the count is reported.
            Fresh_DataGrid();
            MessageBox.Show(song_count + " songs were added.",
                "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Asks for a DVD VIDEO_TS folder and an output folder; cancelling either dialog does
        /// nothing.
        /// </summary>
        private void cutDVDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dvd_path = new FolderBrowserDialog();
            dvd_path.Description = "Please Choose The DVD's VIDEO_TS Path.";
            if (dvd_path.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            FolderBrowserDialog out_path = new FolderBrowserDialog();
            out_path.Description = "Please Choose The Path For The Songs Cut From The DVD.";
            if (out_path.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            // CutDVD receives this form's progress bar and two labels so it can report progress,
            // plus both chosen paths.
            CutDVD cut = new CutDVD();
            cut.myprogressbar = progressBar1;
            cut.mylabel = Lsongnumber;
            cut.mystatelabel = Lcutstate;
            cut.mypath = dvd_path.SelectedPath;
            cut.MyOutDVDPath = out_path.SelectedPath;
            // opendvdpath runs on the UI thread before the worker starts, so the form waits for
            // it.
            cut.opendvdpath();
            // cutdvd then runs on a new thread and the handler returns at once. The thread is not
            // tracked here, so the button can start another cut while one is running.
            new Thread(cut.cutdvd).Start();
        }
    }
}
