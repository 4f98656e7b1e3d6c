/*
 * Builds a small DVD folder on the test disk, then runs the cutter's opendvdpath and cutdvd in
 * that order. The folder holds an IFO whose cell table lists three cells and two title VOBs with
 * twelve numbered sectors. The test checks that each cell comes out as its own .mpg without its
 * end sector. Every sector is filled with its index plus one, so a wrong offset or length shows up
 * as wrong bytes.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AddSong_800G.Tests
{
    public class CutDVDTests : DiskTest
    {
        [Fact]
        public void CutsEachCellOfTheTitleIntoItsOwnMpegLessItsLastSector()
        {
            string dvd = Path.Combine(Root, "VIDEO_TS"), output = Path.Combine(Root, "songs");
            Directory.CreateDirectory(dvd);
            Directory.CreateDirectory(output);
            byte[] ifo = new byte[2 * 2048];
            ifo[227] = 1;                       // the cell address table is in sector 1
            ifo[2048 + 7] = 7 + 3 * 12;         // its last byte: three cells
            // Start and end sectors of the three cells, in pairs: 0–4, 5–7 and 8–11. The expected
            // files therefore hold sectors 0–3, 5–6 and 8–10.
            int[] cells = { 0, 4, 5, 7, 8, 11 };
            for (int i = 0; i < cells.Length; i++)
            {
                // Each value goes into the low byte of a 12-byte entry after an 8-byte header:
                // starts at entry offset 7, ends at 11. For example, i = 3 (end 7) writes byte
                // 2048 + 8 + 12 + 11 = 2079.
                ifo[2048 + 8 + 12 * (i / 2) + 7 + 4 * (i % 2)] = (byte)cells[i];
            }
            File.WriteAllBytes(dvd + "/VTS_01_0.IFO", ifo);
            File.WriteAllBytes(dvd + "/VIDEO_TS.IFO", new byte[2048]);
            // VTS_01_0.VOB is one sector outside the title. The title's sectors 0–6 and 7–11 are
            // split over VTS_01_1 and VTS_01_2, so sector 8 must be read from the second file at
            // offset 8 − 7 = 1.
            File.WriteAllBytes(dvd + "/VTS_01_0.VOB", new byte[2048]);
            File.WriteAllBytes(dvd + "/VTS_01_1.VOB", Sectors(0, 7));
            File.WriteAllBytes(dvd + "/VTS_01_2.VOB", Sectors(7, 5));
            // A six-sector 1.mpg already exists; the later check for exactly four sectors shows
            // that it is replaced, not appended to.
            File.WriteAllBytes(output + "/1.mpg", Sectors(0, 6));
            Form form = new Form();
            CutDVD cut = new CutDVD { myprogressbar = new ProgressBar(), mylabel = new Label(), mystatelabel = new Label(), mypath = dvd, MyOutDVDPath = output };
            form.Controls.AddRange(new Control[] { cut.myprogressbar, cut.mylabel, cut.mystatelabel });
            form.Show();

            cut.opendvdpath();
            Assert.Equal("DVD Cut Success. ", Message(cut.cutdvd));
            Assert.Equal(Sectors(0, 4), File.ReadAllBytes(output + "/1.mpg"));
            Assert.Equal(Sectors(5, 2), File.ReadAllBytes(output + "/2.mpg"));
            Assert.Equal(Sectors(8, 3), File.ReadAllBytes(output + "/3.mpg"));
            // One progress step per cell, so three cells give both value and maximum 3.
            Assert.Equal(3, cut.myprogressbar.Value);
            Assert.Equal(3, cut.myprogressbar.Maximum);
            Assert.Equal("3", cut.mylabel.Text);
        }

        private static byte[] Sectors(int first, int count)
        {
            return Enumerable.Range(first, count).SelectMany(sector => Enumerable.Repeat((byte)(sector + 1), 2048)).ToArray();
        }
    }
}
