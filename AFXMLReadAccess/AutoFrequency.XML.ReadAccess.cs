/*
 * Reads the program's settings from XML files kept in one directory, where most file names can
 * carry a selected profile name and a dot as a prefix. Each reader loads its file fresh with
 * external resolution switched off, queries it by XPath under the /AutoFrequency root, and turns a
 * load or query failure into a fallback: the caller's default, null, an empty struct or a partial
 * array. XmlPath and SelectedProfile form the shared path prefix, so the profile should be chosen
 * before reading profile-specific files; the profiles file is read without that prefix.
 */
using System;
using System.IO;
using System.Xml;

namespace AFXMLReadAccess {
    public class AFXMLReadAccessClass {

        public const string xmlFileProgramConfig = "AutoFrequency.Players.Config.xml";
        public const string xmlFileFrameRatesConfig = "AutoFrequency.FrameRates.Config.xml";
        public const string xmlFileVirtualDriveConfig = "AutoFrequency.VirtualDrive.Config.xml";
        public const string xmlFileProfilesConfig = "AutoFrequency.Profiles.Config.xml";

        /// <summary>
        /// SelectedProfile treats this exact string, leading space included, like an empty name, so
        /// choosing it reads the unprefixed files.
        /// </summary>
        public const string defaultProfile = " AutoFrequency";

        private string xmlPath = "";
        private string selectedProfile = "";

        public enum VideoType {
            Nothing = -1, Bluray = 0, DVD = 1, HDDVD = 2, Web = 3, Video = 4
        }

        /// <summary>
        /// The directory is created if absent, so the readers later fall back to their defaults on
        /// missing files rather than a missing folder.
        /// </summary>
        public AFXMLReadAccessClass(string _path) {
            if(!Directory.Exists(_path)) {
                Directory.CreateDirectory(_path);
            }
            XmlPath = _path;
        }

        public string XmlPath {
            set {
                // The trailing backslash lets file names be appended directly, e.g. "C:\cfg"
                // becomes "C:\cfg\".
                xmlPath = value.EndsWith("\\") ? value : value + "\\";
            }
            get {
                return xmlPath;
            }
        }

        public string SelectedProfile {
            set {
                // A named profile gains a dot, so "Cinema" reads
                // "Cinema.AutoFrequency.Players.Config.xml"; the getter returns that dotted form.
                selectedProfile = value != defaultProfile && value != "" ? value + "." : "";
            }
            get {
                return selectedProfile;
            }
        }

        public bool GetBoolean(string _fileWhereFind, string _nodeToFind, bool _defaultValue) {
            XmlDocument document;
            bool value = false;
            document = new XmlDocument();
            // With no resolver, the document does not fetch external DTDs or entities.
            document.XmlResolver = null;
            try {
                document.Load(xmlPath + selectedProfile + _fileWhereFind);
                XmlNode xmlNode = document.SelectSingleNode("/AutoFrequency/" + _nodeToFind);
                // A missing node gives the default; text other than "true" or "false" in any
                // letter case makes Convert throw, and the catch also gives the default.
                value = xmlNode != null ? Convert.ToBoolean(xmlNode.InnerText) : _defaultValue;
            } catch {
                value = _defaultValue;
            }
            return value;
        }

        public XmlNodeList getFrameRate(string _frequency) {
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            XmlNodeList xNodes;
            try {
                xDoc.Load(xmlPath + selectedProfile + xmlFileFrameRatesConfig);
                // Exactly one FrameRate with a matching VideoFrame must exist; none or duplicates
                // return null just like a failed load.
                xNodes = xDoc.SelectNodes(String.Format("/AutoFrequency/FrameRate[@VideoFrame='{0}']", _frequency));
            } catch {
                return null;
            }
            if(xNodes == null || xNodes.Count != 1) {
                return null;
            }
            return xNodes;
        }

        public XmlNodeList getFrameRateFromTo(string _frequency) {
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            XmlNodeList xNodes;
            try {
                xDoc.Load(xmlPath + selectedProfile + xmlFileFrameRatesConfig);
                // XPath compares the attributes as numbers, so "23.976" matches From="23.9"
                // To="24.1"; overlapping ranges that both match return null.
                xNodes = xDoc.SelectNodes(String.Format("/AutoFrequency/FrameRate[@VideoFrameFrom<={0} and @VideoFrameTo>={0}]", _frequency));
            } catch {
                return null;
            }
            if(xNodes == null || xNodes.Count != 1) {
                return null;
            }
            return xNodes;
        }

        public struct PlayerInfo {

            public string playerName;
            public string playerArg;
            public Int16 playerTimer;
            public string secondProcess;
            public string secondProcessName;

            /// <summary>
            /// Default struct strings are null; setting them to "" lets the Contains check below
            /// run when no Args element exists.
            /// </summary>
            public void initValues() {
                playerName = "";
                playerArg = "";
                playerTimer = 0;
                secondProcess = "";
                secondProcessName = "";
            }

        }

