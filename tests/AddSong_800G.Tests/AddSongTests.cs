/*
 * checks the song helpers directly, then drives the forms end to end. The batch tests make media
 * with ffmpeg under Root, open the forms, call their private methods, then read back the song
 * table with Sql and the files copied into the disk folder. Message returns the text of the box
 * that a click or call shows, so each add step is checked by its count line. The song numbers
 * expected here start after 00002, the rows the queries skip.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using AddSong_800G.AddSong;
using Xunit;

namespace AddSong_800G.Tests
{
    public class AddSongTests : DiskTest
    {
        [Fact]
        public void JudgmentstringCutsToBytesWithoutHalvingADoubleByteCharacter()
        {
            AddSongReady ready = new AddSongReady();
            // 刘 and 德 make 4 bytes and 华 would make 6, so the cut falls before it; with 8 the
            // count first passes at C, which would make 9.
            Assert.Equal("刘德", ready.judgmentstring("刘德华ABC", 5));
            Assert.Equal("刘德华AB", ready.judgmentstring("刘德华ABC", 8));
            // all single byte: the eleventh character would make 11, so ten are kept; a string
            // within the limit comes back whole.
            Assert.Equal("Beyond Ban", ready.judgmentstring("Beyond Band", 10));
            Assert.Equal("Love", ready.judgmentstring("Love", 10));
        }

        [Fact]
        public void IndexCodeGivesPinyinInitialsByTheLevelOneAreas()
        {
            AddSongReady ready = new AddSongReady();
            Assert.Equal("LDH", ready.IndexCode("刘德华"));
            // digits and Latin letters are one byte in GB2312 and pass through unchanged, case
            // kept.
            Assert.Equal("A1bZ", ready.IndexCode("啊1b座"));
            // the first character of the B and of the Z area, so each area's lower bound counts as
            // inside.
            Assert.Equal("BZ", ready.IndexCode("芭匝"));
            // a character outside every area keeps itself.
            Assert.Equal("亍", ready.IndexCode("亍"));
        }

        [Fact]
        public void BatchAddSongListsAFoldersMediaAndAddsThemAsSongs()
        {
            string folder = Path.Combine(Root, "media");
            Directory.CreateDirectory(folder);
            // a one second MPEG-1 clip with 44100 Hz sound and a one second MP3 at 48000 Hz; the
            // Audio Rate column reads these rates back.
            Ffmpeg("-f lavfi -i testsrc=size=352x288:rate=25 -f lavfi -i sine=sample_rate=44100 -t 1 -c:v mpeg1video -c:a mp2 \"" + folder + "/Ni Hao.mpg\"");
            Ffmpeg("-f lavfi -i sine=sample_rate=48000 -t 1 -c:a libmp3lame \"" + folder + "/刘德华.mp3\"");
            // four bytes are appended to the MP3; the listing must then show it as encoded and the
            // clip as not.
            using (FileStream encoded = File.Open(folder + "/刘德华.mp3", FileMode.Append))
            {
                encoded.Write(new byte[] { 77, 0, 0, 0 }, 0, 4);
            }
            BatchAddSong batch = OpenBatchAddSong();

            Call(batch, typeof(BatchAddSong), "List_songs", folder);
            // each row is joined as name|ext|duration|rate|encoded and sorted, since the folder's
            // file order is not fixed.
            string[] listed = Get<ListView>(batch, "listView1").Items.Cast<ListViewItem>()
                .Select(item => string.Join("|", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text)))
                .OrderBy(row => row).ToArray();
            Assert.Equal(new[] { "Ni Hao|mpg|00:00:01|44100|No", "刘德华|mp3|00:00:01|48000|Yes" }, listed);

            Assert.Equal("2 songs were added.", Message(() => Get<Button>(batch, "Add_btn").PerformClick()));
            string[] added = Sql("select five_no, songname, songname_count, each_char, audio_bit, dianbo, gb from song where five_no > '00002' order by songname").ToArray();
            Assert.Equal(2, added.Length);
            // which song gets 00003 and which 00004 is not fixed, so each number is read from its
            // own row.
            string ni_hao = added[0].Substring(0, 5), liu = added[1].Substring(0, 5);
            Assert.Equal(new[] { "00003", "00004" }, new[] { ni_hao, liu }.OrderBy(no => no));
            // songname_count is the name's length in characters and each_char its IndexCode
            // initials, a Latin name kept whole.
            Assert.Equal(ni_hao + "|Ni Hao|6|Ni Hao|1|0| ", added[0]);
            Assert.Equal(liu + "|刘德华|3|LDH|2|0| ", added[1]);
            // the file is copied byte for byte into the disk's vod folder under its song number
            // and its own extension.
            Assert.Equal(File.ReadAllBytes(folder + "/Ni Hao.mpg"), File.ReadAllBytes(Root + "/disk/vod/" + ni_hao + ".mpg"));
            Assert.True(File.Exists(Root + "/disk/vod/" + liu + ".mp3"));
        }

        [Fact]
        public void MediaInformationTakesTheImageSizeFromTheVideoStreamAndShowsNoErrorForOtherVideoLines()
        {
            Ffmpeg("-f lavfi -i testsrc=size=352x288:rate=25 -t 1 -c:v mpeg1video \"" + Root + "/clip.mpg\"");
            Ffmpeg("-f lavfi -i testsrc=size=352x288:rate=25 -t 1 -c:v mpeg1video -metadata title=\"Music Video\" -f avi \"" + Root + "/clip.v\"");
            Mediainformation media = new Mediainformation();

            media.cVideoInfo(Root + @"\clip.mpg");
            Assert.Equal(" 352x288 [SAR 1:1 DAR 11:9]", media.Imagesize);
            // runs on a task so a read that stops on a modal box fails after ten seconds instead
            // of hanging the test.
            Assert.True(Task.Run(() => media.cVideoInfo(Root + @"\clip.v")).Wait(10000), "an error box stopped the reading");
            Assert.Equal(" 352x288 [SAR 1:1 DAR 11:9]", media.Size);
        }

        [Fact]
        public void BatchAddSongAddsNothingFromAnEmptyFolder()
        {
            // emptying the table first makes the count and the final query depend on this test
            // alone.
            Sql("delete from song");
            BatchAddSong batch = OpenBatchAddSong();
            Directory.CreateDirectory(Root + "/empty");

            Call(batch, typeof(BatchAddSong), "List_songs", Root + "/empty");
            Assert.Empty(Get<ListView>(batch, "listView1").Items);
            Assert.Equal("0 songs were added.", Message(() => Get<Button>(batch, "Add_btn").PerformClick()));
            Assert.Empty(Sql("select * from song"));
        }

        [Fact]
        public void BatchDiskAddsItsSongsCopiesItsFilesAndDecodesItsPictures()
        {
            string disk = Path.Combine(Root, "batch");
            Directory.CreateDirectory(disk + "/vod/s100/singer");
            // two tab-separated lines of 16 fields, the song table's width, with a blank line
            // between them that adds nothing.
            File.WriteAllText(disk + "/add_song.txt",
                "00007\t1\t1\t晴天\t周杰伦\t1\tZJL\t2\tM\t \t \tQT\t50\t0\t1\t1\n\n" +
                "00008\t1\t1\t稻香\t周杰伦\t1\tZJL\t2\tM\t \t \tDX\t50\t0\t2\t \n");
            File.WriteAllBytes(disk + "/vod/00007.mpg", new byte[] { 0, 0, 1, 0xBA });
            byte[] bmp = new byte[54 + 132 * 172 * 4];
            Pixels(172, 0, 160, 0, 0, 0, 0).CopyTo(bmp, 54);
            File.WriteAllBytes(disk + "/vod/s100/singer/10001.bmp", bmp);
            Sql("insert into singer values ('1','0001','周杰伦')");
            MainForm form = ShowMainForm();
            Set(form, "Batch_song_path", disk + @"\");
            Set(form, "Batch_add_song_txt", disk + @"\add_song.txt");

            // the songs are added and their vod files copied, but the list file is not, and each
            // singer bitmap becomes a pcx of 132 by 172 by 4 bytes.
            Assert.Equal("2 songs were added.", Message(() => Call(form, typeof(MainForm), "Batch_add")));
            Assert.Equal(4, Get<DataGridView>(form, "dataGridView1").Rows.Count);
            Assert.Equal(new[] { "00008|稻香|2| " }, Sql("select five_no, songname, audio_bit, picture_type from song where five_no = '00008'"));
            Assert.Equal(new byte[] { 0, 0, 1, 0xBA }, File.ReadAllBytes(Root + "/disk/vod/00007.mpg"));
            Assert.False(File.Exists(Root + "/disk/add_song.txt"));
            Assert.Equal(132 * 172 * 4, new FileInfo(Root + "/disk/vod/s100/singer/10001.pcx").Length);

            // the clicked row fills the fields from 晴天, and the picture's top-left pixel must keep
            // the green written into the bitmap.
            ClickRow(form, 2);
            Assert.Equal("晴天", Get<TextBox>(form, "Tsongname").Text);
            Assert.Equal(Color.FromArgb(0, 160, 0).ToArgb(), ((Bitmap)Get<PictureBox>(form, "pictureBox1").Image).GetPixel(0, 0).ToArgb());
        }

        private static BatchAddSong OpenBatchAddSong()
        {
            // the click opens the batch form; Single also fails if more than one is open.
            Get<Button>(ShowMainForm(), "BatchAddSong_btn").PerformClick();
            return Application.OpenForms.OfType<BatchAddSong>().Single();
        }

        private static void Ffmpeg(string arguments)
        {
            // -y overwrites outputs left by earlier runs, and waiting for exit makes sure the file
            // is complete before the test reads it.
            using (Process ffmpeg = Process.Start(new ProcessStartInfo("ffmpeg", "-loglevel error -y " + arguments) { UseShellExecute = false }))
            {
                ffmpeg.WaitForExit();
            }
        }
    }
}
