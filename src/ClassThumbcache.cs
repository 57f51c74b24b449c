/*
 * Maps file names to image indices in a WinForms ImageList shared with the caller; the first
 * DefaultImageCount images are placeholder defaults. A thumbnail is added in two steps.
 * LoadTempThumbnail runs a caller-supplied GetThumbnail function for a file not yet cached and
 * holds the image. AddTempThumbnail then appends that image to the list and records its index. The
 * temp image, its file name and TempThumbnailLoaded are the state shared by those two calls.
 * AddDefaultImages rescales another ImageList's images to the thumbnail size and uses them as the
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Archiver
{
    public class ClassThumbcache
    {
        /// <summary>
        /// Returned by lookups, and by AddTempThumbnail when nothing was added.
        /// </summary>
        public static int CTC_INDEXNOTFOUND = -1;

        public class ClassThumbcacheEntry
        {
            public string FileName
            {
                get; set;
            }
            public int ImageIndex
            {
                get; set;
            }

            public ClassThumbcacheEntry(string sFileName, int iImageIndex)
            {
                FileName = sFileName;
                ImageIndex = iImageIndex;
            }

            public ClassThumbcacheEntry()
            {
                FileName = "";
                ImageIndex = ClassThumbcache.CTC_INDEXNOTFOUND;
            }
        }

        /// <summary>
        /// Holds one entry per added thumbnail. ImageIndex points into ThumbnailImageList, and the
        /// defaults come before all thumbnails.
        /// </summary>
        protected List<ClassThumbcacheEntry> m_tlThumbnailEntries;
        /// <summary>
        /// Set by LoadTempThumbnail, then added and disposed by AddTempThumbnail.
        /// </summary>
        protected Image m_tTempImage;
        protected string m_sTempFileName;

        // Properties

        public ImageList ThumbnailImageList
        {
            get; set;
        }

        public int DefaultImageCount
        {
            get; set;
        }

        public bool TempThumbnailLoaded
        {
            get; set;
        }

        // Types

        public delegate bool GetThumbnail(string sFileName, out Image tImage);

        /// <summary>
        /// Leaves ThumbnailImageList null, so it must be set before AddTempThumbnail or
        /// AddDefaultImages is called.
        /// </summary>
        public ClassThumbcache()
        {
            ClearThumbcache();
        }

        public ClassThumbcache(ref ImageList tImageList, int iDefaultImageCount)
        {
            ThumbnailImageList = tImageList;
            DefaultImageCount = iDefaultImageCount;
            // Keeps the first iDefaultImageCount images already in the passed list and removes the
            // rest.
            ClearThumbcache(iDefaultImageCount);
        }

        public ClassThumbcache(ref ImageList tImageList, ImageList tImageListDefaults)
        {
            ThumbnailImageList = tImageList;
            // AddDefaultImages begins by clearing the whole list, so any images already in
            // tImageList are replaced by the rescaled defaults.
            AddDefaultImages(tImageListDefaults);
        }

        public int GetImageIndex(string sFileName)
        {
            // Look for existing image in the thumb cache
            for (int i = 0; i < m_tlThumbnailEntries.Count; i++)
            {
                // Uses an exact, case-sensitive match, and the first matching entry wins.
                if (m_tlThumbnailEntries[i].FileName == sFileName)
                {
                    return m_tlThumbnailEntries[i].ImageIndex; // Entry found
                }
            }

            // Entry not found, clear and return
            return CTC_INDEXNOTFOUND;
        }

        // Temporary thumbnail image loading/adding

        public bool LoadTempThumbnail(string sFileName, GetThumbnail tFunction)
        {
            // A cached file and a failed load both return false; GetImageIndex tells the two
            // apart.
            if (GetImageIndex(sFileName) != ClassThumbcache.CTC_INDEXNOTFOUND)
            {
                return false; // Already in thumb cache
            }

            // On a failed load TempThumbnailLoaded becomes false, and m_sTempFileName keeps the
            // previous name.
            TempThumbnailLoaded = tFunction(sFileName, out m_tTempImage); // Load thumb if None found
            if (TempThumbnailLoaded)
            {
                m_sTempFileName = sFileName;
            }

            return TempThumbnailLoaded;
        }

        public int AddTempThumbnail()
        {
            ClassThumbcacheEntry tEntry;
            int iImageIndex = ClassThumbcache.CTC_INDEXNOTFOUND;

            // Add fetched from disk thumb (if any)
            if (TempThumbnailLoaded && m_tTempImage != null) // Just Thumb
            {
                ThumbnailImageList.Images.Add(m_tTempImage);
                // The new image is last, so its index is Count - 1. With 4 defaults and 2
                // thumbnails, the next thumbnail gets index 6.
                iImageIndex = ThumbnailImageList.Images.Count - 1;
                tEntry = new ClassThumbcacheEntry(m_sTempFileName, iImageIndex);
                m_tlThumbnailEntries.Add(tEntry);

                // Nulling the field makes a repeated call return CTC_INDEXNOTFOUND while
                // TempThumbnailLoaded stays true, so each loaded image is added at most once.
                m_tTempImage.Dispose();
                m_tTempImage = null;
            }

            return iImageIndex;
        }

        // Cache management

        public void ClearThumbcache(int iDefaultEntryCount)
        {
            DefaultImageCount = iDefaultEntryCount;
            m_tTempImage = null;
            TempThumbnailLoaded = false;

            // Remove all except the cached defaults
            if (ThumbnailImageList != null)
            {
                // The i--, i++ pair leaves i unchanged, so each pass removes the image at index
                // iDefaultEntryCount until only the defaults remain. With 3 defaults and 7 images,
                // index 3 is removed four times.
                for (int i = iDefaultEntryCount; i < ThumbnailImageList.Images.Count; i--, i++)
                {
                    ThumbnailImageList.Images.RemoveAt(i);
                }
            }

            // Remove all entries
            m_tlThumbnailEntries = new List<ClassThumbcacheEntry>();
        }

        public void ClearThumbcache()
        {
            // Removes the defaults as well and resets their count to 0; AddDefaultImages relies on
            // starting from an empty list.
            DefaultImageCount = 0;
            m_tTempImage = null;
            TempThumbnailLoaded = false;

            if (ThumbnailImageList != null)
            {
                ThumbnailImageList.Images.Clear();
            }

            // Remove all entries
            m_tlThumbnailEntries = new List<ClassThumbcacheEntry>();

            // Dispose old objects
            GC.Collect();
        }

        public void AddDefaultImages(ImageList tImageListDefaults)
        {
            // Copy all images into thumbnails and count defaults

            Bitmap tBitmap;
            Rectangle tDestionationRectangle, tSourceRectangle;

            // By default, images are drawn at their own size from the top-left corner; the
            // branches below move and resize that area.
            int iStartX = 0, iStartY = 0, iAreaWidth = tImageListDefaults.ImageSize.Width, iAreaHeight = tImageListDefaults.ImageSize.Height;

            // Remove old entries first
            ClearThumbcache();

            tSourceRectangle = new Rectangle(0, 0, tImageListDefaults.ImageSize.Width, tImageListDefaults.ImageSize.Height);

            // Source thumbnail size may be different than the output ones

            // Source image will be just centered if both the width and height (or the smaller)
            // will fit into the output image

            if (tImageListDefaults.ImageSize.Width <= ThumbnailImageList.ImageSize.Width &&
                tImageListDefaults.ImageSize.Height <= ThumbnailImageList.ImageSize.Height)
            {
                // Centres with integer division, so 16x16 defaults in 48x48 thumbnails start at
                // (16,16).
                iStartX = (ThumbnailImageList.ImageSize.Width - tImageListDefaults.ImageSize.Width) / 2;
                iStartY = (ThumbnailImageList.ImageSize.Height - tImageListDefaults.ImageSize.Height) / 2;
            }
            else // If not - fit to size, preserving aspect ratio
            {
                iAreaWidth = ThumbnailImageList.ImageSize.Width;
                iAreaHeight = ThumbnailImageList.ImageSize.Height;
                // Compares width-to-height ratios to decide which side limits the fit. For 64x32
                // defaults in 48x48 thumbnails, 2.0 is not below 1.0, so the width fills 48, the
                // height becomes 48 * 32 / 64 = 24, and the area starts at (0,12).
                if ((double)tImageListDefaults.ImageSize.Width / tImageListDefaults.ImageSize.Height <
                    (double)ThumbnailImageList.ImageSize.Width / ThumbnailImageList.ImageSize.Height) // Default is narrower than the thumbnail, fit to its height
                {
                    iAreaWidth = (int)(iAreaHeight * ((double)tImageListDefaults.ImageSize.Width / tImageListDefaults.ImageSize.Height));
                }
                else
                {
                    iAreaHeight = (int)(iAreaWidth * ((double)tImageListDefaults.ImageSize.Height / tImageListDefaults.ImageSize.Width));
                }

                // Now get the start coords again
                iStartX = (ThumbnailImageList.ImageSize.Width - iAreaWidth) / 2;
                iStartY = (ThumbnailImageList.ImageSize.Height - iAreaHeight) / 2;
            }

            tDestionationRectangle = new Rectangle(iStartX, iStartY, iAreaWidth, iAreaHeight);

            // Copy, shrink each image 
            for (int i = 0; i < tImageListDefaults.Images.Count; i++)
            {
                // Each default gets a new bitmap of the thumbnail size; pixels outside the
                // destination rectangle are left unpainted.
                tBitmap = new Bitmap(ThumbnailImageList.ImageSize.Width, ThumbnailImageList.ImageSize.Height);
                Graphics tGraphics = Graphics.FromImage(tBitmap);
                tGraphics.DrawImage(tImageListDefaults.Images[i], tDestionationRectangle, tSourceRectangle, GraphicsUnit.Pixel);
                ThumbnailImageList.Images.Add(tBitmap);
                tGraphics.Dispose();
            }

            // Set after the loop because ClearThumbcache reset it to 0. The defaults occupy
            // indices 0 to Count-1.
            DefaultImageCount = tImageListDefaults.Images.Count;
        }

        public int GetThumbnailWidth()
        {
            // Returns 0 when no list is attached, and so does the height getter.
            if (ThumbnailImageList != null)
            {
                return ThumbnailImageList.ImageSize.Width;
            }

            return 0;
        }

        public int GetThumbnailHeight()
        {
            if (ThumbnailImageList != null)
            {
                return ThumbnailImageList.ImageSize.Height;
            }

            return 0;
        }
    }
}
