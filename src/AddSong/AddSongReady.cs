using System.Data.OleDb;
using System.Text;

namespace AddSong_800G.AddSong
{
    class AddSongReady
    {
        public string MyString;

        //the first GB2312 code of each pinyin initial's level-1 area, and the end of level 1
        private static readonly int[] areacode = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896,
            50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481, 55290 };
        private const string arealetter = "ABCDEFGHJKLMNOPQRSTWXYZ";

        /// <summary>
        /// cuts str to at most length bytes, a character above 127 counting two, never cutting one in half
        /// </summary>
        public string judgmentstring(string str, int length)
        {
            int bytecount = 0;
            for (int i = 0; i < str.Length; i++)
            {
                bytecount += str[i] > 127 ? 2 : 1;
                if (bytecount > length)
                {
                    return str.Substring(0, i);
                }
            }
            return str;
        }

        /// <summary>
        /// the initials of a name: each Chinese character becomes the capital letter of its pinyin initial
        /// </summary>
        public string IndexCode(string str)
        {
            Encoding gb2312 = Encoding.GetEncoding("gb2312");
            string initials = "";
            foreach (char ch in str)
            {
                string letter = ch.ToString();
                byte[] code = gb2312.GetBytes(letter);
                if (code.Length == 2)
                {
                    int value = code[0] * 256 + code[1];
                    for (int i = 0; i < arealetter.Length; i++)
                    {
                        if (value >= areacode[i] && value < areacode[i + 1])
                        {
                            letter = arealetter[i].ToString();
                        }
                    }
                }
                initials += letter;
            }
            return initials;
        }

        /// <summary>
        /// inserts one song row, its 16 values in the song table's column order
        /// </summary>
        public void InsertSong(string[] song)
        {
            using (OleDbConnection ADOconnection = new OleDbConnection(MyString))
            using (OleDbCommand command = new OleDbCommand("insert into song values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)", ADOconnection))
            {
                for (int i = 0; i < song.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, song[i]);
                }
                ADOconnection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}
