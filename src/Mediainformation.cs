/*
 * Gathers media details for a file by running ffmpeg.exe with "-i" on it and parsing the
 * diagnostic lines that ffmpeg writes to standard error. cVideoInfo resets every field, derives
 * name and extension from the path, records the byte length and starts the process. Each error
 * line is handed to CatchOutputInfo, which appends it to the accumulated text and extracts
 * duration, bitrate, audio and video values. The read-only properties return those fields, so they
 * hold results only after cVideoInfo has run. Helpers for image bytes, directory size and a
 * trailing marker byte work on their own.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
namespace AddSong_800G
{
    class Mediainformation
    {
        /// <summary>
        /// All fields are static, so every instance shares one set of results and the most recent
        /// cVideoInfo call overwrites them.
        /// </summary>
        static private string _FileName;
        static private string _Info;
        static private string _Name;
        static private string _Ext;
        static private string _Duration;
        static private string _BitRate;
        static private string _Size;
        static private string _FileSize;
        static private string _Audiobitrate;
        static private string _Audiotype;
        static private string _Imagesize;
        static private string _All;

        #region CVideoInfo
        public void cVideoInfo(string FileName)
        {

            _FileName = FileName;
            _Info = "";
            // Takes the text between the last backslash and the last dot: "C:\music\song.mp3"
            // gives start 9 and length 13-8-1 = 4, so "song". With no backslash, LastIndexOf
            // returns -1 and the start becomes 0.
            _Name = FileName.Substring(FileName.LastIndexOf("\\") + 1, FileName.LastIndexOf(".") - FileName.LastIndexOf("\\") - 1);
            _Ext = FileName.Substring(FileName.LastIndexOf(".") + 1);
            _Duration = "";
            _BitRate = "";
            _Size = "";
            _FileSize = "";
            _Audiobitrate = "";
            _Audiotype = "";
            _Imagesize = "";
            _All = "";

            // Fields are cleared before this check, so a missing file leaves empty strings rather
            // than values from an earlier file.
            FileInfo f = new FileInfo(_FileName);
            if (f.Exists == false)
                return;
            else
            {
                _FileSize = f.Length.ToString();
                Process process = new Process();
                string exe = System.Windows.Forms.Application.StartupPath;
                // ffmpeg is looked up in a "files" folder under the parent of the startup
                // directory, not under the startup directory itself.
                exe = Path.GetDirectoryName(exe) + "\\";
                process.StartInfo.FileName = exe + "files\\ffmpeg.exe";
                // The path is wrapped in quotes so that spaces in it stay within one argument.
                process.StartInfo.Arguments = ("-i \"" + _FileName + "\"");
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.CreateNoWindow = true;
                process.ErrorDataReceived += new DataReceivedEventHandler(CatchOutputInfo);
                process.Start();
                // Asynchronous reading must begin after Start; each line then raises
                // ErrorDataReceived on a worker thread.
                process.BeginErrorReadLine();
                // Blocks until ffmpeg exits, so the fields are filled by the time cVideoInfo
                // returns.
                process.WaitForExit();
                process.Close();
                process.Dispose();
            }
        }
        #endregion CVideoInfo End
        #region PictureDecode
        public void PictureDecode(string inFileName, string outfilename)
        {
            try
            {
                FileInfo f = new FileInfo(inFileName);
                if (f.Exists == false)
                    return;
                else
                {
                    // The first 54 bytes are skipped and the rest is copied in blocks of four,
                    // keeping three bytes and setting the fourth to 255.
                    byte[] data = System.IO.File.ReadAllBytes(inFileName);
                    // A file shorter than 54 bytes gives a negative length; the exception is
                    // caught below and shown in a message box.
                    byte[] buff = new byte[(data.Length - 54)];
                    int len, start;
                    len = data.Length;
                    start = 54;
                    int i = 0;
                    //每3个拷一次
                    while (start < len)
                    {
                        // Example with a 62-byte file: buff has 8 bytes; start 54 copies bytes
                        // 54..56 to 0..2 and sets 3 to 255, then start 58 copies 58..60 to 4..6
                        // and sets 7 to 255.
                        if (start < len)
                            buff[i] = data[start];
                        if (start + 1 < len)
                            buff[i + 1] = data[start + 1];
                        if (start + 2 < len)
                            buff[i + 2] = data[start + 2];
                        if (start + 3 < len)
                            buff[i + 3] = 255;
                        start = start + 4;
                        i = i + 4;
                    }
                    System.IO.File.WriteAllBytes(outfilename, buff);
                }
            }
            catch (Exception eex)
            {
                MessageBox.Show(eex.Message);
            }
        }
        #endregion PictureDecode End
        // 封装 _FileName 字段
        #region FileName
        public string FileName
        {
            get { return _FileName; }
        }
        #endregion FileName End
        // 封装 _Info 字段
        #region Info
        public string Info
        {
            get { return _Info; }
        }
        #endregion Info End
        // 封装 _Name 字段
        #region Name
        public string Name
        {
            get { return _Name; }
        }
        #endregion Name End
        // 封装 _Ext 字段
        #region Ext
        public string Ext
        {
            get { return _Ext; }
        }
        #endregion Ext End
        // 封装 _Duration 字段
        #region Duration
        public string Duration
        {
            get { return _Duration; }
        }
        #endregion Duration End
        // 封装 _BitRate 字段
        #region BitRate
        public string BitRate
        {
            get { return _BitRate; }
        }
        #endregion BitRate End
        // 封装 _Size 字段
        #region Size
        public string Size
        {
            get { return _Size; }
        }
        #endregion Size End
        // 封装 _FileSize 字段
        #region FileSize
        public string FileSize
        {
            get { return _FileSize; }
        }
        #endregion FileSize End
        // 封装 _Audiobitrate字段
        #region AudioBitRate
        public string Audiobitrate
        {
            // Trimmed because the stored value is a fixed six-character slice that can carry
            // spaces.
            get { return _Audiobitrate.Trim(); }
        }
        #endregion AudioBitRate End
        // 封装 _Audiotype字段
        #region Audiotype
        public string Audiotype
        {
            get { return _Audiotype; }
        }
        #endregion Audiotype End
        // 封装 _Imagesize字段
        #region Imagesize
        public string Imagesize
        {
            get { return _Imagesize; }
        }
        #endregion Imagesize End
        // 封装 _All 字段
        #region GetAll
        public string GetAll
        {
            // Stays empty until the accumulated text contains "Duration" followed later by "Must".
            get { return _All; }
        }
        #endregion GetAll End

        #region CatchOutputInfo
        private void CatchOutputInfo(object sendProcess, DataReceivedEventArgs OutputInfo)
        {
            try
            {
                // Data is null once the stream ends, so that call skips parsing but still runs the
                // _All step below.
                string mdata = OutputInfo.Data;
                int a = 0;
                int b = 0;
                if (!String.IsNullOrEmpty(mdata))
                {

                    _Info = _Info + "\r\n" + mdata;
                    if (mdata.IndexOf("Duration") >= 0)
                    {
                        // For "  Duration: 00:03:25.12, start: 0.000000, bitrate: 320 kb/s" the
                        // start is 12, the first dot is at 20, and the result is "00:03:25".
                        a = mdata.IndexOf(" ", mdata.IndexOf("Duration")) + 1;
                        b = mdata.IndexOf(".", a);
                        _Duration = mdata.Substring(a, b - a);
                        // Eight characters past "bitrate" is the space after the colon, so the
                        // stored value keeps a leading space, e.g. " 320 kb/s".
                        a = mdata.IndexOf("bitrate") + 8;
                        _BitRate = mdata.Substring(a);
                    }
                    if (mdata.IndexOf("Audio") >= 0)
                    {
                        // Takes six characters starting twelve past "Audio"; the length check
                        // covers only the start position.
                        a = mdata.IndexOf("Audio")+12;
                        if (a < mdata.Length)
                        {
                            _Audiobitrate = mdata.Substring(a, 6);
                        }

                    }

                    if (mdata.IndexOf("Video") >= 0)
                    {
                        // For extensions starting with "rm" the value lies between the first and
                        // second commas; otherwise between the second and third, e.g. "Video:
                        // h264, yuv420p, 1280x720, 25 fps" gives " 1280x720".
                        if (_Ext.ToLower().StartsWith("rm"))
                        {
                            a = mdata.IndexOf(",") + 1;
                            b = mdata.IndexOf(",", a);
                        }
                        else
                        {
                            a = mdata.IndexOf(",") + 1;
                            a = mdata.IndexOf(",", a) + 1;
                            b = mdata.IndexOf(",", a);
                        }
                        // A missing first comma makes a equal to 0 (IndexOf -1 plus 1), so the a >
                        // 0 test skips the assignment.
                        if (a > 0 && b > a)
                            _Size = mdata.Substring(a, b - a);
                        a = mdata.IndexOf("Video") + 31;
                        // The guard keeps the IndexOf start index inside the string; otherwise b
                        // is -1 and nothing is stored.
                        b = a < mdata.Length ? mdata.IndexOf(",", a) : -1;
                        if (b > a)
                            _Imagesize = mdata.Substring(a, b - a);
                    }

                }
                // Every appended line starts with "\r\n", so "Duration" can never be at index 0
                // and a > 0 only requires that it was found.
                a = _Info.IndexOf("Duration");
                b = _Info.IndexOf("Must");
                if (a > 0 && b > 0)
                    _All = _Info.Substring(a, b - a);

            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
        }
        #endregion CatchOutputInfo End

        #region DirSize
        /// <summary>
        /// Adds the lengths of all files directly in d, then recurses into every subdirectory.
        /// Nothing is caught here, so an error while listing any directory reaches the caller.
        /// </summary>
        public long DirSize(DirectoryInfo d)
        {
            long Size = 0;
            FileInfo[] fis = d.GetFiles();
            foreach (FileInfo f in fis)
            {
                Size += f.Length;
            }
            DirectoryInfo[] dis = d.GetDirectories();
            foreach (DirectoryInfo di in dis)
            {
                Size += DirSize(di);
            }
            return Size;
        }
        #endregion DirSize End

        #region EncodeIf
        public bool EncodeIf(string MediaFileName)
        {
            try
            {
                System.IO.FileStream fs = new System.IO.FileStream(MediaFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                // Positions four bytes before the end; a file shorter than four bytes makes Seek
                // throw, and the catch returns false.
                fs.Seek(-4, System.IO.SeekOrigin.End);    //来到文件尾
                int a = fs.ReadByte();
                // The result is true only when that byte equals 77.
                if (a == 77)            //$M
                {
                    fs.Close();
                    return true;
                }
                else
                {
                    fs.Close();
                    return false;
                }
            }
            catch
            {
                return false;
            }

        }
        #endregion EncodeIf End

    }
}
