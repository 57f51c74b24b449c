using System;
using System.IO;
using System.Collections.Generic;

namespace Archiver
{
   public class ClassTagFiles
   {
      // List of fixed values to be used in tag lib
      public bool      m_bTagByArtist;
      public string    m_sTagByArtistValue;
      public bool      m_bTagByArtistFileName;
      public bool      m_bTagByArtistFolder;
      public int       m_iTagByArtistStart;
      public int       m_iTagByArtistEnd;

      public bool      m_bTagByAlbum;
      public string    m_sTagByAlbumValue;
      public bool      m_bTagByAlbumFileName;
      public bool      m_bTagByAlbumFolder;
      public int       m_iTagByAlbumStart;
      public int       m_iTagByAlbumEnd;

      public bool      m_bTagByTitle;
      public string    m_sTagByTitleValue;
      public bool      m_bTagByTitleFileName;
      public int       m_iTagByTitleStart;
      public int       m_iTagByTitleEnd;

      public bool      m_bTagByYear;
      public int       m_iTagByYearValue;
      public bool      m_bTagByYearFileDate;

      public bool      m_bTagByTrackNo;
      public int       m_iTagByTrackNoValue;
      public bool      m_bTagByTrackNoNumbering;
      public int       m_iTagByTrackNoStart;
      public int       m_iTagByTrackNoStep;

      public string    m_sExtensions;

      public List<string> m_slFiles;

      private string   m_sCharset;
      public static   string CLASSTAG_DATEFORMAT        = ("yyyy");                  // part of displayed date

      public static   string CLASSTAG_VALUE_SEPARATOR   = ("<|>");                   // entries separator
      public static   int    CLASSTAG_NONEVAL           = -1;                        // indicates empty values

      public class TagContainer
      {
         public string Title { get; set; }
         public string Artist { get; set; }
         public string Album { get; set; }
         public string Year { get; set; }
         public string TrackNo { get; set; }

         public TagContainer()
         {
            Clear();
         }

         public TagContainer( string Value )
         {
            FromString( Value );
         }

         public void Clear()
         {
            Title = "";
            Artist = "";
            Album = "";
            Year = "";
            TrackNo = "";
         }

         public string GetString()
         {
            return ( Title + CLASSTAG_VALUE_SEPARATOR + Artist + CLASSTAG_VALUE_SEPARATOR + Album + CLASSTAG_VALUE_SEPARATOR + Year + CLASSTAG_VALUE_SEPARATOR + TrackNo );
         }

         public string GetStringReadable()
         {
            return ( Title + ";" + Artist + ";" + Album + ";" + Year + ";" + TrackNo );
         }

         public void FromString( string Value )
         {
            string[] sValues = Value.Split( new string[] { CLASSTAG_VALUE_SEPARATOR }, StringSplitOptions.None );

            Clear();

            try
            {
               if ( sValues.Length > 0 )
                  Title = sValues[0];
               if ( sValues.Length > 1 )
                  Artist = sValues[1];
               if ( sValues.Length > 2 )
                  Album = sValues[2];
               if ( sValues.Length > 3 )
                  Year = sValues[3];
               if ( sValues.Length > 4 )
                  TrackNo = sValues[4];
            }
            catch ( Exception )
            {
            }
         }
      }

      // Standard constructor
      //    sCharset: Charset used for internal text transfer
      public ClassTagFiles( string sCharset )
      {
         ClearValues();
         m_sCharset = sCharset;
      }

