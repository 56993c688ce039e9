/*
 * Builds a fixed in-memory list of music-room entries in the constructor and exposes that list
 * through ListData. Each entry is a PicM_MusicRoomData filled by an object initializer with a
 * number, a track name, an author name, an album name and a false playing flag.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using AldeRen;
using ContentSys;


namespace RalriNix._00_Hlp.PicModel
{
    public class PicM_Music
    {
        private List<PicM_MusicRoomData> listData;
        /// <summary>
        /// Returns the same list object, not a copy, so callers that add, remove or edit entries
        /// change this instance's data.
        /// </summary>
        public List<PicM_MusicRoomData> ListData { get { return listData; } }

        public PicM_Music()
        {
            // Entries appear in the order of the Add calls below, five in all, and every one
            // starts with _5_IsPlaying set to false.
            this.listData = new List<PicM_MusicRoomData>();
            PicM_MusicRoomData d = new PicM_MusicRoomData();
            this.listData.Add(new PicM_MusicRoomData() { _1_Num = 1, _2_MusicName = "Rocket", _3_AuthorName = "Hiroshi Yamaguchi", _4_AlbumsName = @"Bayonetta Original SoundTrack", _5_IsPlaying = false });
            this.listData.Add(new PicM_MusicRoomData() { _1_Num = 2, _2_MusicName = "Oldcity", _3_AuthorName = "Hiroshi Yamaguchi", _4_AlbumsName = @"Bayonetta Original SoundTrack", _5_IsPlaying = false });

            this.listData.Add(new PicM_MusicRoomData()
            {
                _1_Num = 3,
                _2_MusicName = "TO_THE_SWEET_HOME",
                _3_AuthorName = "Linjin",
                _4_AlbumsName = "PHOTOGRAPHIC DESTINATIONS",
                _5_IsPlaying = false
            });

            this.listData.Add(new PicM_MusicRoomData() 
            { 
                _1_Num = 2, 
                _2_MusicName = "FRONTIER", 
                _3_AuthorName = "TatshMusicCircle",
                _4_AlbumsName = "TatshMusicCircle",
                _5_IsPlaying = false 
            });

            this.listData.Add(new PicM_MusicRoomData()
            {
                _1_Num = 3,
                _2_MusicName = "Elderflower(MYTK Remix)",
                _3_AuthorName = "lawy",
                _4_AlbumsName = "Unitone PHASE:Remixes",
                _5_IsPlaying = false,
            });
            
        }
        
    }
}
