namespace AddSong_800G.Common
{
    class StaticPath
    {
        /// <summary>
        /// the jukebox disk's vod folder
        /// </summary>
        public const string vod = @"vod\";
    }
}