      // Set all values to default
      public void ClearValues()
      {
         m_bTagByArtist         = false;
         m_sTagByArtistValue    = "";
         m_bTagByArtistFileName = false;
         m_bTagByArtistFolder   = false;
         m_iTagByArtistStart    = CLASSTAG_NONEVAL;
         m_iTagByArtistEnd      = CLASSTAG_NONEVAL;

         m_bTagByTitle          = false;
         m_sTagByTitleValue     = "";
         m_bTagByTitleFileName  = false;
         m_iTagByTitleStart     = CLASSTAG_NONEVAL;
         m_iTagByTitleEnd       = CLASSTAG_NONEVAL;

         m_bTagByYear           = false;
         m_iTagByYearValue      = CLASSTAG_NONEVAL;
         m_bTagByYearFileDate   = false;

         m_bTagByTrackNo        = false;
         m_iTagByTrackNoValue   = CLASSTAG_NONEVAL;
         m_bTagByTrackNoNumbering = false;
         m_iTagByTrackNoStart   = CLASSTAG_NONEVAL;
         m_iTagByTrackNoStep    = CLASSTAG_NONEVAL;

         m_bTagByAlbum          = false;
         m_sTagByAlbumValue     = "";
         m_bTagByAlbumFileName  = false;
         m_bTagByAlbumFolder    = false;
         m_iTagByAlbumStart     = CLASSTAG_NONEVAL;
         m_iTagByAlbumEnd       = CLASSTAG_NONEVAL;

         m_slFiles              = new List<string>();

         m_sExtensions          = "";
      }

      // Set charset (for later tag file load)
      //    sCharset: Used for GUI
      public void SetCharset( string sCharset )
      {
         m_sCharset = sCharset;
      }

      // Get charset (for later tag file load)
      public string GetCharset()
      {
         return ( m_sCharset );
      }

      // Loads tagging info from a file
      //    sFolder: Folder to search in
      //    sExtensions: List of extensions. Used to identify right file in folder
      // Return: True if file has been found and load
      public bool LoadFromFile( string sFolder, string sExtensions )
      {
         ClassInit  tInit = new ClassInit( true, m_sCharset );

         tInit.SetCharset( m_sCharset );

         m_sExtensions = sExtensions;

         string sFileName;
         string sExt    = m_sExtensions.Replace( "*", "" );
         sExt           = sExt.Replace( "?", "" );

         sFileName      = sFolder + ClassOptions.ARCHIVER_TAGFILE + sExt + ClassOptions.ARCHIVER_TAGFILE_EXT;

         bool  bRes     = tInit.LoadFromFile( sFileName, true );

         // Get artist values
         m_bTagByArtist          = tInit.EntryGetBool( "TagByArtist", false );
         m_sTagByArtistValue     = tInit.EntryGetString( "TagByArtistValue", "" );
         m_bTagByArtistFileName  = tInit.EntryGetBool( "TagByArtistFileName", false );
         m_bTagByArtistFolder    = tInit.EntryGetBool( "TagByArtistFolder", false );
         m_iTagByArtistStart     = tInit.EntryGetInt( "TagByArtistStart", CLASSTAG_NONEVAL );
         m_iTagByArtistEnd       = tInit.EntryGetInt( "TagByArtistEnd", CLASSTAG_NONEVAL );

         // Get album values
         m_bTagByAlbum           = tInit.EntryGetBool( "TagByAlbum", false );
         m_sTagByAlbumValue      = tInit.EntryGetString( "TagByAlbumValue", "" );
         m_bTagByAlbumFileName   = tInit.EntryGetBool( "TagByAlbumFileName", false );
         m_bTagByAlbumFolder     = tInit.EntryGetBool( "TagByAlbumFolder", false );
         m_iTagByAlbumStart      = tInit.EntryGetInt( "TagByAlbumStart", CLASSTAG_NONEVAL );
         m_iTagByAlbumEnd        = tInit.EntryGetInt( "TagByAlbumEnd", CLASSTAG_NONEVAL );

         // Get title values
         m_bTagByTitle           = tInit.EntryGetBool( "TagByTitle", false );
         m_sTagByTitleValue      = tInit.EntryGetString( "TagByTitleValue", "" );
         m_bTagByTitleFileName   = tInit.EntryGetBool( "TagByTitleFileName", false );
         m_iTagByTitleStart      = tInit.EntryGetInt( "TagByTitleStart", CLASSTAG_NONEVAL );
         m_iTagByTitleEnd        = tInit.EntryGetInt( "TagByTitleEnd", CLASSTAG_NONEVAL );

         // Get year values
         m_bTagByYear            = tInit.EntryGetBool( "TagByYear", false );
         m_iTagByYearValue       = tInit.EntryGetInt( "TagByYearValue", CLASSTAG_NONEVAL );
         m_bTagByYearFileDate    = tInit.EntryGetBool( "TagByYearFileDate", false );

         // Get track numbering values
         m_bTagByTrackNo         = tInit.EntryGetBool( "TagByTrackNo", false );
         m_iTagByTrackNoValue    = tInit.EntryGetInt( "TagByTrackNoValue", CLASSTAG_NONEVAL );
         m_bTagByTrackNoNumbering = tInit.EntryGetBool( "TagByTrackNoNumbering", false );
         m_iTagByTrackNoStart    = tInit.EntryGetInt( "TagByTrackNoStart", CLASSTAG_NONEVAL );
         m_iTagByTrackNoStep     = tInit.EntryGetInt( "TagByTrackNoStep", CLASSTAG_NONEVAL );

         // Other values
         m_sExtensions           = tInit.EntryGetString( "TagExtensions", sExtensions );

         return bRes;
      }

