/*
 * Declares a sealed, disposable extractor for a zip archive opened by path, with or without a
 * password. It lists the archive's entries as ZipFileInfo records and extracts one entry or all
 * entries to a destination. Every constructor, method and property accessor, including those of
 * ZipFileInfo, raises Runtime.Exception with ErrorStatus.NotImplementedYet. So neither constructor
 * returns an instance, and no member returns a value.
 */
using System;
using System.Collections.Generic;

namespace Solvania.Renvevel.Internal
{
    public sealed class ZipExtractor : IDisposable
    {
        public ZipExtractor(string zipFile)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Takes a password alongside the archive path and raises the same exception as the
        /// single-argument constructor.
        /// </summary>
        public ZipExtractor(string zipFile, string password)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void Extract(ZipFileInfo file, string destination)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void ExtractAll(string destination)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Its elements are of the type that Extract takes as its first argument, and the getter
        /// raises the NotImplementedYet exception.
        /// </summary>
        public IEnumerable<ZipFileInfo> Files
        {
            get
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
        }


        #region IDisposable Members
        private void ReleaseUnmanaged()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        private void DisposeManaged()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Chooses exactly one cleanup path: true runs DisposeManaged and false runs
        /// ReleaseUnmanaged, so the managed branch does not also call ReleaseUnmanaged here.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.DisposeManaged();
            }
            else
            {
                this.ReleaseUnmanaged();
            }
        }

        public void Dispose()
        {
            // Dispose(true) runs before SuppressFinalize, so an exception thrown by DisposeManaged
            // leaves Dispose and SuppressFinalize is not called.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// The constructor is internal, so code outside this assembly cannot create an entry record
        /// itself.
        /// </summary>
        public class ZipFileInfo
        {
            internal ZipFileInfo()
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }

            public Int32 Crc
            {
                get
                {
                    throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
                }
                // The setter is internal, so Crc is read-only outside the assembly, and both
                // accessors raise NotImplementedYet.
                internal set
                {
                    throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
                }
            }

            public Int32 CompressedSize
            {
                get
                {
                    throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
                }
            }

            public Int32 UncompressedSize
            {
                get
                {
                    throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
                }
            }

            public string FilePath
            {
                get
                {
                    throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
                }
            }

            public DateTime LastWriteTime
            {
                get
                {
                    throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
                }
            }

            public bool IsDirectory
            {
                get
                {
                    throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
                }
            }
        }
    }

}
