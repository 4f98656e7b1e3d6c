using System.Drawing;
using System.Windows.Forms;

namespace AddSong_800G
{
    /// <summary>
    /// the singer's picture: holds a 32-bit copy of the picture it is given, since Mono's libgdiplus draws no 24-bit picture on a window
    /// </summary>
    class SingerPictureBox : PictureBox
    {
        public new Image Image
        {
            get { return base.Image; }
            set { base.Image = value == null ? null : new Bitmap(value); }
        }
    }
}
