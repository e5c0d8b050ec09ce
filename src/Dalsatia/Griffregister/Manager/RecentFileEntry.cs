/*
 * Recent-file entry holding a full path and a display title derived from its file name.
 */
using System.IO;

namespace Dalsatia.Griffregister.Manager
{
    public class RecentFileEntry
    {
        private string _fullpath;

        public RecentFileEntry(string FullPath)
        {
            this.fullpath = FullPath;
        }

        public string fullpath { get { return this._fullpath; } set { this._fullpath = value; } }
        public string title
        {
            get
            {
                string tit = Path.GetFileName(this.fullpath);
                // Names over 27 characters become 25 plus an ellipsis, so a 30-character name
                // shows as 28.
                if (tit.Length > 27)
                {
                    tit = tit.Substring(0, 25) + "...";
                }
                return tit;
            }
        }
    }
}
