/*
 * Drives the main form on the DiskTest disk: clicking grid rows, choosing an area then a singer,
 * refreshing after a direct database insert, and starting DVD tools from the Tools menu. Each test
 * checks the fields, picture or tool log that result. Expected texts follow from the rows DiskTest
 * inserts.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AddSong_800G.Tests
{
    public class MainFormTests : DiskTest
    {
        [Fact]
        public void ClickingARowFillsItsFieldsAndShowsItsSingersPictureOrThePlaceholder()
        {
            MainForm form = ShowMainForm();
            // Row 0 is song 00001, whose singer's picture has 86 red rows over blue, so pixel
            // (0,0) is red and pixel (131,171) is blue.
            ClickRow(form, 0);

            Assert.Equal("00001", Get<TextBox>(form, "Tfive_no").Text);
            Assert.Equal("English", Get<ComboBox>(form, "Tlanguage").Text);
            Assert.Equal("HK Male", Get<ComboBox>(form, "Tcountry").Text);
            Assert.Equal("刘德华", Get<ComboBox>(form, "Tsingername").Text);
            Assert.Equal("LDH", Get<TextBox>(form, "Tsingerchar").Text);
            Assert.Equal("Female", Get<ComboBox>(form, "Tintonation").Text);
            // The three songs carry '1', '2' and '0' in their fifteenth column and are expected to
            // show 44100, 48000 and 22050.
            Assert.Equal("44100", Get<ComboBox>(form, "AudioBit").Text);
            Bitmap picture = (Bitmap)Get<PictureBox>(form, "pictureBox1").Image;
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), picture.GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), picture.GetPixel(131, 171).ToArgb());

            ClickRow(form, 1);
            Assert.Equal("Group", Get<ComboBox>(form, "Tcountry").Text);
            // Song 00002 has blanks where song 00001 has '2' and '3', and its dance type shows
            // empty.
            Assert.Equal("", Get<ComboBox>(form, "Tdancetype").Text);
            Assert.Equal("48000", Get<ComboBox>(form, "AudioBit").Text);
            picture = (Bitmap)Get<PictureBox>(form, "pictureBox1").Image;
            // Beyond Band has no .pcx file, so the white placeholder is shown.
            Assert.Equal(Color.White.ToArgb(), picture.GetPixel(0, 0).ToArgb());
        }

        [Fact]
        public void ChoosingAnAreaThenASingerShowsTheInitialsAndPicture()
        {
            MainForm form = ShowMainForm();
            ComboBox area = Get<ComboBox>(form, "Tcountry");
            ComboBox singer = Get<ComboBox>(form, "Tsingername");

            // Index 8 lists only the singer whose area code is '9'; index 2 below gives the
            // singers of area '3'.
            area.SelectedIndex = 8;
            Assert.Equal(new object[] { "Beyond Band" }, singer.Items.Cast<object>());
            singer.SelectedIndex = 0;
            Assert.Equal("BB", Get<TextBox>(form, "Tsingerchar").Text);

            area.SelectedIndex = 2;
            singer.SelectedItem = "刘德华";
            Assert.Equal("LDH", Get<TextBox>(form, "Tsingerchar").Text);
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), ((Bitmap)Get<PictureBox>(form, "pictureBox1").Image).GetPixel(0, 0).ToArgb());

            area.Text = "";
            // With no area chosen, picking a singer shows a message box, which Message reads and
            // closes.
            Assert.Equal("Please select Area,then select Singer！", Message(() => singer.SelectedItem = "张学友"));
        }

        [Fact]
        public void RefreshShowsASongAddedMeanwhile()
        {
            MainForm form = ShowMainForm();
            // a song of no area
            Sql("insert into song values ('00003','J','2','Wang Qing Shui','张学友','','ZXY','14','M','1','6','WQS','50','0','0',' ')");
            // Refresh reloads the grid, so the row inserted after opening appears as row 2.
            Get<Button>(form, "Refresh_btn").PerformClick();
            ClickRow(form, 2);

            Assert.Equal("Wang Qing Shui", Get<TextBox>(form, "Tsongname").Text);
            Assert.Equal("22050", Get<ComboBox>(form, "AudioBit").Text);
        }

        [Theory]
        [InlineData("vobEditToolStripMenuItem", "VobEdit.log")]
        [InlineData("ifoEditToolStripMenuItem", "ifoedit.log")]
        public void ToolsMenuStartsTheDvdTool(string menuItem, string toolLog)
        {
            string log = Path.Combine(Application.StartupPath, "../files", toolLog);
            // Deleted first, so the file's presence later shows that this click ran the tool.
            File.Delete(log);
            Get<ToolStripMenuItem>(ShowMainForm(), menuItem).PerformClick();
            Stopwatch waited = Stopwatch.StartNew();
            // The log can appear after PerformClick returns, so the test polls every 50 ms for up
            // to 5 seconds.
            while (!File.Exists(log) && waited.ElapsedMilliseconds < 5000)
            {
                Thread.Sleep(50);
            }
            Assert.True(File.Exists(log));
        }
    }
}