      // Save tagging info to file
      //    sFolder: Folder to save file in
      //    sExtensions: Tag if for these extensions
      // Return: True if file has been created
      public bool SaveToFile( string sFolder, string sExtensions )
      {
         ClassInit tInit = new ClassInit( true, m_sCharset );

         tInit.SetCharset( m_sCharset );

         m_sExtensions = sExtensions;

         // Set artist values
         tInit.EntryAddBool( "TagByArtist", m_bTagByArtist );
         tInit.EntryAddString( "TagByArtistValue", m_sTagByArtistValue );
         tInit.EntryAddBool( "TagByArtistFileName", m_bTagByArtistFileName );
         tInit.EntryAddBool( "TagByArtistFolder", m_bTagByArtistFolder );
         tInit.EntryAddInt( "TagByArtistStart", m_iTagByArtistStart );
         tInit.EntryAddInt( "TagByArtistEnd", m_iTagByArtistEnd );

         // Set album values
         tInit.EntryAddBool( "TagByAlbum", m_bTagByAlbum );
         tInit.EntryAddString( "TagByAlbumValue", m_sTagByAlbumValue );
         tInit.EntryAddBool( "TagByAlbumFileName", m_bTagByAlbumFileName );
         tInit.EntryAddBool( "TagByAlbumFolder", m_bTagByAlbumFolder );
         tInit.EntryAddInt( "TagByAlbumStart", m_iTagByAlbumStart );
         tInit.EntryAddInt( "TagByAlbumEnd", m_iTagByAlbumEnd );

         // Set title values
         tInit.EntryAddBool( "TagByTitle", m_bTagByTitle );
         tInit.EntryAddString( "TagByTitleValue", m_sTagByTitleValue );
         tInit.EntryAddBool( "TagByTitleFileName", m_bTagByTitleFileName );
         tInit.EntryAddInt( "TagByTitleStart", m_iTagByTitleStart );
         tInit.EntryAddInt( "TagByTitleEnd", m_iTagByTitleEnd );

         // Set year values
         tInit.EntryAddBool( "TagByYear", m_bTagByYear );
         tInit.EntryAddInt( "TagByYearValue", m_iTagByYearValue );
         tInit.EntryAddBool( "TagByYearFileDate", m_bTagByYearFileDate );

         // Set track numbering values
         tInit.EntryAddBool( "TagByTrackNo", m_bTagByTrackNo );
         tInit.EntryAddInt( "TagByTrackNoValue", m_iTagByTrackNoValue );
         tInit.EntryAddBool( "TagByTrackNoNumbering", m_bTagByTrackNoNumbering );
         tInit.EntryAddInt( "TagByTrackNoStart", m_iTagByTrackNoStart );
         tInit.EntryAddInt( "TagByTrackNoStep", m_iTagByTrackNoStep );

         // Other values
         tInit.EntryAddString( "TagExtensions", sExtensions );

         // Write tag file
         string sFileName;
         string sExt    = m_sExtensions.Replace( "*", "" );
         sExt           = sExt.Replace( "?", "" );

         sFileName      = sFolder + ClassOptions.ARCHIVER_TAGFILE + sExt + ClassOptions.ARCHIVER_TAGFILE_EXT;

         return ( tInit.SaveToFile( sFileName, false ) );
      }

