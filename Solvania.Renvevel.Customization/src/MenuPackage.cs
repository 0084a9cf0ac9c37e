/*
 * Wraps a System.IO.Packaging zip package of customization parts. It can create, read or write
 * such a package, hands out part streams, and keeps a side table of per-part modification times.
 * The table is loaded from the Menu_Package_Info.xml part when a package is opened. Dispose writes
 * it back to that part and then closes the package, but the write only happens when the package
 * was opened with write access. New parts get a MIME type and a package-level relationship chosen
 * from their extension, and GetRelationshipsByType later lists parts through those relationships.
 * Static helpers classify image monikers, decode images out of a package and copy parts between
 * packages, each opening and disposing its own instances.
 */
using Solvania.Renvevel.Customization;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Packaging;
using System.Xml;
using System.Windows.Media.Imaging;

namespace Solvania.Renvevel.Customization
{
    #region Menu Package
    public sealed class MenuPackage : IDisposable
    {
        #region Public Strings
        public const string Header = "Header.cui";

        // Tree View types
        public const string RibbonRoot = "RibbonRoot.cui";
        public const string WorkspaceRoot = "WorkspaceRoot.cui";

        public const string QuickAccessToolbarRoot = "QuickAccessToolbarRoot.cui";

        // Individual cui file types
        internal const string AcceleratorRoot = "AcceleratorRoot.cui";
        internal const string DoubleClickRoot = "DoubleClickRoot.cui";
        internal const string DigitizerButtonRoot = "DigitizerButtonRoot.cui";
        internal const string ImageMenuRoot = "ImageMenuRoot.cui";
        internal const string LSPFiles = "LSPFiles.cui";
        /// <summary>
        /// Relationship types that CreatePackagePartStream attaches at package level: CUI for .cui
        /// parts and Image for image parts. GetRelationshipsByType takes one of these to list the
        /// matching part URIs.
        /// </summary>
        internal const string RelationshipCUI = "CUI";
        internal const string RelationshipImage = "Image";
        internal const string MenuGroup = "MenuGroup.cui";
        internal const string MouseButtonRoot = "MouseButtonRoot.cui";
        internal const string OverrideRoot = "OverrideRoot.cui";
        internal const string PopMenuRoot = "PopMenuRoot.cui";
        internal const string PanelSetRoot = "PanelSetRoot.cui";
        internal const string QuickPropertiesRoot = "QuickPropertiesRoot.cui";
        internal const string RolloverTooltipRoot = "RolloverTooltipRoot.cui";
        internal const string ScreenMenuRoot = "ScreenMenuRoot.cui";
        internal const string ToolbarRoot = "ToolbarRoot.cui";
        internal const string ToolPanelRoot = "ToolPanelRoot.cui";
        internal const string TabletMenuRoot = "TabletMenuRoot.cui";
        /// <summary>
        /// Has no extension and is never created as a part here. GetPackagePartStreamForWrite
        /// stamps it in the date table whenever an existing image part is opened for writing, so
        /// this one entry records the latest image change.
        /// </summary>
        internal const string VirtualMNRRoot = "VirtualMNRRoot";
        #endregion

        #region Private Strings
        /// <summary>
        /// These are compared with the lowercased result of Path.GetExtension in
        /// CreatePackagePartStream, so each value must stay lowercase and keep its leading dot.
        /// </summary>
        private const string EXTENSION_ICO = ".ico";
        private const string EXTENSION_CUI = ".cui";
        private const string EXTENSION_BMP = ".bmp";
        private const string EXTENSION_XML = ".xml";
        private const string EXTENSION_PNG = ".png";
        private const string EXTENSION_DIB = ".dib";
        private const string EXTENSION_RLE = ".rle";
        #endregion
        #region Public Methods
        /// <summary>
        /// Writes the date table back if the package is writable, then closes it. Does nothing when
        /// no package is open.
        /// </summary>
        public void Dispose()
        {
            CloseAndSavePackage();
        }
        #endregion

