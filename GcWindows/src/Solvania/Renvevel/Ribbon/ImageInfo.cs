/*
 * Describes an image by file name, image name and size flag, and converts it to and from one
 * pipe-separated key such as "icons|Save|True".
 */
using System;

namespace Solvania.Renvevel.Ribbon
{
    internal class ImageInfo
    {
        public string FileName = "";
        public string ImgName = "";
        public bool IsSamall = true;

        /// <summary>
        /// Only a key with exactly three parts is accepted. Otherwise the fields are left untouched
        /// and false is returned, which also happens when a name contains '|'. The names are
        /// assigned before bool.Parse runs, so a third part other than True or False (in any case)
        /// throws after they have already changed.
        /// </summary>
        public bool FromKey( string key )
        {
            string[] ss = key.Split( '|' );
            if ( ss.Length == 3 )
            {
                FileName = ss[0];
                ImgName = ss[1];
                IsSamall = bool.Parse( ss[2] );
                return true;
            }
            return false;
        }

        public string Key
        {
            get
            {
                return FileName + "|" + ImgName + "|" + IsSamall.ToString();
            }
        }
    }
}