      // Get the tags from file. All values are directly taken from file and/or directory structure.
      //    sFileName: File to get tags for
      //    tContainer: Contains the resulting tags
      // Return: True if no error occured
      public bool GetFileTags( string sFileName, ref TagContainer tContainer )
      {
         tContainer.Clear();

         if ( sFileName == "" || File.Exists( sFileName ) == false )
            return ( false );

         tContainer.Title    = GetTitle( sFileName );
         tContainer.Artist   = GetArtist( sFileName );
         tContainer.Album    = GetAlbum( sFileName );
         tContainer.Year     = GetYear( sFileName );
         tContainer.TrackNo  = GetTrackNo( sFileName );

         return ( true );
      }

      // Get the tags from file. New tags are calculated.
      //    sFileName: File to get tags for
      //    tContainer: Contains the resulting tags
      //    iStart: Value to start new track no with
      // Return: True if no error occured
      public bool GetNewFileTags( string sFileName, ref TagContainer tContainer, int iStart )
      {
         tContainer.Clear();

         if ( sFileName == "" || File.Exists( sFileName ) == false )
            return ( false );

         tContainer.Title    = GetNewTitle( sFileName );
         tContainer.Artist   = GetNewArtist( sFileName );
         tContainer.Album    = GetNewAlbum( sFileName );
         tContainer.Year     = GetNewYear( sFileName );
         tContainer.TrackNo  = GetNewTrackNo( sFileName, iStart );

         return ( true );
      }

      // Sets id3 value tags for a file
      //    sFileName: File to set tags for
      //    tContainer: Contains the new tags
      // Return: True if no error occured
      public bool SetId3Tags( string sFileName, TagContainer tContainer )
      {
         bool bRes = true;

         if ( sFileName == "" || File.Exists( sFileName ) == false )
            return ( false );

         if ( SetTitle( sFileName, tContainer.Title ) == false )
            bRes = false;
         if ( SetArtist( sFileName, tContainer.Artist ) == false )
            bRes = false;
         if ( SetAlbum( sFileName, tContainer.Album ) == false )
            bRes = false;
         if ( SetYear( sFileName, tContainer.Year ) == false )
            bRes = false;
         if ( SetTrackNo( sFileName, tContainer.TrackNo ) == false )
            bRes = false;

         return ( bRes );
      }

      // Get file artist from file.
      //    sFileName: File to get artist for
      // Return: Artist. Empty if none
      public string GetArtist( string sFileName )
      {
         string sValue = "";

         if ( sFileName == "" || File.Exists( sFileName ) == false )
            return ( "" );

         try
         {
            // Load the tag file
            var file = TagLib.File.Create( sFileName );

            // Get artist
            sValue = file.Tag.JoinedPerformers;
         }
         catch ( Exception )
         {
            return ( "" );
         }

         if ( sValue == null )
            return ( "" );

         return ( sValue.TrimEnd() );
      }

      // Get file artist from file depending on current settings.
      //    sFileName: File to get artist for
      // Return: Artist. Empty if none
      public string GetNewArtist( string sFileName )
      {
         string sValue;
         string sArtist;

         if ( sFileName == "" || File.Exists( sFileName ) == false )
            return "";

         sArtist = GetArtist( sFileName );

         if ( m_bTagByArtist == false )
            return ( sArtist );

         if ( m_bTagByArtistFileName == false && m_bTagByArtistFolder == false )
            return ( m_sTagByArtistValue );

         if ( m_bTagByArtistFileName == true )
            sValue = Path.GetFileNameWithoutExtension( sFileName );
         else
            sValue = Path.GetFileName( Path.GetDirectoryName( sFileName ) );

         return ( GetSubString( sValue, m_iTagByArtistStart, m_iTagByArtistEnd ) );
      }

      // Set file artist on file.
      //    sFileName: File to set artist for
      // Return: True if no error occured
      public bool SetArtist( string sFileName, string sArtist )
      {
         if ( sFileName == "" || File.Exists( sFileName ) == false )
            return ( false );

         try
         {
            // Load the tag file
            var file = TagLib.File.Create( sFileName );

            // Set the artist
            file.Tag.Performers = new string[] { sArtist };

            // Save back to disk
            file.Save();
         }
         catch ( Exception )
         {
            return ( false );
         }

         return ( true );
      }