        public PlayerInfo getExecutable(VideoType _videoType, String _fileName, String _sourceDirectory) {
            XmlDocument document;
            PlayerInfo info = new PlayerInfo();
            String sourceFile = "";
            info.initValues();
            document = new XmlDocument();
            document.XmlResolver = null;
            try {
                document.Load(xmlPath + selectedProfile + xmlFileProgramConfig);

                // The player is chosen by the enum's name, e.g. VideoType.DVD selects
                // Player[@Name='DVD']; only the first match is read, and with none xlist[0] is
                // null, so the foreach throws into the catch.
                XmlNodeList xlist = document.SelectNodes(string.Format("/AutoFrequency/Players/Player[@Name='{0}']", Enum.GetName(typeof(VideoType), _videoType)));
                foreach(XmlNode node in xlist[0]) {
                    switch(node.Name) {
                        case "Exec":
                            info.playerName = node.InnerText;
                            break;
                        case "Args":
                            info.playerArg = node.InnerText;
                            break;
                        case "Timer":
                            // An empty Timer means 0; non-numeric text or a value outside the
                            // Int16 range throws into the catch.
                            info.playerTimer = node.InnerText == "" ? (Int16)0 : Convert.ToInt16(node.InnerText);
                            break;
                        case "SecondProcessFile":
                            info.secondProcess = node.InnerText;
                            break;
                        case "SecondProcessName":
                            info.secondProcessName = node.InnerText;
                            break;
                    }
                }

                // A non-empty source directory is passed to the player instead of the file name.
                sourceFile = _sourceDirectory == "" ? _fileName : _sourceDirectory;

                // Every {0} is replaced, e.g. "\"{0}\" /f" with "D:\a.mkv" gives "\"D:\a.mkv\"
                // /f"; any other brace placeholder makes Format throw.
                if(info.playerArg.Contains("{0}")) {
                    info.playerArg = String.Format(info.playerArg, sourceFile);
                }
            } catch {
                // Only name and arguments are cleared, so an empty playerName signals failure
                // while timer and second-process fields keep what was read.
                info.playerName = "";
                info.playerArg = "";
            }
            return info;
        }

        public XmlNode GetVirtualDrive() {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            try {
                document.Load(xmlPath + selectedProfile + xmlFileVirtualDriveConfig);
                // A file without a VirtualDrive element also yields null.
                return document.SelectSingleNode("/AutoFrequency/VirtualDrive");
            } catch {
                return null;
            }
        }

        public enum AutoLoadType {
            None=0,DisplayResolution=1
        }

        public struct AutoLoadParameters {
            public AutoLoadType autoLoadType;
            public string autoLoadPrimaryValue;
            public string autoLoadSecondaryValue;
            public int displayId;
            public string profileName;
        }

        /// <summary>
        /// A missing file or unknown profile returns the struct with type None, displayId 0 and
        /// null strings; profileName stays null unless a match was found.
        /// </summary>
        public AutoLoadParameters getProfileAutoLoadInfo(string _profile) {
            XmlDocument document;
            AutoLoadParameters autoLoadPars = new AutoLoadParameters();

            document = new XmlDocument();
            document.XmlResolver = null;
            try {
                document.Load(xmlPath + xmlFileProfilesConfig);
            } catch {
                return autoLoadPars;
            }
            // concat() with each apostrophe as its own "'" piece keeps a name such as Tom's one
            // literal; the null that getProfiles lists for an empty file matches no name, as before.
            XmlNodeList xNodes = document.SelectNodes(string.Format("/AutoFrequency/Profiles/Profile[@name=concat('{0}','')]", (_profile ?? "").Replace("'", "',\"'\",'")));
            // The indexer gives null when nothing matched.
            XmlNode findNode = xNodes[0];
            if(findNode != null && findNode.ChildNodes.Count > 0) {
                // The profile's first child is its auto-load element, whose first three children
                // are read by position; fewer children or a non-numeric display id throw to the
                // caller, as this part is outside the try.
                findNode = findNode.ChildNodes[0];
                autoLoadPars.autoLoadPrimaryValue = findNode.ChildNodes[0].InnerText;
                autoLoadPars.autoLoadSecondaryValue = findNode.ChildNodes[1].InnerText;
                autoLoadPars.displayId = Convert.ToInt16(findNode.ChildNodes[2].InnerText);

                // Only DisplayResolution is recognised; another element name leaves the type None
                // while the values are still filled in.
                switch(findNode.Name) {
                    case "DisplayResolution":
                        autoLoadPars.autoLoadType = AutoLoadType.DisplayResolution;
                        break;
                }
                autoLoadPars.profileName = _profile;
            }
            return autoLoadPars;
        }

        public String[] getProfiles() {
            XmlDocument document;
            XmlNode node;
            // The array starts with one null slot, so a missing or empty Profiles list returns a
            // single null entry.
            String[] retValues = new String[1];
            int count = 0;
            document = new XmlDocument();
            document.XmlResolver = null;
            try {
                document.Load(xmlPath + xmlFileProfilesConfig);
                node = document.SelectSingleNode("/AutoFrequency/Profiles");
                // Each child is cast to XmlElement; a comment or text child throws and the catch
                // returns the names gathered so far.
                foreach(XmlElement xnod in node.ChildNodes) {
                    Array.Resize<String>(ref retValues, count + 1);
                    // A profile with exactly one attribute is named by that attribute's value; any
                    // other element is named by its inner text.
                    if(xnod.Attributes.Count == 1) {
                        retValues[count] = xnod.Attributes[0].InnerText;
                    } else {
                        retValues[count] = xnod.InnerText;
                    }
                    count++;
                }
            } catch {
                return retValues;
            }
            return retValues;
        }

    }
}
