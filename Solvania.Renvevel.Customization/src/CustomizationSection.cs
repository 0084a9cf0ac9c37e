/*
 * Loads, edits and saves a menu customization stored as a zip package of XML parts. Each part is
 * one MenuGroup collection, plus a header part and a workspace part. Opening reflects over
 * MenuGroup's properties to map each part name to the live object that receives it. It then opens
 * the package, rebuilding a temporary copy with rewritten [Content_Types].xml and _rels/.rels when
 * the package XML cannot be read, and deserializes every .cui part into its matching object.
 * Modification flags on the section and on MenuGroup decide which parts a save rewrites, and a
 * successful save clears them. Macros can be looked up by id, or by name and command.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

using Solvania.Renvevel.Customization.XmlSerialization;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// 用于表示 CUI 自定义节的类型。
    /// </summary>
    [XmlType]
    [XmlRoot(IsNullable = false)]
    public partial class CustomizationSection : ElementBase
    {
        #region  属性

        /// <summary>
        /// 备份文件扩展名
        /// </summary>
        public static string EXTENSION_BAK = ".bak";
        /// <summary>
        /// CUI 备份文件扩展名
        /// </summary>
        public static string EXTENSION_BACKUP = ".bak.cuix";
        /// <summary>
        /// CUI xml 文件扩展名
        /// </summary>
        public static string EXTENSION_XML = ".cui";
        /// <summary>
        /// CUI封装到 cuix文件扩展名
        /// </summary>
        public static string EXTENSION_OPC = ".cuix";
        /// <summary>
        /// 菜单模板文件扩展名
        /// </summary>
        public static string EXTENSION_TEMPLATE = ".mnu";
        /// <summary>
        /// 为 CUI 编译器编写的源代码的文件扩展名。
        /// </summary>
        public static string EXTENSION_SOURCE = ".mns";
        /// <summary>
        /// 获取用于编译的 CUI 命令集的文件扩展名。
        /// </summary>
        public static string EXTENSION_COMPILED = ".mnc";
        /// <summary>
        ///  菜单资源文件扩展名
        /// </summary>
        public static string EXTENSION_RESOURCE = ".mnr";

        /// <summary>
        /// 加载CUI时用于验证
        /// </summary>

        private static bool mbVersionSet = false;

        /// <summary>
        /// Format version given to every new section: major 0, minor 6, incremental 1. These are
        /// static, so all instances share them.
        /// </summary>
        [XmlIgnore]
        static internal int CUIFileMajorVersion = 0;
        [XmlIgnore]
        static internal int CUIFileIncrementalVersion = 1;
        /// <summary>
        /// IsFileVersionCompatible compares a file's minor version against this value. A minor
        /// version of 7 exceeds 6, so PostProcess makes the section read-only.
        /// </summary>
        [XmlIgnore]
        static internal int CUIFileMinorVersion = 6;

        /// <summary>
        /// 获取应用程序当前版本的主版本信息。
        /// </summary>
        public static int CurrMajorVer { get; private set; } = -1;

        /// <summary>
        /// 获取应用程序当前版本的次版本信息。
        /// </summary>

        public static int CurrMinorVer { get; private set; } = -1;

        /// <summary>
        /// 是否正在解析CUI格式
        /// </summary>
        internal static bool IsParsing { get; set; } = false;

        /// <summary>
        /// 用于输出相关CUI操作信息
        /// </summary>
        public static IHostServices HostServices { get; set; } = null;

        /// <summary>
        /// 标题部分是否修改过
        /// </summary>
        public bool HeaderSectionIsModified { get; private set; }

        /// <summary>
        /// 菜单组
        /// </summary>
        public MenuGroup MenuGroup
        {
            // The setter is internal, so only this assembly can swap in a new group, as the
            // constructors do.
            get { return mMenuGroup; }
            internal set { mMenuGroup = value; }
        }

        /// <summary>
        /// 工作区集合
        /// </summary>
        public WorkspaceCollection Workspaces
        {
            get
            {
                // Returns null when no header part is loaded or when it carries no workspaces, so
                // callers must check the result.
                if (HeaderSection == null)
                {
                    return null;
                }
                else if (HeaderSection.Workspaces == null)
                {
                    return null;
                }
                return HeaderSection.Workspaces;
            }
        }

        /// <summary>
        /// 工作区是否修改过
        /// </summary>
        public bool WorkspacesAreModified { get; private set; }

        /// <summary>
        /// 菜单是否重构建
        /// </summary>
        public bool MNRRebuildRequired { get; private set; }

        /// <summary>
        /// CUIX 文件路径
        /// </summary>
        public string? CUIFileName 
        { 
            get { return _fileName; } 
            set
            {
                // Keeps the cached base name in step with the path. For C:\cui\Menu.cuix the base
                // name becomes Menu, and a null path gives a null base name.
                _fileName = value;

                mstrBaseFileName = System.IO.Path.GetFileNameWithoutExtension(_fileName);
            }
        }

        /// <summary>
        /// CUI基文件名
        /// </summary>
        public string CUIFileBaseName
        {
            get {
                // Computed lazily because the constructors assign _fileName directly instead of
                // through CUIFileName, which leaves this cache unset until the first read.
                if (mstrBaseFileName == null) {
                    mstrBaseFileName = System.IO.Path.GetFileNameWithoutExtension(_fileName);
                }
                return mstrBaseFileName;
            }
        }

        /// <summary>
        /// 始终为源 cui 路径
        /// </summary>
        internal string? CUIOriginalFileName { get; private set; }

        /// <summary>
        /// 获取 cui 文件的版本
        /// </summary>
        public FileVersion? CuiFileVersion { get; private set; }

        /// <summary>
        /// 检查 CUI 文件的次要版本信息是否与 CUI 内核版本相同
        /// </summary>
        internal bool IsFileVersionCompatible { get { return CuiFileVersion.MinorVersion <= CUIFileMinorVersion; } }

        /// <summary>
        /// 菜单名称
        /// </summary>
        public virtual string MenuGroupName
        {
            // Only the returned value is upper-cased; the stored name keeps its case. A name
            // stored as My_Menu reads back as MY_MENU.
            get { return mMenuGroup.Name.ToUpper(); }
            set
            {
                // MenuGroup.Name is not assigned for null or for a value equal to it in a
                // case-sensitive comparison.
                if (value == null) return;
                if (mMenuGroup.Name == value) return;
                mMenuGroup.Name = value;
            }
        }

        /// <summary>
        /// 获取或设置菜单组的显示用户名
        /// </summary>
        public virtual string? MenuGroupDisplayName
        {
            get
            {
                return MenuGroup.DisplayName;
            }
            set
            {
                // Assigned only when different. Unlike MenuGroupName, null is accepted and stored.
                if (mMenuGroup.DisplayName == value) return;
                mMenuGroup.DisplayName = value;
            }
        }

        /// <summary>
        /// 文件是否已修改
        /// </summary>
        public bool IsModified
        {
            get
            {
                // True if either section-level flag is set, or if MenuGroup reports any
                // ItemsCollection member as modified. Enum.GetValues walks every declared member,
                // so a collection added to the enum is covered without changing this getter.
                return HeaderSectionIsModified || WorkspacesAreModified
                    || Enum.GetValues(typeof(MenuGroup.ItemsCollection)).Cast<MenuGroup.ItemsCollection>().Any(MenuGroup.IsModified);
            }
        }

        /// <summary>
        /// 返回部分 CUI 文件的列表
        /// </summary>
        public PartialCuiFileCollection? PartialCuiFiles
        {
            get
            {
                // Reads through the header part's common configuration to its list of partial
                // menus.
                return HeaderSection.CommonConfiguration.CommonItems.PartialMenuCollection;
            }
        }

        /// <summary>
        /// 是否为只读
        /// </summary>
        public bool ReadOnly { get; private set; }

        /// <summary>
        /// UID 表示 CUI 的根节点（RootNode） CustomizationSection       
        /// </summary>
        internal UIDTable UIDTable => _uidTable;

        /// <summary>
        /// 存储 UID 的哈希表
        /// </summary>
        internal Hashtable UIDTables => _uidTable.table;

        /// <summary>
        /// Element registry keyed by UID. UIDTable and UIDTables expose it and its underlying
        /// Hashtable, and LookupElement reads from it.
        /// </summary>
        private UIDTable _uidTable = new UIDTable();

        /// <summary>
        /// CUI 各节名称与对象的映射
        /// </summary>
        IDictionary<string, object> CUIList = new Dictionary<string, object>();

        /// <summary>
        /// Names of MenuGroup properties with public types that count as parts; IsValidProperty
        /// checks against it with an exact, case-sensitive match. Properties with non-public types
        /// qualify through a Description of CUI instead.
        /// </summary>
        private string[] CUIPropertiesList = new string[] {
            "RibbonRoot","Accelerators","DigitizerButtons",
            "DoubleClickActions","ImageMenus","Toolbars",
            "LspFiles","MouseButtons","QuickPropertiesObjectTypes","RolloverTooltipObjectTypes",
            "QuickAccessToolbars","ToolPanels","PopMenus",
            "TemporaryOverrides","ScreenMenus","TabletMenus",
        };

        /// <summary>
        /// 解析CUI时产生的错误信息
        /// </summary>
        public List<string> CUIParseError { get; } = new List<string>();

        #endregion

        #region  构造

        /// <summary>
        /// 初始化 CustomizationSection 类的新实例。
        /// </summary>
        public CustomizationSection() : base(null)
        {
            // Sets up version data and an empty MenuGroup only. No file is read, CUIList stays
            // empty and PostProcess is not run.
            SetCustomizationSectionVersion();

            MenuGroup = new MenuGroup(this);
            
            // FileVersion receives major, minor, incremental and 0 in that order, giving the
            // section the library's own format version.
            CuiFileVersion = new FileVersion(CUIFileMajorVersion, CUIFileMinorVersion, CUIFileIncrementalVersion, 0);
        }

        /// <summary>
        /// 当文件存在时，将加载文件，否则，将创建一个空的CUI文件
        /// </summary>
        /// <param name="strFileName"></param>
        public CustomizationSection(string strFileName) : this(strFileName, false, false)
        {
        }

        /// <summary>
        /// 当文件存在时，将加载文件，否则，将创建一个空的CUI文件
        /// </summary>
        /// <param name="strFileName"></param>
        /// <param name="readOnly"></param>
        public CustomizationSection(string strFileName, bool readOnly) : this(strFileName, readOnly, false)
        {
        }

        /// <summary>
        /// 当文件存在时，将加载文件，否则，将创建一个空的CUI文件
        /// </summary>
        /// <param name="strFileName"></param>
        /// <param name="readOnly"></param>
        /// <param name="showMessageBox"></param>
        public CustomizationSection(string strFileName, bool readOnly, bool showMessageBox) : base(null)
        {
            // bCreate is false here, so a missing file is not created. Package.Open then fails,
            // and its message goes into CUIParseError instead of being thrown.
            CreateCustomizationSection(strFileName, null, null, null, readOnly, showMessageBox,false);
        }

        /// <summary>
        /// 当文件存在时，将加载文件，否则，将创建一个空的CUI文件
        /// </summary>
        /// <param name="strFileName"></param>
        /// <param name="menuGroupName"></param>
        public CustomizationSection(string strFileName, string menuGroupName) : this(strFileName, menuGroupName, false, false, null)
        {

        }

        /// <summary>
        /// 当文件存在时，将加载文件，否则，将创建一个空的CUI文件
        /// </summary>
        /// <param name="strFileName"></param>
        /// <param name="partsToLoad"></param>
        public CustomizationSection(string strFileName, string[] partsToLoad) : this(strFileName, null, false, false, partsToLoad)
        {

        }

        /// <summary>
        /// 当文件存在时，将加载文件，否则，将创建一个空的CUI文件
        /// </summary>
        /// <param name="strfileName"></param>
        /// <param name="menuGroupName"></param>
        /// <param name="readOnly"></param>
        /// <param name="showMessageBox"></param>
        /// <param name="partsToLoad"></param>
        public CustomizationSection(string strfileName, string menuGroupName, bool readOnly, bool showMessageBox, string[] partsToLoad) : base(null)
        {
            // bCreate is true, so a missing file is first created as an empty package and, after
            // loading, saved with every part.
            CreateCustomizationSection(strfileName, menuGroupName, partsToLoad, null, readOnly, showMessageBox,true);
        }

        /// <summary>
        /// 当文件存在时，将加载文件，否则，将创建一个空的CUI文件
        /// </summary>
        /// <param name="strFileName"></param>
        /// <param name="menuGroupName"></param>
        /// <param name="readOnly"></param>
        /// <param name="showMessageBox"></param>
        /// <param name="partsToLoad"></param>
        /// <param name="itemsToSkip"></param>
        public CustomizationSection(string strFileName, string? menuGroupName, bool readOnly, bool showMessageBox, string[]? partsToLoad, string[]? itemsToSkip) : base(null)
        {
            CreateCustomizationSection(strFileName, menuGroupName, partsToLoad, itemsToSkip, readOnly, showMessageBox, true);
        }

        /// <summary>
        /// Shared constructor body, and its order matters. CUIList must be filled from the fresh
        /// MenuGroup before OpenPackageMenu uses it to route parts. The name fallback runs after
        /// loading, so a name read from the file wins. ReadOnly is set before PostProcess, so an
        /// incompatible version can still force it on.
        /// </summary>
        private void CreateCustomizationSection(string strFileName, string? menuGroupName, string[]? partsToLoad, string[]? itemsToSkip, bool readOnly, bool showMessageBox, bool bCreate)
        {
            SetCustomizationSectionVersion();

            MenuGroup = new MenuGroup(this);

            CuiFileVersion = new FileVersion(CUIFileMajorVersion, CUIFileMinorVersion, CUIFileIncrementalVersion, 0);

            // Non-public and static properties are included, so parts exposed through internal
            // MenuGroup properties are found too.
            BindingFlags bf = BindingFlags.NonPublic
                            | BindingFlags.Public
                            | BindingFlags.Instance
                            | BindingFlags.Static;

            foreach (PropertyInfo cuiprop in MenuGroup.GetType().GetProperties(bf))
            {
                if (IsValidProperty(cuiprop))
                {
                    string partName = string.Empty;
                    // The default key is the XmlRoot element name of the property's type, so a
                    // type rooted at CustSection maps to Header, matching Header.cui. A type
                    // without XmlRoot leaves the key empty.
                    if ((cuiprop.PropertyType.GetCustomAttribute<XmlRootAttribute>()) != null)
                    {
                        partName = cuiprop.PropertyType.GetCustomAttribute<XmlRootAttribute>().ElementName;
                        partName = CorrectPartName(partName);
                    }
                    if ((cuiprop.GetCustomAttribute<XmlElementAttribute>()) != null)
                    {
                        string elementName = cuiprop.GetCustomAttribute<XmlElementAttribute>().ElementName;
                        if (elementName != string.Empty)
                        {
                            // These two parts are named by the property's XmlElement name instead,
                            // overriding the type's root name.
                            if (elementName == "QuickPropertiesRoot")
                            {
                                partName = "QuickPropertiesRoot";
                            }
                            else if (elementName == "RolloverTooltipRoot")
                            {
                                partName = "RolloverTooltipRoot";
                            }
                        }
                    }
                    // CUIList maps a part's file stem to the object inside MenuGroup that receives
                    // that part. Dictionary.Add throws ArgumentException if two selected
                    // properties produce the same key, including two that both map to the empty
                    // string.
                    CUIList.Add(partName, cuiprop.GetValue(MenuGroup, null));
                }
            }

            bool created = false;
            if (strFileName != null)
            {
                // A bare name such as Acad becomes Acad.cuix if that file exists, else Acad.cui. A
                // name with any extension is kept as given.
                strFileName = EnforceFileExtension(strFileName);
                // Captured before CreateEmptyFile runs, because that call may create the file.
                created = bCreate && !File.Exists(strFileName);
                if (bCreate)
                {
                    CreateEmptyFile(strFileName);
                }
                // Assigned to the field rather than CUIFileName, so CUIFileBaseName computes the
                // base name on first read.
                _fileName = strFileName;
                // The returned message is discarded here; load failures are found through
                // CUIParseError.
                OpenPackageMenu(strFileName, partsToLoad, itemsToSkip);
            }
            // Applies only when loading left the group unnamed. An explicit menuGroupName has its
            // spaces turned into underscores; otherwise the file name is used upper-cased, so my
            // menu.cuix gives MY_MENU.
            if (Util.IsEmpty(MenuGroup.Name))
            {
                if (Util.IsEmpty(menuGroupName))
                    MenuGroup.Name = Path.GetFileNameWithoutExtension(strFileName).ToUpper().Replace(" ","_");
                else
                    MenuGroup.Name = menuGroupName.Replace(" ", "_");
            }

            // Must come before PostProcess, which may switch ReadOnly on for an incompatible file
            // version; assigning it afterwards would undo that.
            ReadOnly = readOnly;

            // Null parent, since the section is the root of the element tree.
            PostProcess(null);

            // Holds the resolved name with its extension; Save compares against it to detect
            // saving over the source.
            CUIOriginalFileName = strFileName;
            if (created)
            {
                // The new file holds every part of the new section, its name among them.
                try
                {
                    SaveFormatPackageMenu(true);
                }
                catch (FileSaveException ex)
                {
                    // A failed initial save does not fail construction; its message is kept in
                    // CUIParseError.
                    CUIParseError.Add(ex.Message);
                }
            }
        }


        private bool IsValidProperty(PropertyInfo type)
        {
            // A null property is rejected. A property with a public type is accepted only if its
            // name is in CUIPropertiesList; one with a non-public type only if it carries
            // [Description("CUI")].
            if (type == null) return false;
            bool parse = true;
            if (type.PropertyType.IsPublic)
            {
                if (!CUIPropertiesList.Contains(type.Name))
                {
                    parse = false;
                }
            }
            else
            {
                if (type.GetCustomAttribute<DescriptionAttribute>() == null
                    || type.GetCustomAttribute<DescriptionAttribute>().Description != "CUI")
                {
                    parse = false;
                }
            }
            return parse;
        }

        /// <summary>
        /// 纠正对应节的名字
        /// </summary>
        /// <param name="partName"></param>
        /// <returns></returns>
        private string CorrectPartName(string partName)
        {
            // Only CustSection is renamed; every other root name already equals its part stem.
            if (partName == "CustSection")
                return "Header";
            else
                return partName;
        }


        /// <summary>
        /// Returns false for a null or empty name or when creating the package throws. An existing
        /// file is left untouched and counts as success.
        /// </summary>
        private bool CreateEmptyFile(string strFileName)
        {
            if (string.IsNullOrEmpty(strFileName))
                return false;
            try
            {
                if (!File.Exists(strFileName))
                {
                    // An empty package, which opens and saves as any other.
                    using (MenuPackage mp = new MenuPackage())
                    {
                        // The using block disposes the MenuPackage before OpenPackageMenu reopens
                        // the same path.
                        mp.CreateCuixPackage(strFileName);
                    }
                }
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 如果文件名没有扩展名则补上cuix或cui扩展名，如果设置了扩展名返回文件名
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        private string EnforceFileExtension(string strFileName)
        {
            // do we need to enforce an extension?
            string newFileName = strFileName;

            if (Util.IsEmpty(Path.GetExtension(strFileName)))
            {
                // CUIX is the default, fall back to CUI if no CUIX file exists
                newFileName = strFileName + CustomizationSection.EXTENSION_OPC;
                // .cuix is preferred. The .cui name is chosen whenever no .cuix file exists, even
                // if the .cui file is missing too.
                if (!File.Exists(newFileName))
                {
                    newFileName = strFileName + CustomizationSection.EXTENSION_XML;
                }
            }

            return newFileName;
        }

        /// <summary>
        /// Rewrites [Content_Types].xml in place and does nothing if the file is absent. The file
        /// is copied aside and deleted, and its lines are trimmed, joined into one string and split
        /// on '&gt;' into tag fragments. Tags named by an http URI are renamed: the root becomes
        /// &lt;Types xmlns=...&gt;, its end tag becomes &lt;/Types&gt; and entries become
        /// &lt;Default ...&gt;. Every other fragment just gets its '&gt;' back.
        /// </summary>
        private void RepareTypes(string strFileName)
        {
            if (File.Exists(strFileName))
            {
                // The backup sits next to the original, because only the file-name part of the
                // path is replaced; it is deleted once read.
                string bakeName = strFileName.Replace("[Content_Types].xml", "[Content_Types]_bak.xml");
                File.Copy(strFileName, bakeName, true);
                File.Delete(strFileName);
                if (!File.Exists(strFileName))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(strFileName));
                }
                string reSourceString = "";
                //读取原始文件
                using (StreamReader sr = new StreamReader(bakeName))
                {
                    string strLine;
                    while ((strLine = sr.ReadLine()) != null)
                    {
                        // Trimming before joining drops indentation and line breaks, so splitting
                        // on '>' gives clean fragments. Text that spans lines is joined with no
                        // space between.
                        strLine = strLine.TrimStart();
                        strLine = strLine.TrimEnd();
                        reSourceString = reSourceString + strLine;
                    }
                }
                //删除备份文件
                File.Delete(bakeName);

                string[] strings = reSourceString.Split('>');
                string result = "";
                string temp;
                // As a regex this matches <http:/ followed by any number of further slashes,
                // anywhere in the fragment; pattern2 is the same for an end tag.
                string pattern = "<http://*";
                string pattern2 = "</http://*";
                foreach (var item in strings)
                {
                    temp = item.TrimStart();
                    if (temp == "")
                        continue;
                    // A URI-named fragment with neither an Extension nor a ContentType substring
                    // is taken as the root. Its text without '<' becomes the namespace, so '<'
                    // plus a URI turns into <Types xmlns=" plus that URI plus ">.
                    if (Regex.IsMatch(temp, pattern) && !temp.Contains("Extension") && !temp.Contains("ContentType"))
                    {
                        temp = temp.Trim('<');
                        temp = "<Types xmlns=\"" + temp + "\">";
                    }
                    else if (Regex.IsMatch(temp, pattern2))
                    {
                        // An end tag named by a URI becomes the </Types> end tag.
                        temp = "</Types>";
                    }
                    else if (Regex.IsMatch(temp, pattern))
                    {
                        // For an entry, the first space-separated word (the URI tag name) is
                        // replaced with "<Default ", keeping the attributes. '<' + uri + '
                        // Extension="xml" ContentType="t"/' becomes '<Default  Extension="xml"
                        // ContentType="t"/>'. Replace runs on the untrimmed fragment and changes
                        // every occurrence of that word.
                        string[] words = temp.Split(" ");
                        temp = item.Replace(words[0], "<Default ");
                        temp += ">";
                    }
                    else
                    {
                        // Split removed the '>', so it is restored. The empty fragment after the
                        // final '>' was skipped above, so no stray '>' is added.
                        temp += ">";
                    }
                    result += temp;
                }

                // Append mode writes into the file deleted above, so it starts empty.
                using (StreamWriter sw = new StreamWriter(strFileName, true))
                {
                    sw.WriteLine(result);
                }
            }


        }

        /// <summary>
        /// Same rewrite as RepareTypes, applied to _rels/.rels. The URI-named root becomes
        /// &lt;Relationships xmlns=...&gt;, its end tag becomes &lt;/Relationships&gt;, and the
        /// other URI-named fragments become &lt;Relationship ...&gt;.
        /// </summary>
        private void RepareRels(string strFileName)
        {
            if (File.Exists(strFileName))
            {
                string bakeName = strFileName.Replace("_rels\\.rels", "_rels\\.rels_bak");
                File.Copy(strFileName, bakeName, true);
                File.Delete(strFileName);
                if (!File.Exists(strFileName))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(strFileName));
                }
                string reSourceString = "";
                //读取原始文件
                using (StreamReader sr = new StreamReader(bakeName))
                {
                    string strLine;
                    while ((strLine = sr.ReadLine()) != null)
                    {
                        strLine = strLine.TrimStart();
                        strLine = strLine.TrimEnd();
                        reSourceString = reSourceString + strLine;
                    }
                }
                //删除备份文件
                File.Delete(bakeName);

                string[] strings = reSourceString.Split('>');
                string result = "";
                string temp;
                string pattern = "<http://*";
                string pattern2 = "</http://*";
                foreach (var item in strings)
                {
                    temp = item.TrimStart();
                    if (temp == "")
                        continue;
                    // The root is a URI-named fragment whose text contains none of the substrings
                    // Type, Target or Id.
                    if (Regex.IsMatch(temp, pattern) && !temp.Contains("Type") && !temp.Contains("Target") && !temp.Contains("Id"))
                    {
                        temp = temp.Trim('<');
                        temp = "<Relationships xmlns=\"" + temp + "\">";
                    }
                    else if (Regex.IsMatch(temp, pattern2))
                    {
                        temp = "</Relationships>";
                    }
                    else if (Regex.IsMatch(temp, pattern))
                    {
                        string[] words = temp.Split(" ");
                        temp = item.Replace(words[0], "<Relationship ");
                        temp += ">";
                    }
                    else
                    {
                        temp += ">";
                    }
                    result += temp;
                }

                using (StreamWriter sw = new StreamWriter(strFileName, true))
                {
                    sw.WriteLine(result);
                }
            }
        }

        /// <summary>
        /// Builds a repaired copy of a package in the temp folder and leaves the original file only
        /// read. It extracts the zip into a uniquely named folder, rewrites the content-type and
        /// relationship files, zips the folder into tempCuix and deletes the folder. The caller
        /// opens and later deletes tempCuix.
        /// </summary>
        private void RepareXmlPackage(string strFileName, ref string tempCuix)
        {
            string tempFolder = Path.GetTempPath();
            // The process id and TickCount keep folder and file names apart between processes and
            // between successive calls.
            string fileId = "-" + Process.GetCurrentProcess().Id + "-" + Environment.TickCount;
            string tempUnzipFolder = tempFolder + "~CUIX" + fileId + "\\";
            if (Directory.Exists(tempUnzipFolder))
            {
                Directory.Delete(tempUnzipFolder, true);
            }
            string extension = ".cuix";
            // Takes the name after the last backslash minus a five-character extension. For
            // C:\cui\Menu.cuix, LastIndexOf gives 6, so the name starts at 7 with length 16 - 7 -
            // 5 = 4. tempCuix becomes ~Menu followed by the id suffix and .cuix in the temp
            // folder.
            int nameLength = strFileName.Length - (strFileName.LastIndexOf("\\", StringComparison.OrdinalIgnoreCase) + 1) - extension.Length;
            tempCuix = tempFolder + "~" + strFileName.Substring(strFileName.LastIndexOf("\\", StringComparison.OrdinalIgnoreCase) + 1, nameLength) + fileId + extension;
            // Clears any leftover file of that name, because ZipFile.CreateFromDirectory throws if
            // the destination already exists.
            File.Delete(tempCuix);
            System.IO.Compression.ZipFile.ExtractToDirectory(strFileName, tempUnzipFolder);

            string typePath = tempUnzipFolder + "[Content_Types].xml";
            RepareTypes(typePath);
            string relPath = tempUnzipFolder + "_rels\\.rels";
            RepareRels(relPath);
            System.IO.Compression.ZipFile.CreateFromDirectory(tempUnzipFolder, tempCuix);
            Directory.Delete(tempUnzipFolder, true);
        }


        /// <summary>
        /// True when the zip has any entry besides [Content_Types].xml, meaning it holds parts even
        /// if the package layer lists none.
        /// </summary>
        private static bool HasPartEntries(string strFileName)
        {
            using (var zip = System.IO.Compression.ZipFile.OpenRead(strFileName))
            {
                return zip.Entries.Any(entry => entry.FullName != "[Content_Types].xml");
            }
        }

        /// <summary>
        /// Returns null after loading, or when Menu_Package_Info.xml is absent and nothing is
        /// loaded. It returns the error message when the package cannot be opened even after
        /// repair. Parts are deserialized into the objects held in CUIList.
        /// </summary>
        private string? OpenPackageMenu(string strFileName, string[]? partsToLoad, string[]? itemsToSkip)
        {
            System.IO.Packaging.Package? opcPackage = null;
            string tempCuix = "";
            try
            {
                // Opens read-only with FileShare.Read, so other readers may keep the file open.
                opcPackage = System.IO.Packaging.Package.Open(strFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                // Mono opens a package whose [Content_Types].xml is damaged as one with no parts, where .NET throws.
                if (!opcPackage.GetParts().Any() && HasPartEntries(strFileName))
                {
                    opcPackage.Close();
                    // Routes this case into the catch below, so both runtimes take the same repair
                    // path.
                    throw new XmlException("[Content_Types].xml");
                }
            }
            catch (XmlException)   //损坏的xml版本
            {
                // Damaged package XML is rebuilt into tempCuix and that copy is opened instead. If
                // the repair or the reopen fails, the message is recorded and returned.
                try
                {
                    RepareXmlPackage(strFileName, ref tempCuix);  //尝试修复
                    opcPackage = System.IO.Packaging.Package.Open(tempCuix, FileMode.Open, FileAccess.Read, FileShare.Read); //修复后导入
                }
                catch (Exception exe)
                {
                    CUIParseError.Add(exe.Message);
                    return exe.Message;
                }
            }
            catch (Exception ex)
            {
                // Any other failure, such as a missing file, is recorded and returned without an
                // attempt at repair.
                CUIParseError.Add(ex.Message);
                return ex.Message;
            }

            //check for ZIP package
            System.IO.Packaging.ZipPackage? zipPackage = opcPackage as System.IO.Packaging.ZipPackage;

            //attempt to extract the part parts
            IDictionary<Uri, DateTime> partsVersion = new Dictionary<Uri, DateTime>();

            // Menu_Package_Info.xml lists the parts with their dates, and a package without it is
            // treated as having nothing to load. Any temporary copy is deleted before returning.
            Uri infoUri = System.IO.Packaging.PackUriHelper.CreatePartUri(new Uri("Menu_Package_Info.xml", UriKind.Relative));
            if (!zipPackage.PartExists(infoUri))
            {
                opcPackage.Close();
                if (!string.IsNullOrEmpty(tempCuix))
                    File.Delete(tempCuix);
                return null;
            }

            System.IO.Packaging.PackagePart infoPart = zipPackage.GetPart(infoUri);
            if (infoPart == null)
            {
                opcPackage.Close();
                if (!string.IsNullOrEmpty(tempCuix))
                    File.Delete(tempCuix);
                return null;
            }

            // Walks the PartData elements under MenuPackageParts, reading each name and optional
            // date. The loop stops at EOF, or when ReadToNextSibling finds no further PartData and
            // leaves the reader on an end element.
            using (XmlReader reader = XmlReader.Create(infoPart.GetStream(FileMode.Open, FileAccess.Read)))
            {
                //move to the parts
                reader.ReadToFollowing("MenuPackageParts");
                reader.ReadToDescendant("PartData");

                while (reader.EOF == false)
                {
                    string parttName = reader.GetAttribute("PartData_Name");
                    string partModified = reader.GetAttribute("PartData_Modified");
                    Uri partUri = null;
                    // Defaults to the current time when no date is given. A given date is parsed
                    // with the invariant culture.
                    DateTime lastModified = System.DateTime.Now;
                    //attempt to create a VALID Uri for the part
                    try
                    {
                        partUri = System.IO.Packaging.PackUriHelper.CreatePartUri(new Uri(parttName, UriKind.Relative));
                        if (string.IsNullOrEmpty(partModified) == false)
                        {
                            lastModified = DateTime.Parse(partModified, System.Globalization.DateTimeFormatInfo.InvariantInfo);
                        }
                    }
                    catch (Exception)
                    {
                        // A name that cannot form a part URI, or a date that cannot be parsed,
                        // skips only this entry.
                        reader.ReadToNextSibling("PartData");
                        if (reader.Name == "MenuPackageParts")
                            break;
                        if (reader.NodeType == XmlNodeType.EndElement)
                            break;
                        continue;
                    }

                    // For a repeated part URI the first entry wins, because Add would throw on a
                    // duplicate key.
                    if (!partsVersion.ContainsKey(partUri))
                    {
                        partsVersion.Add(partUri, lastModified);    //partVersion用于记录每个part的时间
                    }

                    reader.ReadToNextSibling("PartData");
                    if (reader.Name == "MenuPackageParts")
                        break;
                    if (reader.NodeType == XmlNodeType.EndElement)
                        break;
                }
            }

            // Header.cui first: its file version decides how the other parts read their revisions.
            foreach (System.IO.Packaging.PackagePart part in zipPackage.GetParts().OrderBy(p => p.Uri.OriginalString != "/" + HeaderCui))
            {
                // Only .cui parts are deserialized, and the match is case-sensitive.
                if (part.Uri.ToString().EndsWith(".cui") == true)
                {
                    if (partsToLoad != null)
                    {
                        //Only load specificed parts if that was passed in
                        bool foundMatch = false;
                        // short_name drops the leading slash, so /RibbonRoot.cui gives
                        // RibbonRoot.cui. It must equal a partsToLoad entry exactly, extension and
                        // case included.
                        int length = part.Uri.ToString().Length;
                        string short_name = string.Empty;
                        if (length > 1)
                        {
                            short_name = part.Uri.ToString().Substring(1);
                        }

                        foreach (string partS in partsToLoad)
                        {
                            if (partS == short_name)
                            {
                                foundMatch = true;
                                break;
                            }
                        }
                        if (!foundMatch)
                        {
                            continue;
                        }
                    }

                    char[] trimChars = new char[] { '{', '/', '}' };
                    // Forms the CUIList key. /RibbonRoot.cui is trimmed to RibbonRoot.cui and cut
                    // at the first dot, giving RibbonRoot.
                    string partName = part.Uri.ToString().Trim(trimChars).Split('.')[0];

                    Stream partStream = part.GetStream(FileMode.Open, FileAccess.Read);
                    if (partStream != null)
                    {
                        // Parts without a CUIList entry are passed over without any error.
                        if (CUIList.ContainsKey(partName))
                        {
                            object cuiPart = null;
                            if (CUIList.TryGetValue(partName, out cuiPart))
                            {
                                object obj = null;
                                try
                                {
                                    // IsParsing is static, so it marks deserialization for the
                                    // whole process. It is reset on both success and failure.
                                    IsParsing = true;
                                    obj = GetSerializer(cuiPart.GetType()).Deserialize(partStream);
                                    IsParsing = false;
                                }
                                catch (Exception ex)
                                {
                                    IsParsing = false;
                                    CUIParseError.Add(ex.Message);
                                }

                                // CopyFrom is found by name, public first and then non-public. It
                                // receives the deserialized object and is invoked on the existing
                                // instance held by MenuGroup, which is not replaced.
                                var methodInfo = cuiPart.GetType().GetMethod("CopyFrom", BindingFlags.Instance | BindingFlags.Public);
                                if (methodInfo == null)
                                    methodInfo = cuiPart.GetType().GetMethod("CopyFrom", BindingFlags.Instance | BindingFlags.NonPublic);
                                // Only what was read is copied; a part that could not be read stays as it was.
                                if (methodInfo != null && obj != null)
                                    methodInfo.Invoke(cuiPart, new object?[] { obj });
                            }
                        }
                        // The stream is closed whether or not the part had a CUIList entry.
                        partStream.Close();
                        partStream = null;
                    }
                }
            }
            // The package is closed first, then the repaired temp copy is deleted.
            opcPackage.Close();
            opcPackage = null;
            if (!string.IsNullOrEmpty(tempCuix))
            {
                File.Delete(tempCuix);
            }

            // Points the header section's Workspaces at the collection loaded from
            // WorkspaceRoot.cui, which the Workspaces property then returns. Skipped if either
            // part object is null.
            if(MenuGroup.Header != null && MenuGroup.WorkspaceRoot != null)
                MenuGroup.Header.Section.Workspaces = MenuGroup.WorkspaceRoot.Workspaces;

            return null;
        }

        /// <summary>
        /// With useGen false, an XmlSerializerContract is created through Activator, and its public
        /// instance GetSerializer(Type) is invoked by reflection to supply the serializer.
        /// </summary>
        private static XmlSerializer GetSerializer(Type type, bool useGen = false )
        {
            if (useGen)
            {
                Type xmlSerializerType = typeof(XmlSerializer);
                MethodInfo gsMet = xmlSerializerType.GetMethod("GetSerializer", BindingFlags.Public | BindingFlags.Instance);
                return gsMet.Invoke(Activator.CreateInstance(xmlSerializerType), new object[] { type }) as XmlSerializer;
            }
            else
            {
                Type xmlSerializerType = typeof(XmlSerializerContract);
                MethodInfo gsMet = xmlSerializerType.GetMethod("GetSerializer", BindingFlags.Public | BindingFlags.Instance);
                return gsMet.Invoke(Activator.CreateInstance(xmlSerializerType), new object[] { type }) as XmlSerializer;
            }
        }

        internal void serializer_UnknownNode(object sender, XmlNodeEventArgs e)
        {

            // Appends the node name, its text and the line number, separated by tabs, to
            // CUIParseError. The signature fits XmlSerializer's UnknownNode event.
            CUIParseError.Add("Unknown Node:" + e.Name + "\t" + e.Text + "\t\t" + e.LineNumber.ToString());
        }

        internal void serializer_UnknownAttribute(object sender, XmlAttributeEventArgs e)
        {
            System.Xml.XmlAttribute attr = e.Attr;
            // Records the attribute name, its quoted value and the line number in CUIParseError.
            CUIParseError.Add("Unknown attribute " + attr.Name + "='" + attr.Value + "'\t" + e.LineNumber.ToString());
        }

        private void SetCustomizationSectionVersion()
        {
            // mbVersionSet is static, so the version is read once per process, however many
            // sections are built.
            if (mbVersionSet) return;
            // Reads the version of the executing assembly, the one containing this code.
            CurrMajorVer = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major;
            CurrMinorVer = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor;

            if (HostServices != null)
            {
                // The warning is written only if HostServices was assigned before the first
                // section was constructed.
                if ((CurrMajorVer == -1) || (CurrMinorVer == -1))
                {
                    HostServices.WriteMessage("Incorrect version, Cannot read CUI files.");
                }
            }

            mbVersionSet = true;
        }

        /// <summary>
        /// 标记菜单组为已修改状态
        /// </summary>
        public override void SetIsModified()
        {
            // Marks MenuGroup only. The header and workspace flags stay as they are, and no
            // Modified event is raised here.
            MenuGroup.SetIsModified();
        }

        /// <summary>
        /// 创建备份文件
        /// </summary>
        /// <param name="path"></param>
        private void CreateBackupFile(string path)
        {
            try
            {
                // An existing backup is made writable and deleted first, so a read-only backup
                // cannot block the copy.
                if (File.Exists(path))
                {
                    File.SetAttributes(path, FileAttributes.Normal);
                    File.Delete(path);
                }
                // No backup is made while the current file does not exist yet.
                if (File.Exists(CUIFileName))
                {
                    File.Copy(CUIFileName, path,true);
                }
            }
            catch (IOException ioe)
            {
                throw new FileSaveException(String.Format("EXCEPTION_MSG_UnableToSaveFileIOError", Path.GetFileName(CUIFileName)), ioe);
            }
            catch (UnauthorizedAccessException e)
            {
                string message = "";
                try
                {
                    // CUIFileName may be null or empty or only contains extension when UnauthorizedAccessException occurs.
                    message = String.Format("EXCEPTION_MSG_UnableToCreateFileDirAccess", CUIFileName);
                    if (File.Exists(path))
                    {
                        message = String.Format("EXCEPTION_MSG_UnableToSaveFileWriteProtected", Path.GetFileName(CUIFileName));
                    }
                }
                finally
                {
                    // Throwing from finally means a FileSaveException is raised even if building
                    // the message fails.
                    throw new FileSaveException(message, e);
                }
            }
        }

        /// <summary>
        /// 保存cuix文件
        /// </summary>
        /// <param name="createBackup">是否创建备份文件</param>
        /// <returns></returns>
        public bool Save(bool createBackup)
        {
            //创建备份文件
            if (createBackup)
            {
                // For Menu.cuix the backup is Menu.bak.cuix, because ChangeExtension replaces only
                // the last extension.
                string path = Path.ChangeExtension(CUIFileName, CustomizationSection.EXTENSION_BACKUP);
                // Outside the try below, so a FileSaveException from the backup reaches the caller
                // and no save is attempted.
                CreateBackupFile(path);
            }

            try
            {
                if (!Save())
                {
                    return false;
                }
            }
            catch (FileSaveException ex)
            {
                // Save failures are recorded in CUIParseError and reported as false; Save() itself
                // throws them.
                CUIParseError.Add(ex.Message);
                return false;
            }
            // After success the saved path becomes the source path, so a later Save() there counts
            // as a save over the source.
            CUIOriginalFileName = CUIFileName;
            return true;
        }

        /// <summary>
        /// 保存cuix文件
        /// </summary>
        /// <exception cref="FileSaveException">
        /// </exception>
        /// <returns></returns>
        public bool Save()
        {
            // An incompatible file may be saved under another name but not over the one it came
            // from. Names are compared case-insensitively.
            if (!IsFileVersionCompatible)
            {
                // it does not make sense to say "Save Failed by version incompatible @param nameCUIFile" on Save As because we're not saving the original file
                if (Util.IsEqualNoCase(CUIFileName, CUIOriginalFileName))
                {
                    throw new FileSaveException("Failed by the version incompatible file " + CUIFileName, null);
                }
            }


            // forceSaveAll decides whether every part is written or only the modified ones.
            bool forceSaveAll = false;
            string temp = CUIFileName;

            // A non-.cuix name is redirected: Menu.cui is saved as Menu.cuix with every part
            // written.
            if (!string.Equals(Path.GetExtension(temp), EXTENSION_OPC, StringComparison.OrdinalIgnoreCase))
            {
                temp = Path.ChangeExtension(temp, CustomizationSection.EXTENSION_OPC);
                CUIFileName = temp; //Save in Package format
                forceSaveAll = true;
            }
            else if (!string.Equals(Path.GetExtension(CUIOriginalFileName), EXTENSION_OPC, StringComparison.OrdinalIgnoreCase))
            {
                // A .cuix target whose source was not a .cuix file also gets every part written.
                forceSaveAll = true;
            }

            try
            {
                // Only FileSaveException escapes; any other failure becomes false.
                return SaveFormatPackageMenu(forceSaveAll);
            }
            catch (Exception e) when (!(e is FileSaveException))
            {
                return false;
            }
        }

        /// <summary>
        /// Saves an individual part in a CUI Package
        /// </summary>
        /// <param name="mp">The menu package</param>
        /// <param name="rootElement">The class instance with an <see cref="System.Xml.Serialization.XmlRootAttribute"/> attribute</param>
        /// <param name="streamName">The stream name</param>
        private void SavePartPackageMenu(MenuPackage mp, object rootElement, string streamName)
        {
            // A null stream means the package gave no stream for this part, which is then skipped
            // without error.
            System.IO.Stream partStream = mp.GetPackagePartStreamForWrite(streamName, true);
            if (partStream == null)
            {
                return;
            }
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // An empty prefix mapped to an empty namespace stops the serializer from adding its
            // default xsi and xsd declarations.
            ns.Add(string.Empty, string.Empty);
            GetSerializer(rootElement.GetType()).Serialize(partStream, rootElement, ns);
            // Stamps the part's modification date in the package before the stream is closed.
            mp.UpdatePartModifiedByDate(streamName);
            partStream.Close();
        }


        /// <summary>
        /// Writes all 20 parts when saveAll is set. Otherwise the header and workspace parts follow
        /// the section-level flags, and every other part follows MenuGroup.IsModified for its
        /// collection.
        /// </summary>
        void SavePackageMenu(MenuPackage menuPackage, bool saveAll)
        {
            if (menuPackage == null)
            {
                return;
            }
            if (saveAll || HeaderSectionIsModified)
            {
                SavePartPackageMenu(menuPackage, this.MenuGroup.Header, HeaderCui);
            }

            if (saveAll || WorkspacesAreModified)
            {
                SavePartPackageMenu(menuPackage, this.MenuGroup.WorkspaceRoot, WorkspaceRootCui);
            }

            if (saveAll || this.MenuGroup.IsModified(MenuGroup.ItemsCollection.RibbonRoot))
            {
                SavePartPackageMenu(menuPackage, this.MenuGroup.RibbonRoot, RibbonRootCui);
            }

            if (saveAll || this.MenuGroup.IsModified(MenuGroup.ItemsCollection.MacroGroups))
            {
                // Macro groups are stored in the MenuGroup.cui part.
                SavePartPackageMenu(menuPackage, this.MenuGroup.MacroGroupRoot, MenuGroupCui);
            }

            if (saveAll || this.MenuGroup.IsModified(MenuGroup.ItemsCollection.QuickAccessToobars))
            {
                SavePartPackageMenu(menuPackage, this.MenuGroup.QuickAccessToolbars, QuickAccessToolbarRootCui);
            }

            if (saveAll || this.MenuGroup.IsModified(MenuGroup.ItemsCollection.DashboardPanelSets))
            {
                SavePartPackageMenu(menuPackage, this.MenuGroup.PanelSets, PanelSetRootCui);
            }

            if (saveAll || this.MenuGroup.IsModified(MenuGroup.ItemsCollection.DashboardToolPanels))
            {
                SavePartPackageMenu(menuPackage, this.MenuGroup.ToolPanels, ToolPanelRootCui);
            }

            if (saveAll || this.MenuGroup.IsModified(MenuGroup.ItemsCollection.Accelerators))
            {
                SavePartPackageMenu(menuPackage, this.MenuGroup.Accelerators, AcceleratorRootCui);
            }

            if (saveAll || this.MenuGroup.IsModified(MenuGroup.ItemsCollection.DoubleClickActions))
            {
                SavePartPackageMenu(menuPackage, this.MenuGroup.DoubleClickActions, DoubleClickRootCui);
            }

            if (saveAll || this.MenuGroup.IsModified(MenuGroup.ItemsCollection.DigitizerButtons))
            {
                SavePartPackageMenu(menuPackage, this.MenuGroup.DigitizerButtons, DigitizerButtonRootCui);
            }

            if (saveAll || this.MenuGroup.IsModified(MenuGroup.ItemsCollection.MouseButtons))
            {
                SavePartPackageMenu(menuPackage, this.MenuGroup.MouseButtons, MouseButtonRootCui);
            }

            if (saveAll || this.MenuGroup.IsModified(MenuGroup.ItemsCollection.TemporaryOverrides))
            {
                SavePartPackageMenu(menuPackage, this.MenuGroup.TemporaryOverrides, OverrideRootCui);
            }

            if (saveAll || this.MenuGroup.IsModified(MenuGroup.ItemsCollection.PopMenus))
            {
                SavePartPackageMenu(menuPackage, this.MenuGroup.PopMenus, PopMenuRootCui);
            }

            if (saveAll || this.MenuGroup.IsModified(MenuGroup.ItemsCollection.Toolbars))
            {
                SavePartPackageMenu(menuPackage, this.MenuGroup.Toolbars, ToolbarRootCui);
            }

            if (saveAll || this.MenuGroup.IsModified(MenuGroup.ItemsCollection.QuickPropertiesObjectTypes))
            {
                SavePartPackageMenu(menuPackage, this.MenuGroup.QuickPropertiesObjectTypes, QuickPropertiesRootCui);
            }

            if (saveAll || this.MenuGroup.IsModified(MenuGroup.ItemsCollection.RolloverTooltipObjectTypes))
            {
                SavePartPackageMenu(menuPackage, this.MenuGroup.RolloverTooltipObjectTypes, RolloverTooltipRootCui);
            }

            if (saveAll || this.MenuGroup.IsModified(MenuGroup.ItemsCollection.ScreenMenus))
            {
                SavePartPackageMenu(menuPackage, this.MenuGroup.ScreenMenus, ScreenMenuRootCui);
            }

            if (saveAll || this.MenuGroup.IsModified(MenuGroup.ItemsCollection.ImageMenus))
            {
                SavePartPackageMenu(menuPackage, this.MenuGroup.ImageMenus, ImageMenuRootCui);
            }

            if (saveAll || this.MenuGroup.IsModified(MenuGroup.ItemsCollection.TabletMenus))
            {
                SavePartPackageMenu(menuPackage, this.MenuGroup.TabletMenus, TabletMenuRootCui);
            }

            if (saveAll || this.MenuGroup.IsModified(MenuGroup.ItemsCollection.LspFile))
            {
                SavePartPackageMenu(menuPackage, this.MenuGroup.LspFiles, LSPFilesCui);
            }
        }

        /// <summary>
        /// 保存cuix文件
        /// </summary>
        private bool SaveFormatPackageMenu(bool saveAll)
        {
            // Opens the existing file for writing, or creates a new package, and writes the
            // selected parts. MakeClean clears the modified flags only after every write and the
            // dispose succeed. IO and access errors become FileSaveException; other exceptions
            // propagate unchanged.
            MenuPackage? mp = null;
            try
            {
                mp = new MenuPackage();
                if (File.Exists(CUIFileName))
                {
                    mp.OpenCuixPackageForWrite(CUIFileName);
                }
                else
                {
                    mp.CreateCuixPackage(CUIFileName);
                }

                // A package that failed to open is sent through the access-denied path below.
                if (mp.IsOpening == false)
                {
                    throw new System.UnauthorizedAccessException();
                }

                SavePackageMenu(mp, saveAll);

                // Disposed before MakeClean, so an exception while disposing leaves the modified
                // flags set.
                mp.Dispose();
                MakeClean();
            }
            catch (System.IO.IOException e)
            {
                throw new FileSaveException("IOException,unable to save file " + Path.GetFileName(CUIFileName), e);
            }
            catch (System.UnauthorizedAccessException e)
            {
                string message = string.Empty;
                try
                {
                    // An existing file means it is write-protected; a missing one means the path
                    // or directory could not be accessed.
                    if (File.Exists(CUIFileName) == true)
                    {
                        message = "UnauthorizedAccessException, unable to save file " + Path.GetFileName(CUIFileName) + " write protected";
                    }
                    else
                    {
                        message = "UnauthorizedAccessException, unable to save filedir " + CUIFileName + " access";
                    }
                }
                finally
                {
                    // Throwing from finally raises the FileSaveException even if building the
                    // message throws.
                    throw new FileSaveException(message, e);
                }
            }
            finally
            {
                mp?.Dispose();
            }
            return true;
        }

        internal void MakeClean()
        {
            // Clears every section-level flag and MenuGroup's per-collection flags, so IsModified
            // becomes false.
            MNRRebuildRequired = false;
            WorkspacesAreModified = false;
            HeaderSectionIsModified = false;

            MenuGroup.ClearModifiedItems();
        }

        internal void SetHeaderSectionIsModified()
        {
            // The flag is set before the event, so handlers already see IsModified as true.
            HeaderSectionIsModified = true;
            FireModifiedEvent();
        }

        [XmlIgnore]
        internal HeaderSection HeaderSection
        {
            get
            {
                // Null when no header part was loaded.
                if (MenuGroup.Header != null)
                {
                    return MenuGroup.Header.Section;
                }
                return null;
            }
        }

        internal void SetWorkspacesAreModified()
        {
            // The flag is set before the event, so handlers already see IsModified as true.
            WorkspacesAreModified = true;
            FireModifiedEvent();
        }
        #endregion

        /// <summary>
        /// Adds a partial menu to this customization.
        /// </summary>
        /// <param name="strFileName">Name of file</param>
        /// <returns>True if successful</returns>
        public bool AddPartialMenu(string strFileName)
        {
            return false;
        }

        /// <summary>
        /// Removes a partial menu from the customization file
        /// </summary>
        /// <param name="strFileName">Name of file</param>
        /// <param name="menuGroupName">Name of menu group</param>
        /// <returns>True if successful</returns>
        public bool RemovePartialMenu(string strFileName, string menuGroupName)
        {
            return false;
        }

        /// <summary>
        /// Clone a MenuMacro
        /// </summary>
        /// <param name="sourceMenuMacro">The MenuMacro to clone</param>
        /// <param name="useSimilarMacro">If false, only clone the MenuMacro with the same id, Or else, clone a MenuMacro with the same Name and Command.</param>
        /// <returns></returns>
        public MenuMacro CloneMenuMacro(MenuMacro sourceMenuMacro, bool useSimilarMacro)
        {
            // A null source gives null. The macro with the same ElementID is reused only if it has
            // a macro, is not an Overrides macro, and matches the source's name and command
            // case-insensitively.
            if (sourceMenuMacro == null)
            {
                return null;
            }

            MenuMacro menuMacro = FindMenuMacro(sourceMenuMacro.ElementID);

            Macro macroCmd = sourceMenuMacro.macro;

            if (menuMacro == null || menuMacro.macro == null
                || menuMacro.macro.type == MacroType.Overrides
                || !string.Equals(macroCmd.Name, menuMacro.macro.Name, StringComparison.OrdinalIgnoreCase)
                || !string.Equals(macroCmd.Command, menuMacro.macro.Command, StringComparison.OrdinalIgnoreCase))
            {
                // Not find the MenuMacro with the same id, or its name and command are not equal to sourceMenuMacro's.
                menuMacro = useSimilarMacro ? FindSimilarMacro(macroCmd.Name, macroCmd.Command, macroCmd.type) : null;
            }

            return menuMacro;
        }

        /// <summary>
        /// Determine whether the specified macro is similar to the given macro.
        /// </summary>
        /// <param name="macro">The macro to compare with the given macro</param>
        /// <param name="srcName">the name to compare.</param>
        /// <param name="srcCommand">the command to compare.</param>
        /// <param name="srcType">the type to compare.</param>
        /// <returns></returns>
        private bool IsSimilarMacro(Macro macro, string srcName, string srcCommand, MacroType srcType)
        {
            // Overrides macros never match. A Legacy source may match a macro of any other type,
            // while a non-Legacy source matches only non-Legacy macros. A null name or command
            // matches anything, so a call with a null name and command LINE compares the command
            // alone.
            if (macro.type != MacroType.Overrides
            && ((srcType != MacroType.Legacy && macro.type != MacroType.Legacy)
            || srcType == MacroType.Legacy))
            {
                if (srcName == null || string.Equals(srcName, macro.Name, StringComparison.OrdinalIgnoreCase))
                {
                    if (srcCommand == null || string.Equals(srcCommand, macro.Command, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// find a similar MenuMacro with the specified name and command.
        /// </summary>
        /// <param name="srcName"></param>
        /// <param name="srcCommand"></param>
        /// <param name="srcType"></param>
        /// <returns></returns>
        internal MenuMacro FindSimilarMacro(string srcName, string srcCommand, MacroType srcType)
        {
            // Returns the first match in group and macro order, or null. An Overrides source never
            // has a similar macro.
            if (MenuGroup.MacroGroups == null)
            {
                return null;
            }

            if (MacroType.Overrides == srcType)
            {
                return null;
            }

            foreach (MacroGroup macroGroup in MenuGroup.MacroGroups)
            {
                if (macroGroup != null)
                {
                    foreach (MenuMacro menuMacro in macroGroup.MenuMacros)
                    {
                        if (menuMacro != null
                            && IsSimilarMacro(menuMacro.macro, srcName, srcCommand, srcType))
                        {
                            return menuMacro;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Find the MenuMacro with the specified ElementID.
        /// </summary>
        /// <param name="macroId"></param>
        /// <returns></returns>
        public MenuMacro FindMenuMacro(string macroId)
        {
            // Hands the id lookup to MenuGroup's MacroGroups collection.
            return this.MenuGroup.MacroGroups.FindMenuMacro(macroId);
        }

        public event EventHandler Modified;

        public void FireModifiedEvent()
        {
            // The null-conditional call makes raising the event with no subscribers a no-op.
            Modified?.Invoke(this, EventArgs.Empty);
        }

        public CustomizationElement LookupElement(string id)
        {
            // Checks membership first, so an unknown id gives null.
            return UIDTable.Contains(id)
                ? UIDTable[id]
                : null;
        }

        internal override void PostProcess(ElementBase par)
        {
            // An incompatible version forces read-only, and nothing later in this class clears
            // that flag.
            if (IsFileVersionCompatible == false)
            {
                EnableReadOnly();
            }
            // MenuGroup is processed before the header section, both with this section as parent.
            MenuGroup.PostProcess(this);
            PostProcessWithHeaderSection();
        }

        void EnableReadOnly()
        {
            ReadOnly = true;
        }


        void PostProcessWithHeaderSection()
        {
            // Skipped when no header part was loaded.
            if (HeaderSection == null)
            {
                return;
            }
            HeaderSection.PostProcess(this);
        }

        internal static bool IsBldEnv()
        {
            return false;
        }

        /// <summary>
        /// 另存为cuix文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <exception cref="FileSaveException">
        /// </exception>
        /// <returns></returns>
        public bool SaveAs(string fileName)
        {
            // Any other extension is replaced, so Copy.cui is saved as Copy.cuix.
            if (string.Compare(Path.GetExtension(fileName), EXTENSION_OPC, StringComparison.OrdinalIgnoreCase) != 0)
            {
                fileName = Path.ChangeExtension(fileName, EXTENSION_OPC);
            }

            // Set through the property, so the cached base name follows the new path.
            // CUIOriginalFileName is left unchanged.
            CUIFileName = fileName;

            // now save it
            var retCode = SaveFormatPackageMenu(true);
            // Every part is written. Unlike Save, no version check is made and exceptions from
            // SaveFormatPackageMenu reach the caller.
            return retCode;
        }
    }
}