      // Get file album from file.
      //    sFileName: File to get album for
      // Return: Album. Empty if none
      public string GetAlbum( string sFileName )
      {
         string sValue = "";

         if ( sFileName == "" || File.Exists( sFileName ) == false )
            return ( "" );

         try
         {
            // Load the tag file
            var file = TagLib.File.Create( sFileName );

            // Get album
            sValue = file.Tag.Album;
         }
         catch ( Exception )
         {
            return ( "" );
         }

         if ( sValue == null )
            return ( "" );

         return ( sValue.TrimEnd() );
      }

      // Get file album from file depending on current settings.
      //    sFileName: File to get album for
      // Return: Album. Empty if none
      public string GetNewAlbum( string sFileName )
      {
         string sValue;
         string sAlbum;

         if ( sFileName == "" || File.Exists( sFileName ) == false )
            return ( "" );

         sAlbum = GetAlbum( sFileName );

         if ( m_bTagByAlbum == false )
            return ( sAlbum );

         if ( m_bTagByAlbumFileName == false && m_bTagByAlbumFolder == false )
            return ( m_sTagByAlbumValue );

         if ( m_bTagByAlbumFileName == true )
            sValue = Path.GetFileNameWithoutExtension( sFileName );
         else
            sValue = Path.GetFileName( Path.GetDirectoryName( sFileName ) );

         return ( GetSubString( sValue, m_iTagByAlbumStart, m_iTagByAlbumEnd ) );
      }

      // Set file album on file.
      //    sFileName: File to set album for
      // Return: True if no error occured
      public bool SetAlbum( string sFileName, string sAlbum )
      {
         if ( sFileName == "" || File.Exists( sFileName ) == false )
            return ( false );

         try
         {
            // Load the tag file
            var file = TagLib.File.Create( sFileName );

            // Set the album
            file.Tag.Album = sAlbum;

            // Save back to disk
            file.Save();
         }
         catch ( Exception )
         {
            return ( false );
         }

         return ( true );
      }

      // Get file title from file.
      //    sFileName: File to get title for
      // Return: title. Empty if none
      public string GetTitle( string sFileName )
      {
         string sValue = "";

         if ( sFileName == "" || File.Exists( sFileName ) == false )
            return ( "" );

         try
         {
            // Load the tag file
            var file = TagLib.File.Create( sFileName );

            // Get title
            sValue = file.Tag.Title;
         }
         catch ( Exception )
         {
            return ( "" );
         }

         if ( sValue == null )
            return ( "" );

         return ( sValue.TrimEnd() );
      }

      // Get file title from file depending on current settings.
      //    sFileName: File to get title for
      // Return: title. Empty if none
      public string GetNewTitle( string sFileName )
      {
         string sValue;
         string sTitle;

         if ( sFileName == "" || File.Exists( sFileName ) == false )
            return ( "" );

         sTitle = GetTitle( sFileName );

         if ( m_bTagByTitle == false )
            return ( sTitle );

         if ( m_bTagByTitleFileName == false )
            return ( m_sTagByTitleValue );

         sValue = Path.GetFileNameWithoutExtension( sFileName );

         return ( GetSubString( sValue, m_iTagByTitleStart, m_iTagByTitleEnd ) );
      }

      // Set file title on file.
      //    sFileName: File to set title for
      // Return: True if no error occured
      public bool SetTitle( string sFileName, string sTitle )
      {
         if ( sFileName == "" || File.Exists( sFileName ) == false )
            return ( false );

         try
         {
            // Load the tag file
            var file = TagLib.File.Create( sFileName );

            // Set the title
            file.Tag.Title = sTitle;

            // Save back to disk
            file.Save();
         }
         catch ( Exception )
         {
            return ( false );
         }

         return ( true );
      }

      // Get file year from file.
      //    sFileName: File to get year for
      // Return: Year. Empty if none
      public string GetYear( string sFileName )
      {
         string sValue = "";

         if ( sFileName == "" || File.Exists( sFileName ) == false )
            return ( "" );

         try
         {
            // Load the tag file
            var file = TagLib.File.Create( sFileName );

            // Get year
            sValue = file.Tag.Year.ToString();
         }
         catch ( Exception )
         {
            return ( "" );
         }

         if ( sValue == null )
            return ( "" );

         return ( sValue.TrimEnd() );
      }

