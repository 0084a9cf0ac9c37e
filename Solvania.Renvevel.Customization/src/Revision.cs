using System;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    [XmlType]
    sealed class Revision
    {
        [XmlAttribute(AttributeName = "UpdateSource")]
        internal string SerializedUpdateSource { get; set; } = string.Empty;

        // so the serializer can work
        internal Revision()
        {
        }

        public Revision(Version cv)
        {
            Compatibility = cv;
        }
        public Revision(Revision rev)
        {
            SetVerson(rev.MajorVersion, rev.MinorVersion, rev.UserVersion);
            SerializedUpdateVersion = rev.UpdateVersion;
            SerializedUpdateType = rev.UpdateType;
            SerializedUpdateSource = rev.UpdateSource;
        }

        public Revision(int major, int minor, int user)
        {
            SetVerson(major, minor, user);
        }

        public override bool Equals(object obj)
        {
            if (obj is Revision rev &&
               (MajorVersion == rev.MajorVersion) &&
               (MinorVersion == rev.MinorVersion) &&
               (UserVersion == rev.UserVersion) &&
               (UpdateVersion == rev.UpdateVersion) &&
               (UpdateType == rev.UpdateType))
            {
                return true;
            }
            return false;
        }
        public override int GetHashCode()
        {
            return MajorVersion ^
                    MinorVersion ^
                    UserVersion ^
                    UpdateVersion ^
                    Convert.ToInt32(UpdateType);
        }

        public static bool operator ==(Revision rev1, Revision rev2)
        {
            return object.Equals(rev1, rev2);
        }
        public static bool operator !=(Revision rev1, Revision rev2)
        {
            return !(object.Equals(rev1, rev2));
        }

        public static bool operator <(Revision rev1, Revision rev2)
        {
            int rev1Value = ((rev1.SerializedMajorVersion << 24) | (rev1.SerializedMinorVersion << 16) | (rev1.SerializedUserVersion << 8)
                | rev1.SerializedUpdateVersion);
            int rev2Value = ((rev2.SerializedMajorVersion << 24) |
                (rev2.SerializedMinorVersion << 16) | (rev2.SerializedUserVersion << 8) | rev2.SerializedUpdateVersion);
            return rev1Value < rev2Value;
        }
        public static bool operator >(Revision rev1, Revision rev2)
        {
            return rev2 < rev1;
        }

        #region properties
        void SetVerson(int major, int minor, int user)
        {
            SerializedMajorVersion = major;
            SerializedMinorVersion = minor;
            SerializedUserVersion = user;
        }
        // Major must change everytime the is a saveas, rename, import. Export fails if:
        // file version is greater than what user knows about
        // internal version is greater than what user knows about
        [XmlIgnore]
        public int MajorVersion => SerializedMajorVersion;

        [XmlAttribute(AttributeName = "MajorVersion")]
        internal int SerializedMajorVersion { get; set; }


        // minor must change every time the users save the file, and while user is running dalvivo.
        //export fails if override is less than the physical.
        [XmlIgnore]
        public int MinorVersion => SerializedMinorVersion;

        [XmlAttribute(AttributeName = "MinorVersion")]
        internal int SerializedMinorVersion { get; set; }

        // user must change every time the users save the file, and while user is running dalvivo.
        // user number should always be 0 for release versions.
        // user number  - is build environment - not important for migration logic.
        // never deprecate migrations for magic user numbers
        [XmlIgnore]
        public int UserVersion => SerializedUserVersion;

        [XmlAttribute(AttributeName = "UserVersion")]
        internal int SerializedUserVersion { get; set; }

        // update number must change every time the user tries to update with a different program. Update is allowed
        // update fails if:
        // file version is greater than what user knows about
        // internal version is greater than what the user knows about
        // update type is different than what user has
        // not using DateTime since it isn't important.
        [XmlIgnore]
        public int UpdateVersion
        {
            get => SerializedUpdateVersion;

            set => SerializedUpdateVersion = value;
        }

        [XmlAttribute(AttributeName = "UpdateVersion")]
        internal int SerializedUpdateVersion { get; set; }

        // change number of type can't be deprecated. only add new types - update
        // types don't have to change as much as other numbers might have to (not yet)
        [XmlIgnore]
        public UpdateType UpdateType
        {
            get => SerializedUpdateType;
            set => SerializedUpdateType = value;
        }

        [XmlAttribute("UpdateType")]
        internal UpdateType SerializedUpdateType { get; set; }

        // query only - this no longer controls logic
        [XmlIgnore]
        public string UpdateSource
        {
            get => SerializedUpdateSource;
            set => SerializedUpdateSource = value;
        }
        #endregion properties
        class VersionNo
        {
            public int Major { get; set; }
            public int Minor { get; set; }

            public Version DalvivoVersion { get; set; }
        };

        // this is a map of the compatibility level to major and minor versions 
        static readonly VersionNo[] VersionNoSet = new VersionNo[]
        {
            new VersionNo { Major=16, Minor=2, DalvivoVersion = Version.TwoThousandSix},
            new VersionNo { Major=17, Minor=0, DalvivoVersion = Version.TwoThousandSeven},
            new VersionNo { Major=17, Minor=1, DalvivoVersion = Version.TwoThousandEight},
            new VersionNo { Major=17, Minor=2, DalvivoVersion = Version.TwoThousandNine},
            new VersionNo { Major=18, Minor=0, DalvivoVersion = Version.TwoThousandTen},
            new VersionNo { Major=18, Minor=1, DalvivoVersion = Version.TwoThousandEleven},
            new VersionNo { Major=18, Minor=2, DalvivoVersion = Version.TwoThousandTwelve},
            new VersionNo { Major=19, Minor=0, DalvivoVersion = Version.TwoThousandThirteen},
            new VersionNo { Major=19, Minor=1, DalvivoVersion = Version.TwoThousandFourteen},
            new VersionNo { Major=20, Minor=0, DalvivoVersion = Version.TwoThousandFifteen},
            new VersionNo { Major=20, Minor=1, DalvivoVersion = Version.TwoThousandSixteen},
            new VersionNo { Major=21, Minor=0, DalvivoVersion = Version.TwoThousandSeventeen},
            new VersionNo { Major=22, Minor=0, DalvivoVersion = Version.TwoThousandEighteen},
            new VersionNo { Major=23, Minor=0, DalvivoVersion = Version.TwoThousandNineteen},
            new VersionNo { Major=23, Minor=1, DalvivoVersion = Version.TwoThousandTwenty},
            new VersionNo { Major=24, Minor=0, DalvivoVersion = Version.TwoThousandTwentyOne},
            new VersionNo { Major=24, Minor=1, DalvivoVersion = Version.TwoThousandTwentyTwo},
            new VersionNo { Major=24, Minor=2, DalvivoVersion = Version.TwoThousandTwentyThree},
            new VersionNo { Major=24, Minor=3, DalvivoVersion = Version.TwoThousandTwentyFour},
            new VersionNo { Major=25, Minor=0, DalvivoVersion = Version.TwoThousandTwentyFive},
            new VersionNo { Major=26, Minor=0, DalvivoVersion = Version.TwoThousandTwentySix},
            new VersionNo { Major=27, Minor=0, DalvivoVersion = Version.TwoThousandTwentySeven},
        };

        [XmlIgnore]
        public Version Compatibility
        {
            get
            {
                foreach (VersionNo vn in VersionNoSet)
                {
                    if (object.Equals(vn.Major, SerializedMajorVersion) &&
                       object.Equals(vn.Minor, SerializedMinorVersion)
                       )
                    {
                        return vn.DalvivoVersion;
                    }
                }
                return Version.Unknown;
            }

            set
            {
                if (value != Version.CurrentVersion)
                {
                    foreach (VersionNo v in VersionNoSet)
                    {
                        if ((value == v.DalvivoVersion))
                        {
                            SetVerson(v.Major, v.Minor, CustomizationSection.IsBldEnv() ? 1 : 0);
                            break;
                        }
                    }
                }
                else
                {
                    SetVerson(CustomizationSection.CurrMajorVer, CustomizationSection.CurrMinorVer, CustomizationSection.IsBldEnv() ? 1 : 0);
                }
            }
        }
    }
}
