/*
 * Splits DVD title-set VOB files into one .mpg file per cell. opendvdpath must run first, because
 * it collects the VTS IFO paths and adds each IFO's cell count into songsum. cutdvd then goes
 * through each title set in name order, reads the start and end sectors of its cells, and copies
 * each cell's sectors out of that set's VOB files in sequence. Output files are numbered across
 * all sets. Progress and label updates go through Control.Invoke, so cutdvd can run off the UI
 * thread.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Globalization;

namespace AddSong_800G
{
    class CutDVD
    {
        
        /// <summary>
        /// 创建一个代理方法间的delegate
        /// </summary>
        private delegate void processbar_state(int intValue);

        /// <summary>
        /// 创建一个代理方法间的delegate委托
        /// </summary>
        private delegate void mylabeltext();

        /// <summary>
        /// Used with Control.Invoke to set the progress bar Maximum on the UI thread.
        /// </summary>
        private delegate void processbar_maxvalue(int intvalue);
        
        public ProgressBar myprogressbar;
        public Label mylabel;
        public Label mystatelabel;
        /// <summary>
        /// Text for Label_Text to show; it is set just before the label Invoke, because that
        /// delegate takes no argument.
        /// </summary>
        private string myshowtext;
        public string mypath;

        private int  vts_pgciti_offset;
        /// <summary>
        /// Sector number of the cell address table, read from byte 224 of a VTS IFO; it is
        /// multiplied by 2048 to get the table's byte position.
        /// </summary>
        private int vts_c_adt_offset;

        /// <summary>
        /// Cells in the current title set, computed as (table end address - 7) / 12: an 8-byte
        /// header is followed by 12-byte entries, and the end address points at the last byte.
        /// Example: end 43 gives (43-7)/12 = 3 cells.
        /// </summary>
        private int songcount;

        /// <summary>
        /// Byte offsets (sector * 2048) of each cell's first and last sector; the arrays hold 100
        /// entries.
        /// </summary>
        private int[] cellstart = new int[100];
        private int[] cellend = new int[100];
 

        private string[] myifonames;
        private string[] myvobnames;
        private string[] myvtsifonames;

        /// <summary>
        /// Starts at -1 so that counting every VOB with the title-set prefix leaves out the _0 VOB.
        /// It is reset to -1 after each set.
        /// </summary>
        private int vobcount = -1;
        /// <summary>
        /// Total cells across all title sets; it is only ever added to, and cutdvd uses it as the
        /// progress bar maximum.
        /// </summary>
        private int songsum ;

        public string MyOutDVDPath = "";



        //给进度条赋值
        private void Processbar_state(int intvalue)
        {

            myprogressbar.Value = intvalue;

        }
        //设置最大值
        private void Processbar_MaxValue(int intvalue)
        {
            myprogressbar.Maximum = intvalue;
        }

        //给label赋值
        private void Label_Text()
        {

            mylabel.Text = myshowtext;

        }

        /// <summary>
        /// Reads bytecount bytes (at most 4, the size of Byinfo) from index as a big-endian number
        /// by joining them as two-digit hex and parsing the result. Example: 00 00 01 02 gives
        /// "00000102", which is 258.
        /// </summary>
        private int ReadBigEndian(Byte[] all, int index, int bytecount)
        {
            string cur;
            string txtinfo = "";
            byte[] Byinfo = new byte[4];
            for (int i = 0; i < bytecount; i++)
            {
                Byinfo[i] = all[index + i];
                if(all[index+i] <= 15)
                {
                    cur = "0" + System.Convert.ToString(Byinfo[i], 16);
                     
                }
                else
                {
                    cur = System.Convert.ToString(Byinfo[i], 16);
                }
                
                txtinfo += cur;

            }

            return int.Parse(txtinfo, NumberStyles.HexNumber);
        }

        /// <summary>
        /// Uses the same hex-string method, but takes the bytes from the highest index down, so the
        /// result is little-endian. Example: 02 01 gives "0102", which is 258.
        /// </summary>
        private uint ReadLittleEndian(Byte[] all, int index, int bytecount)
        {
            string cur = "";
            string txtinfo = "";
            byte[] Byinfo = new byte[bytecount];
            int i = bytecount;
            int j = 0;
            while(i>0)
            {
                Byinfo[j] = all[index + i-1];
                if (all[index + i - 1] <= 15)
                {
                    cur = "0" + System.Convert.ToString(Byinfo[j], 16);

                }
                else
                {
                    cur = System.Convert.ToString(Byinfo[j], 16);
                }

                txtinfo += cur;
                i--;
                j++;
            }

            return uint.Parse(txtinfo, NumberStyles.HexNumber);
        }

        public void opendvdpath()
        {
            

            // Sorted so the VTS IFOs come in title-set order.
            myifonames = Directory.GetFiles(mypath, "*.IFO");
            Array.Sort(myifonames);
            myvobnames = Directory.GetFiles(mypath, "*.VOB");
            int vidmenu_and_vtsx = myifonames.Length;
            
            // Sized one less than the IFO count, leaving room for every IFO except one that is not
            // a VTS file.
            myvtsifonames = new string[vidmenu_and_vtsx - 1];
            int i = vidmenu_and_vtsx -1;
            int k = 0;
            while (i >= 0)
            {
                // The last 12 characters are the file name, e.g. "VTS_01_0.IFO". k advances on
                // every step, so the array ends up in reverse sorted order, and the loops walk it
                // from the end to get ascending order. Example: VIDEO_TS, VTS_01_0, VTS_02_0 give
                // [VTS_02_0, VTS_01_0].
                if (myifonames[i].Substring(myifonames[i].Length - 12, 4) == "VTS_")
                {
                    myvtsifonames[k] = myifonames[i];
                }
                i--;
                k++;
            }



            //循环判断打开那个vob文件
            for (int n = myvtsifonames.Length - 1; n >= 0; n--)
            {
                Byte[] vts_ifo = File.ReadAllBytes(myvtsifonames[n]);
                vts_pgciti_offset = ReadBigEndian(vts_ifo, 204, 4);
                vts_c_adt_offset = ReadBigEndian(vts_ifo, 224, 4);
                songsum += (ReadBigEndian(vts_ifo,vts_c_adt_offset * 2048 + 4,4) - 7)/12;
            }
        }


        public void cutonesong()
        {
        }


        public void cutdvd()
        {
            //分割需要的交互
            processbar_state myprocessbar_state = new processbar_state(Processbar_state);
            mylabeltext myDelegateobject_mylabel = new mylabeltext(Label_Text);
            int totalsong = 0;
            processbar_maxvalue myprocessbar_maxvalue = new processbar_maxvalue(Processbar_MaxValue);

            //设置最大值
            myprogressbar.Invoke(myprocessbar_maxvalue, songsum);

            //循环判断打开那个vob文件
            for (int n = myvtsifonames.Length - 1; n >= 0; n--)
            {
                Byte[] vts_ifo = File.ReadAllBytes(myvtsifonames[n]);
                vts_pgciti_offset = ReadBigEndian(vts_ifo, 204, 4);
                vts_c_adt_offset = ReadBigEndian(vts_ifo, 224, 4);

                songcount = (ReadBigEndian(vts_ifo, vts_c_adt_offset * 2048 + 4, 4) - 7) / 12;


                int i = 0;
                int j = 12;
                //进行cell地址取样
                while (i < songcount)
                {
                    // Entries start at table+8; each entry's start sector is at +4 and its end
                    // sector at +8, so j starts at 12 and steps by 12.
                    cellstart[i] = (ReadBigEndian(vts_ifo, vts_c_adt_offset * 2048 + j, 4)) * 2048;
                    cellend[i] = (ReadBigEndian(vts_ifo, vts_c_adt_offset * 2048 + j + 4, 4)) * 2048;
                    i++;
                    j += 12;
                }

                // Gives "VTS_01_" from "VTS_01_0.IFO"; the set's VOB files are this prefix plus 0,
                // 1, 2 and so on.
                string voblable = myvtsifonames[n].Substring(myvtsifonames[n].Length - 12, 7);

                //获取该vob文件的数量
                for (int k = myvobnames.Length - 1; k >= 0; k--)
                {
                    if (myvobnames[k].Substring(myvobnames[k].Length - 12, 7) == voblable)
                    {
                        vobcount += 1;
                    }
                }

                int vobposition = 0;
                BinaryReader[] binaryreader = new BinaryReader[vobcount];
                FileInfo[] vobfiles = new FileInfo[vobcount];
                //获取每个VOB的大小
                for (int j1 = 0; j1 < vobcount; j1++)
                {
                    // Only VOBs 1..vobcount are opened, in order, and they are read as one
                    // continuous stream.
                    binaryreader[j1] = new BinaryReader(File.Open(mypath + "\\" + voblable + (j1 + 1) + ".VOB", FileMode.Open, FileAccess.Read, FileShare.Read));

                    vobfiles[j1] = new FileInfo(mypath + "\\" + voblable + (j1 + 1) + ".VOB");
                }
                int count = 0;
                int vobindex = 0;

                // Cells are copied back to back from the current reader position. cellstart only
                // supplies a length, so the copy relies on the cells following one another in
                // table order across the VOB files.
                for (; count < songcount; count++)
                {
                    // Output names run on across title sets: 1.mpg, 2.mpg and so on.
                    FileStream outfmpg = new FileStream(MyOutDVDPath + "\\" + (totalsong + 1) + ".mpg", FileMode.Create);
                    //文件写操作
                    BinaryWriter outbwmpg = new BinaryWriter(outfmpg);

                    // The end sector is inclusive, so a cell spans mpegsize/2048 + 1 sectors.
                    // Example: sectors 0..99 give 99*2048 bytes, so 99 sectors are written and the
                    // 100th is skipped below.
                    int mpegsize = cellend[count] - cellstart[count];
                    //一个mpg文件readbyte的空间
                    Byte[] mpegsector;
                    //一个mpg文件是2048的几倍
                    int mpg_multi2048 = mpegsize / 2048;
                    int addr = 0;
                    int all_addsize = 0;

                    for (; addr < mpg_multi2048; addr++)
                    {
                        // Checked before each read, so a cell can continue into the next VOB once
                        // the current one is used up.
                        if (vobposition == vobfiles[vobindex].Length)
                        {
                            vobposition = 0;
                            vobindex++;
                        }

                        mpegsector = binaryreader[vobindex].ReadBytes(2048);
                        outbwmpg.Write(mpegsector);
                        vobposition += 2048;
                        all_addsize++;

                    }

                    //跳过cell的最后一个扇区
                    if (vobposition == vobfiles[vobindex].Length)
                    {
                        vobposition = 0;
                        vobindex++;
                    }
                    // Reads and discards the cell's final sector, so the next cell starts at its
                    // own first sector.
                    binaryreader[vobindex].ReadBytes(2048);
                    vobposition += 2048;

                    outbwmpg.Close();

                    int songnumber = totalsong + 1;
                    myshowtext = songnumber.ToString();
                    // Invoke waits for Label_Text to finish on the UI thread, so myshowtext is
                    // shown before the next cell changes it.
                    mylabel.Invoke(myDelegateobject_mylabel);
                    myprogressbar.Invoke(myprocessbar_state, songnumber);
                    System.Threading.Thread.Sleep(0);

                    totalsong++;



                }

                //记得要关闭文件…… 垃圾回收问题
                for (int fclose1 = 0; fclose1 < vobcount; fclose1++)
                {
                    binaryreader[fclose1].Close();
                }
                vobcount = -1;

            }
            MessageBox.Show("DVD Cut Success. ", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            mystatelabel.Text = "Done, Please Continue... ...";


        }






    }
}