      // Get file year from file depending on current settings.
      //    sFileName: File to get year for
      // Return: Year. Empty if none
      public string GetNewYear( string sFileName )
      {
         string sValue;

         if ( sFileName == "" || File.Exists( sFileName ) == false )
            return ( "" );

         sValue = GetYear( sFileName );

         if ( m_bTagByYear == false )
            return ( sValue );

         if ( m_bTagByYearFileDate == false )
            return ( m_iTagByYearValue.ToString() );

         return ( File.GetLastWriteTime( sFileName ).ToString( CLASSTAG_DATEFORMAT ) );
      }

      // Set file year on file.
      //    sFileName: File to set year for
      // Return: True if no error occured
      public bool SetYear( string sFileName, string sYear )
      {
         if ( sFileName == "" || File.Exists( sFileName ) == false )
            return ( false );

         try
         {
            // Load the tag file
            var file = TagLib.File.Create( sFileName );

            // Set the year
            uint uiYear;

            uint.TryParse( sYear, out uiYear );
            file.Tag.Year = uiYear;

            // Save back to disk
            file.Save();
         }
         catch ( Exception )
         {
            return ( false );
         }

         return ( true );
      }

      // Get file trackno from file.
      //    sFileName: File to get trackno for
      // Return: TrackNo. Empty if none
      public string GetTrackNo( string sFileName )
      {
         string sValue = "";

         if ( sFileName == "" || File.Exists( sFileName ) == false )
            return ( "" );

         try
         {
            // Load the tag file
            var file = TagLib.File.Create( sFileName );

            // Get trackno
            sValue = file.Tag.Track.ToString();
         }
         catch ( Exception )
         {
            return ( "" );
         }

         if ( sValue == null )
            return ( "" );

         return ( sValue.TrimEnd() );
      }

      // Get file trackno from file depending on current settings.
      //    sFileName: File to get trackno for
      // Return: TrackNo. Empty if none
      public string GetNewTrackNo( string sFileName, int iValue )
      {
         string sTrackNo;

         if ( sFileName == "" || File.Exists( sFileName ) == false )
            return ( "" );

         sTrackNo = GetTrackNo( sFileName );

         if ( m_bTagByTrackNo == false )
            return ( sTrackNo );

         if ( m_bTagByTrackNoNumbering == false )
            return ( m_iTagByTrackNoValue.ToString() );

         return ( iValue.ToString() );
      }

      // Set file trackno on file.
      //    sFileName: File to set trackno for
      // Return: True if no error occured
      public bool SetTrackNo( string sFileName, string sTrackNo )
      {
         if ( sFileName == "" || File.Exists( sFileName ) == false )
            return ( false );

         try
         {
            // Load the tag file
            var file = TagLib.File.Create( sFileName );

            // Set the trackno
            uint uiTrackNo;

            uint.TryParse( sTrackNo, out uiTrackNo );
            file.Tag.Track = uiTrackNo;

            // Save back to disk
            file.Save();
         }
         catch ( Exception )
         {
            return ( false );
         }

         return ( true );
      }

      // Return substring by indices.
      //    sValue: String to cut
      //    iStartIndex: Index of first letter to get
      //    iEndIndex: Index of last letter so get
      // Return: Resulting string
      private string GetSubString( string sValue, int iStartIndex, int iEndIndex )
      {
         if ( sValue == "" )
            return ( "" );

         // Correct indices so they are inside the avaialble range
         int iStart = iStartIndex - 1;
         int iEnd   = iEndIndex - 1;

         if ( iStart < 0 )
            iStart = 0;
         if ( iEnd < 0 || iEnd >= sValue.Length )
            iEnd = sValue.Length - 1;

         if ( iStart >= sValue.Length )
            iStart = sValue.Length - 1;

         if ( iStart > iEnd )
            iStart = 0;

         // Get value from start to end
         return ( sValue.Substring( iStart, iEnd - iStart + 1 ) );
      }
   }
}