        #region Internal Members
        /// <summary>
        /// Creates a new package file, replacing any existing file, and starts an empty date table.
        /// A package already open in this instance is saved and closed first. Returns IsOpening, so
        /// the result is false when Package.Open throws.
        /// </summary>
        internal bool CreateCuixPackage(string strZipfile)
        {
            if (IsOpening)
                CloseAndSavePackage();
            try
            {
                Package pkg = Package.Open(strZipfile, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                PackageFileName = strZipfile;
                // The cast yields null for a package that is not a ZipPackage, and IsOpening then
                // reports false.
                _package = pkg as ZipPackage;
                _modifyPartDates = new Dictionary<Uri, DateTime>();
            }
            catch
            {
                // Package.Open threw before anything was assigned to _package, so only the fields
                // need resetting.
                Clear();
            }

            return IsOpening;
        }



        /// <summary>
        /// Opens an existing package read-only, letting other readers share the file, and loads the
        /// date table from Menu_Package_Info.xml. Any failure, including a malformed info part,
        /// closes the package and returns false.
        /// </summary>
        public bool OpenPackageForRead(string zipfile)
        {
            if (IsOpening)
                CloseAndSavePackage();
            try
            {
                Package pkg = Package.Open(zipfile, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                PackageFileName = zipfile;
                _package = pkg as ZipPackage;
                _modifyPartDates = new Dictionary<Uri, DateTime>();
                // Loading has to come after _package and the new dictionary are assigned, because
                // it reads through GetPartStreamForRead and fills _modifyPartDates.
                LoadMenuPackage();
            }
            catch
            {
                Close();
                Clear();
            }

            return IsOpening;
        }

        /// <summary>
        /// Same as OpenPackageForRead but with read-write access, and the file must already exist.
        /// Because of that access, Dispose saves the date table back.
        /// </summary>
        internal bool OpenCuixPackageForWrite(string strZipfile)
        {
            if (IsOpening)
                CloseAndSavePackage();
            try
            {
                Package pkg = Package.Open(strZipfile, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);
                PackageFileName = strZipfile;
                _package = pkg as ZipPackage;
                _modifyPartDates = new Dictionary<Uri, DateTime>();
                LoadMenuPackage();
            }
            catch
            {
                Close();
                Clear();
            }

            return IsOpening;
        }

        /// <summary>
        /// True only while a ZipPackage is held. When it is false, most members return null or
        /// false, or throw IOException.
        /// </summary>
        internal bool IsOpening
        {
            get { return (null != _package); }
        }

        public System.String PackageFileName { get; private set; }


        #region Package Methods
        /// <summary>
        /// Returns false rather than throwing when no package is open or when the name cannot be
        /// turned into a part URI.
        /// </summary>
        public bool HasPart(System.String partname)
        {
            System.ArgumentNullException.ThrowIfNull(partname, nameof(partname));

            if (IsOpening)
            {
                try
                {
                    System.Uri targetUri = CreatePartUriOfName(partname);
                    return _package.PartExists(targetUri);
                }
                catch { }
            }

            return false;
        }

        /// <summary>
        /// Does nothing when the package is closed or the name is invalid. The part's entry in the
        /// date table is left in place.
        /// </summary>
        internal void DeletePartByUri(string strPartname)
        {
            System.ArgumentNullException.ThrowIfNull(strPartname, "partname");

            if (IsOpening)
            {
                try
                {
                    System.Uri uri = CreatePartUriOfName(strPartname);
                    _package.DeletePart(uri);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Returns the original strings of the part URIs, or null when no package is open.
        /// </summary>
        internal StringCollection GetPartCollection()
        {
            if (IsOpening)
            {
                StringCollection nameCollection = new StringCollection();
                PackagePartCollection parts = _package.GetParts();
                foreach (PackagePart part in parts)
                {
                    string partName = part.Uri.OriginalString;
                    //... relationship parts are listed by GetParts as well, skip them.
                    if (partName.IndexOf(".rels") == -1)
                        nameCollection.Add(partName);
                }
                return nameCollection;
            }
            return null;
        }

        /// <summary>
        /// Lists the targets of package-level relationships of the given type, which
        /// CreatePackagePartStream adds for .cui and image parts. Returns null when no package is
        /// open.
        /// </summary>
        internal StringCollection GetRelationshipsByType(string strRel)
        {
            if (IsOpening)
            {
                StringCollection nameCollection = new StringCollection();
                PackageRelationshipCollection relationshipCollection = _package.GetRelationshipsByType(strRel);
                foreach (PackageRelationship relationship in relationshipCollection)
                {
                    if (relationship != null)
                    {
                        string partName = relationship.TargetUri.OriginalString;
                        nameCollection.Add(partName);
                    }
                }
                return nameCollection;
            }
            return null;
        }

        /// <summary>
        /// Reads the date table, not zip entry timestamps. A part has a date only if it was listed
        /// in Menu_Package_Info.xml, created through CreatePackagePartStream, or stamped by
        /// UpdatePartModifiedByDate. Throws IOException when no package is open.
        /// </summary>
        public bool TryGetPartModifiedDate(System.String partname, out System.DateTime modDate)
        {
            System.ArgumentNullException.ThrowIfNull(partname, nameof(partname));

            if (IsOpening)
            {
                System.Uri targetUri = CreatePartUriOfName(partname);
                return _modifyPartDates.TryGetValue(targetUri, out modDate);
            }
            else
                throw new IOException("TryGetPartModifiedDate(), package not open");
        }

        /// <summary>
        /// Throws IOException both when the package is closed (the exception comes from
        /// TryGetPartModifiedDate) and when the part has no entry. The initial value is always
        /// overwritten through the out parameter.
        /// </summary>
        internal DateTime GetPartModifiedDate(string strPartname)
        {
            DateTime modDate = DateTime.Now;
            if (TryGetPartModifiedDate(strPartname, out modDate))
                return modDate;
            else
                throw new IOException("GetPartModifiedDate(), date stamp does not exist");
        }

        /// <summary>
        /// Stamps the current local time for the name, adding or replacing its entry. The part
        /// itself need not exist, which is how VirtualMNRRoot gets stamped.
        /// </summary>
        internal void UpdatePartModifiedByDate(string strPartname)
        {
            System.ArgumentNullException.ThrowIfNull(strPartname, "partname");
               

          if (IsOpening)
            {
                Uri uri = CreatePartUriOfName(strPartname);

                if (!_modifyPartDates.ContainsKey(uri))
                    AddModifyDict(uri, DateTime.Now);
                else
                    _modifyPartDates[uri] = DateTime.Now;
            }
            else
                throw new IOException("UpdatePartModifiedDate(), package not open");
        }

        /// <summary>
        /// Reads the stream
        /// </summary>
        /// <param name="partname"></param>
        /// <returns></returns>
        public Stream GetPartStreamForRead(System.String partname)
        {
            // Returns a read-only stream, or null when the part is missing or the name is invalid.
            // Throws IOException only when no package is open.
            System.ArgumentNullException.ThrowIfNull(partname, nameof(partname));

            if (IsOpening)
            {
                try
                {
                    System.Uri targetUri = CreatePartUriOfName(partname);

                    if (_package.PartExists(targetUri))
                    {
                        PackagePart packagePart = _package.GetPart(targetUri);
                        if (packagePart != null)
                            return packagePart.GetStream(FileMode.Open, FileAccess.Read);
                    }
                }
                catch { }

                return null;
            }
            else
                throw new IOException("MenuPackage package not open");
        }

        /// <summary>
        /// Opens an existing part for writing and truncates it, or creates the part when
        /// createIfNotFound is set. Returns null when the part is missing and creation was not
        /// requested, or on any caught failure. Throws IOException when no package is open.
        /// </summary>
        internal Stream GetPackagePartStreamForWrite(string strPartname, bool createIfNotFound)
        {
            System.ArgumentNullException.ThrowIfNull(strPartname, "partname");

            if (IsOpening)
            {
                try
                {
                    System.Uri targetUri = CreatePartUriOfName(strPartname);

                    if (_package.PartExists(targetUri))
                    {
                        // Get the stream to write the bytes
                        Stream stream = null;

                        PackagePart packagePart = _package.GetPart(targetUri);

                        if (packagePart != null)
                        {
                            //... Need to update the dictionary that keeps track of when an item was modified.
                            if (packagePart.ContentType.Contains("image"))
                                UpdatePartModifiedByDate(VirtualMNRRoot);

                            // Rewriting an existing non-image part leaves the date table
                            // unchanged.
                            stream = packagePart.GetStream(FileMode.Open, FileAccess.Write);
                            // Truncating first means a shorter write cannot leave the tail of the
                            // previous content in the part.
                            stream.SetLength(0);
                        }

                        return stream;
                    }
                    else if (createIfNotFound)
                        return CreatePackagePartStream(strPartname);
                }
                catch
                {

                }
            }
            else
                throw new IOException("GetPackagePartStreamForWrite(), package not open");

            return null;
        }

        /// <summary>
        /// Creates a part compressed at maximum, typed from its extension, and returns a write
        /// stream to it. Throws IOException when no package is open. An already existing part or
        /// any other failure returns null, because the catch below swallows the exception.
        /// </summary>
        internal Stream CreatePackagePartStream(string strPartname)
        {
            System.ArgumentNullException.ThrowIfNull(strPartname, "partname");


            if (!IsOpening)
                throw new IOException("CreatePartStream(), package not open");

            try
            {
                System.Uri targetUri = CreatePartUriOfName(strPartname);

                if (_package.PartExists(targetUri))
                    throw new IOException("CreatePackagePartStream(), package part already exists");

                string strRel = null;
                string strMimeType;
                string strExt = Path.GetExtension(strPartname);

                // Example: Icons/Save.PNG gives .PNG, which lowercases to .png, so the part
                // becomes image/png with an Image relationship. An .xml part is text/xml with no
                // relationship, and an unknown or missing extension falls to text/plain with none.
                switch (strExt.ToLower())
                {
                    case EXTENSION_ICO:
                        strMimeType = "image/vnd.microsoft.icon";
                        strRel = RelationshipImage;
                        break;

                    case EXTENSION_CUI:
                        strMimeType = "text/xml";
                        strRel = RelationshipCUI;
                        break;

                    case EXTENSION_BMP:
                        strMimeType = "image/bmp";
                        strRel = RelationshipImage;
                        break;
                    case EXTENSION_XML:
                        strMimeType = "text/xml";

                        break;
                    case EXTENSION_PNG:
                        strMimeType = "image/png";
                        strRel = RelationshipImage;
                        break;
                    case EXTENSION_DIB:
                        strMimeType = "image/x-dib";
                        strRel = RelationshipImage;
                        break;
                    case EXTENSION_RLE:
                        strMimeType = "image/rle";
                        strRel = RelationshipImage;
                        break;
                    default:
                        strMimeType = "text/plain";
                        break;
                }

                PackagePart packagePart = _package.CreatePart(targetUri, strMimeType, CompressionOption.Maximum);

                // The relationship is created on the package rather than on a part, and it is what
                // GetRelationshipsByType enumerates.
                if (strRel != null)
                    _ = _package.CreateRelationship(targetUri, TargetMode.Internal, strRel);

                // Uses indexer assignment rather than AddModifyDict, so a leftover entry for a
                // previously deleted part is overwritten instead of throwing.
                _modifyPartDates[targetUri] = DateTime.Now;

                return packagePart.GetStream(FileMode.OpenOrCreate, FileAccess.Write);
            }
            catch
            {

            }

            return null;
        }

        /// <summary>
        /// Results of GetInternalImageType. eResourceImage is for names without a dot,
        /// ePackageLooseFile for paths that continue past the package extension, eFSLooseFile for
        /// other file paths, and eUnknown for empty input or a path ending exactly at the package
        /// extension.
        /// </summary>
        public enum ImageType
        {
            eUnknown,
            eResourceImage,
            ePackageLooseFile,
            eFSLooseFile
        }

        /// <summary>
        /// Classifies without a resolver, so a bare file name like a.png is reported as
        /// eFSLooseFile.
        /// </summary>
        public static ImageType GetImageType(string imgMoniker)
        {
            return GetInternalImageType(imgMoniker, null);
        }

        /// <summary>
        /// Decides by the shape of the string alone and touches no files. SAVE_16 has no dot and
        /// gives eResourceImage. C:\img\a.png has a backslash after index 0 and gives eFSLooseFile.
        /// a.png with resolver D:\res is retried as D:\res\a.png, which then gives eFSLooseFile.
        /// Only backslashes count in the directory test.
        /// </summary>
        internal static ImageType GetInternalImageType(string strImgMoniker, string resolver)
        {
            if (!string.IsNullOrEmpty(strImgMoniker))
            {
                string strName = Path.GetFileName(strImgMoniker);

                //... If no suffix is found then it is a resource.
                if (string.IsNullOrEmpty(strName) || (strName.IndexOf('.') < 0))
                    return ImageType.eResourceImage;
                //... check to see if there is a package name contained - if not handle as a FS file.
                else if (!strImgMoniker.Contains(CustomizationSection.EXTENSION_OPC))
                {
                    //... If no directory then use path resolver else a fully qualified file location was identified.
                    if ((strImgMoniker.LastIndexOf('\\') > 0) || (string.IsNullOrEmpty(resolver)))
                        return ImageType.eFSLooseFile;
                    else
                    {
                        //... resolve the file name against the resolver path.
                        return GetInternalImageType(Path.Combine(resolver, strImgMoniker), null);
                    }
                }
                else
                {
                    //...The file name assumption is that there is a .cui(x) within the format to be kept - that is a file 
                    //... within the package and not FS.
                    int iStartPos = strImgMoniker.LastIndexOf(CustomizationSection.EXTENSION_OPC);
                    // Uses the last occurrence of the package extension, so everything after it is
                    // treated as the name inside the package.
                    int lengthStrOPC = CustomizationSection.EXTENSION_OPC.Length;
                    //... if there is nothing to show then it is considered invalid.
                    if (string.IsNullOrEmpty(strImgMoniker.Substring(iStartPos + lengthStrOPC)))
                        return ImageType.eUnknown;
                    else
                        return ImageType.ePackageLooseFile;
                }
            }

            return ImageType.eUnknown;
        }

        /// <summary>
        /// Returns null when the package cannot be opened or lacks the part. The bytes are copied
        /// into a MemoryStream because a GDI+ Bitmap keeps reading its source stream, and the part
        /// stream is gone once the finally block disposes the package.
        /// </summary>
        internal static Bitmap GetBmFromPackage(string strPackageName, string strImageName)
        {
            MenuPackage cuixPackage = new MenuPackage();
            Bitmap bitmap = null;

            if (cuixPackage.OpenPackageForRead(strPackageName))
            {
                try
                {
                    if (cuixPackage.HasPart(strImageName))
                    {
                        Stream stream = cuixPackage.GetPartStreamForRead(strImageName);
                        if (stream != null)
                        {
                            MemoryStream memoryStream = new MemoryStream();
                            stream.CopyTo(memoryStream);
                            memoryStream.Position = 0;
                            bitmap = new Bitmap(memoryStream);
                        }
                    }
                }
                finally
                {
                    cuixPackage.Dispose();
                }
            }
            return bitmap;
        }

        /// <summary>
        /// BitmapCacheOption.OnLoad makes EndInit decode the whole stream at once, so the image
        /// stays usable after the package is disposed below. Returns null when the package cannot
        /// be opened or lacks the part.
        /// </summary>
        internal static BitmapImage GetBmImgFromPackage(string strPackageName, string strImageName)
        {
            MenuPackage cuixPackage = new MenuPackage();
            BitmapImage bitmapImage = null;

            if (cuixPackage.OpenPackageForRead(strPackageName))
            {
                if (cuixPackage.HasPart(strImageName))
                {
                    Stream stream = cuixPackage.GetPartStreamForRead(strImageName);
                    if (stream != null)
                    {
                        stream.Seek(0, SeekOrigin.Begin);
                        bitmapImage = new BitmapImage();
                        bitmapImage.BeginInit();
                        bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                        bitmapImage.StreamSource = stream;
                        bitmapImage.EndInit();
                    }
                }

                cuixPackage.Dispose();
            }
            return bitmapImage;
        }

        /// <summary>
        /// Reads up to src.Length bytes from the current position into a single array. It loops
        /// because Read may return fewer bytes than requested, and it stops early at end of stream.
        /// src must support Length. A null on either side makes it do nothing.
        /// </summary>
        private static void CopyStream(Stream src, Stream dst)
        {
            if (src == null || dst == null)
                return;

            byte[] bytes = new byte[src.Length];
            int totalRead = 0;
            while (totalRead < bytes.Length)
            {
                int read = src.Read(bytes, totalRead, bytes.Length - totalRead);
                if (read <= 0)
                    break;
                totalRead += read;
            }
            dst.Write(bytes, 0, totalRead);
        }

        /// <summary>
        /// Opens the source read-only and the existing destination for writing, then copies each
        /// named part, skipping parts the destination already has unless overwrite is set. Returns
        /// true once both packages opened, even if some parts were absent or not written. Returns
        /// false for an empty name list, an empty path or a failed open.
        /// </summary>
        internal static bool CopyPartsBetweenPackages(string strFromPackage, string strToPackage, System.String[] strPartNames, bool overwrite)
        {
            if (strPartNames.Length == 0)
                return false;

            if (string.IsNullOrEmpty(strFromPackage) || string.IsNullOrEmpty(strToPackage))
                return false;

            MenuPackage fromPackage = new MenuPackage();

            if (fromPackage.OpenPackageForRead(strFromPackage))
            {
                MenuPackage toPackage = new MenuPackage();

                if (toPackage.OpenCuixPackageForWrite(strToPackage))
                {
                    for (int iCount = 0; iCount < strPartNames.Length; iCount++)
                    {
                        //... Copy the part unless it already exists and overwriting is not requested.
                        if (overwrite || !toPackage.HasPart(strPartNames[iCount]))
                        {
                            Stream fromStream = fromPackage.GetPartStreamForRead(strPartNames[iCount]);

                            if (fromStream != null)
                            {
                                // Truncates an existing destination part, or creates a new one,
                                // which also stamps its date and adds its relationship.
                                Stream toStream = toPackage.GetPackagePartStreamForWrite(strPartNames[iCount], true);

                                if (toStream != null)
                                {
                                    CopyStream(fromStream, toStream);
                                    toStream.Close();
                                }

                                fromStream.Close();
                            }
                        }
                    }

                    fromPackage.Dispose();
                    // Disposing the destination writes its updated date table into
                    // Menu_Package_Info.xml and then closes the package, which flushes the copied
                    // parts to the file.
                    toPackage.Dispose();
                    return true;
                }
                else
                {
                    fromPackage.Dispose();
                    return false;
                }
            }
            return false;
        }
        #endregion

        #endregion
        #region Private Members
        /// <summary>
        /// Null whenever no package is open. Members that touch the package test it through
        /// IsOpening.
        /// </summary>
        private ZipPackage _package;
        /// <summary>
        /// Maps part URI to last-modified time and is replaced by a new empty dictionary on each
        /// open. Keys come from CreatePartUriOfName, so the same name always maps to the same key.
        /// </summary>
        private IDictionary<Uri, DateTime> _modifyPartDates;

        /// <summary>
        /// Leaves _modifyPartDates in place; the next open replaces it.
        /// </summary>
        private void Clear()
        {
            _package = null;
            PackageFileName = null;
        }
        /// <summary>
        /// Closing the package flushes pending part changes to the file before the fields are
        /// reset.
        /// </summary>
        private void Close()
        {
            if (null != _package)
            {
                _package.Close();
                Clear();
            }
        }
        /// <summary>
        /// The info part has to be written before Close, while the package can still accept writes.
        /// </summary>
        private void CloseAndSavePackage()
        {
            if (null == _package)
                return;

            SaveMenuPackageByAccess();
            Close();
        }

        /// <summary>
        /// Turns a relative name such as Header.cui into a package part URI. Absolute or malformed
        /// names throw, and callers either catch that or let it propagate.
        /// </summary>
        private Uri CreatePartUriOfName(string strPartname)
        {
            return PackUriHelper.CreatePartUri(new Uri(strPartname, UriKind.Relative));
        }

        /// <summary>
        /// Dictionary.Add throws on a repeated URI, so a duplicate name in Menu_Package_Info.xml
        /// makes the open fail.
        /// </summary>
        private void AddModifyDict(Uri key, DateTime value)
        {
            _modifyPartDates.Add(key, value);
        }

        /// <summary>
        /// Parses the format that SaveMenuPackage writes: a MenuPackageParts element holding
        /// PartData elements, whose PartData_Name and PartData_Modified attributes become table
        /// entries. A missing info part leaves the table empty, and an unparsable date throws and
        /// fails the open.
        /// </summary>
        private void LoadMenuPackage()
        {
            using (Stream MenuPackageXMLStream = GetPartStreamForRead("Menu_Package_Info.xml"))
            {
                if (null == MenuPackageXMLStream)
                    return;

                using (XmlReader xmlReader = XmlReader.Create(MenuPackageXMLStream))
                {
                    xmlReader.ReadToFollowing("MenuPackageParts");
                    xmlReader.ReadToDescendant("PartData");
                    while (!xmlReader.EOF)
                    {
                        string strPartName = xmlReader.GetAttribute("PartData_Name");
                        string strModified = xmlReader.GetAttribute("PartData_Modified");
                        AddModifyDict(CreatePartUriOfName(strPartName), DateTime.Parse(strModified, DateTimeFormatInfo.InvariantInfo));

                        // After the last PartData, ReadToNextSibling leaves the reader on the
                        // parent's end tag, and the checks below use that to stop the loop.
                        xmlReader.ReadToNextSibling("PartData");

                        if (xmlReader.Name == "MenuPackageParts") break;

                        if (xmlReader.NodeType == XmlNodeType.EndElement) return;
                    }

                    return;
                }
            }
        }

        /// <summary>
        /// Writes one empty element carrying exactly two attributes.
        /// </summary>
        private void XmlWriterWriteModificationDates(XmlWriter xmlWriter, string strStartKey, string strKey1, string Value1, string strkey2, string Value2)
        {
            xmlWriter.WriteStartElement(strStartKey);
            xmlWriter.WriteAttributeString(strKey1, Value1);
            xmlWriter.WriteAttributeString(strkey2, Value2);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Skips read-only packages, where creating or rewriting the info part is not possible.
        /// </summary>
        private void SaveMenuPackageByAccess()
        {
            if (_package.FileOpenAccess != System.IO.FileAccess.ReadWrite && _package.FileOpenAccess != System.IO.FileAccess.Write)
                return;
            SaveMenuPackage();
        }

        /// <summary>
        /// Rewrites Menu_Package_Info.xml from the whole date table. Failures are swallowed after
        /// the stream is closed, so a save error does not stop the package from closing.
        /// </summary>
        private void SaveMenuPackage()
        {
            Stream MenuPackageXMLStream = null;

            try
            {
                // When the info part is new, CreatePackagePartStream stamps it in the table before
                // the loop runs, so the file lists itself. As an .xml part it gets no
                // relationship.
                MenuPackageXMLStream = GetPackagePartStreamForWrite("Menu_Package_Info.xml", true);

                if (null != MenuPackageXMLStream)
                {
                    XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
                    xmlWriterSettings.Indent = true;

                    using (XmlWriter xmlWriter = XmlWriter.Create(MenuPackageXMLStream, xmlWriterSettings))
                    {
                        xmlWriter.WriteStartDocument();
                        xmlWriter.WriteStartElement("MenuPackageParts");

                        foreach (KeyValuePair<Uri, DateTime> modDate in _modifyPartDates)
                        {
                            string strName = modDate.Key.ToString();
                            // The round-trip "o" format keeps full precision and the DateTime
                            // kind, and LoadMenuPackage parses it back with the invariant culture.
                            string strModified = modDate.Value.ToString("o", DateTimeFormatInfo.InvariantInfo);
                            XmlWriterWriteModificationDates(xmlWriter, "PartData", "PartData_Name", strName, "PartData_Modified", strModified);
                        }

                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteEndDocument();
                    }

                    // Closed only after the XmlWriter is disposed, so all buffered XML has reached
                    // the part first.
                    MenuPackageXMLStream.Close();
                }
            }
            catch
            {
                // Close file handle in case of error            
                if (MenuPackageXMLStream != null)
                    MenuPackageXMLStream.Close();
            }
        }
        #endregion
    }
    #endregion
}
