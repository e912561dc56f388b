/*
 * Reads and writes the program's XML settings files, all kept in one directory. Four of the files
 * are named with the selected profile as a prefix; the shared profiles file never is. The
 * constructor makes the directory and sets the path, and SelectedProfile turns a profile name into
 * that file-name prefix, so SaveConfig and every getter use the same profile's files. getProfiles,
 * getProfileAutoLoadInfo and saveProfiles work on the shared profiles file. Each reader loads its
 * file again on every call, and most of them return a fixed default instead of throwing when
 * loading or parsing fails.
 */
namespace AFXMLFullAccess
{
	using System;
	using System.Windows.Forms;
	using System.Xml;
	
	public class AFXMLFullAccessClass
	{
		/// <summary>
		/// File names are appended directly to xmlPath. The players, frame rates, settings and
		/// virtual drive files also get the selectedProfile prefix in front; the profiles file does
		/// not.
		/// </summary>
		public const string xmlFileProgramConfig = "AutoFrequency.Players.Config.xml";

		public const string xmlFileFrameRatesConfig = "AutoFrequency.FrameRates.Config.xml";

		public const string xmlFileSetupConfig = "AutoFrequency.Settings.Config.xml";

		public const string xmlFileVirtualDriveConfig = "AutoFrequency.VirtualDrive.Config.xml";

		public const string xmlFileProfilesConfig = "AutoFrequency.Profiles.Config.xml";
		/// <summary>
		/// Once set through XmlPath this always ends in a backslash, so file names can be appended
		/// with no separator.
		/// </summary>
		private string xmlPath="";		
		/// <summary>
		/// Holds either "" or a profile name followed by a dot. For example, "Cinema" becomes
		/// "Cinema.", which gives the file "Cinema.AutoFrequency.Players.Config.xml".
		/// </summary>
		private string selectedProfile="";
		/// <summary>
		/// Selecting this name gives the empty prefix, and getProfiles always lists it first. Note
		/// the leading space when comparing against it.
		/// </summary>
		public const string defaultProfile = " AutoFrequency";

        /// <summary>
        /// The numeric values are used as row indexes into the players list view, and the names
        /// become the Name attribute of Player elements. Reordering or inserting members changes
        /// which row maps to which element.
        /// </summary>
        public enum VideoType
        {
			Bluray=0,
			DVD,
			HDDVD,
			Web,
			Video,
		}

		/// <summary>
		/// saveProfiles writes these names as element names. None means no rule element is written,
		/// and getProfileAutoLoadInfo maps any name other than DisplayResolution back to None.
		/// </summary>
		public enum AutoLoadType
		{
			None = 0,
			DisplayResolution
		}

		/// <summary>
		/// Creates the directory if it is missing, so later Save calls have somewhere to write.
		/// Loads can still fail on missing files, and each reader handles that.
		/// </summary>
		public AFXMLFullAccessClass(string _path)
		{
			if (!System.IO.Directory.Exists(_path))
			{
				System.IO.Directory.CreateDirectory(_path);
			}
			XmlPath = _path;
		}
		
        public string XmlPath
        {
            get { 				
				return xmlPath; 
            }
            set 
            { 
            	xmlPath = (value.EndsWith("\\")) ? value : value +"\\"; 				
            }
        }
        
        public string SelectedProfile
        {
            get { return selectedProfile; }
            set
            {
            	// Example: "Cinema" gives "Cinema.", while "" or defaultProfile gives "" and so
            	// selects the files that have no prefix.
            	selectedProfile = (value != defaultProfile && value !="") ? value +"." : "";
            }
        }

		/// <summary>
		/// The array grows by one slot for each child of Profiles. A child with exactly one
		/// attribute contributes that attribute's text; otherwise it contributes its inner text. If
		/// the file or the Profiles node is missing, the exception is caught and only
		/// defaultProfile is returned.
		/// </summary>
		public string [] getProfiles()
		{
			string [] profiles = new string [] {defaultProfile};
			int position =1;
			XmlDocument XmlDoc;
			XmlNode XmlNodeAux;
			
			XmlDoc = new XmlDocument();
			try
			{
				XmlDoc.Load(xmlPath + xmlFileProfilesConfig);
				XmlNodeAux= XmlDoc.SelectSingleNode("/AutoFrequency/Profiles");
				foreach(XmlElement e in XmlNodeAux.ChildNodes)
				{
					Array.Resize(ref profiles,position +1);
					if (e.Attributes.Count == 1)
					{
						profiles[position] = e.Attributes[0].InnerText;						
					}
					else
					{
						profiles[position] = e.InnerText;
					}
					position ++;	
				}
				return profiles;
			}
			catch
			{
				return profiles;
			}
		}
		
        public struct AutoLoadParameters
        {
        	public AutoLoadType autoLoadType;
        	public string autoLoadPrimaryValue;
        	public string autoLoadSecondaryValue;
        	public int displayId;
            public string profileName;
        }
        
		/// <summary>
		/// A profile's first child element is its auto-load rule, and that rule's first three
		/// children are read by position as primary value, secondary value and display id. If the
		/// file is missing, the profile is absent or it has no children, the struct comes back with
		/// default values and a null profileName.
		/// </summary>
		public AutoLoadParameters getProfileAutoLoadInfo(string _profile)
		{
			XmlDocument XmlDoc;
			XmlNodeList XmlNodeAux; 
			AutoLoadParameters autoLoadInformation;
			autoLoadInformation = new AutoLoadParameters();
			XmlDoc = new XmlDocument();
			try
			{
				XmlDoc.Load(xmlPath + xmlFileProfilesConfig);
			}
			catch
			{
				return autoLoadInformation ;
			}
			// concat() with each apostrophe as its own "'" piece keeps a name such as Tom's one literal.
			XmlNodeAux = XmlDoc.SelectNodes(string.Format("/AutoFrequency/Profiles/Profile[@name=concat('{0}','')]",_profile.Replace("'", "',\"'\",'")));
			// The XmlNodeList indexer gives null when nothing matched, which the null check below
			// relies on.
			XmlNode profileXmlNode = XmlNodeAux[0];
			if (profileXmlNode != null && profileXmlNode.ChildNodes.Count >0)
			{
				profileXmlNode = profileXmlNode.ChildNodes[0];
				autoLoadInformation.autoLoadPrimaryValue = profileXmlNode.ChildNodes[0].InnerText;
				autoLoadInformation.autoLoadSecondaryValue = profileXmlNode.ChildNodes[1].InnerText;
				autoLoadInformation.displayId = Convert.ToInt16(profileXmlNode.ChildNodes[2].InnerText);
				switch (profileXmlNode.Name)
				{
					case "DisplayResolution":
						autoLoadInformation.autoLoadType = AutoLoadType.DisplayResolution;
					break;
				}
				autoLoadInformation.profileName = _profile;
			}
    		return autoLoadInformation;	
		}
		
		/// <summary>
		/// Rebuilds the whole profiles file in the order of _profiles. Any name other than
		/// autoLoadParameters.profileName keeps its existing Profile element, rule included, if it
		/// is found. The named profile always gets a new element built from the parameters. Names
		/// missing from _profiles are dropped. Example: the file holds A with a rule and B; calling
		/// with ["A","B","C"] and profileName "B" copies A, rebuilds B with the new rule and adds C
		/// empty.
		/// </summary>
		public void saveProfiles(string [] _profiles,AutoLoadParameters autoLoadParameters)
		{
			XmlDocument XmlDoc;
			XmlDeclaration decl;
			XmlElement NodeXmlElement; 
			XmlElement NodeProfiles;
			XmlElement NodeProfile;
			XmlDocument XmlDocRead;
			XmlNodeList XmlNodeAux; 
			string profileName;

			profileName = autoLoadParameters.profileName;

			XmlDoc = new XmlDocument();
			decl = XmlDoc.CreateXmlDeclaration("1.0","utf-8",null);
			NodeXmlElement = XmlDoc.CreateElement("AutoFrequency");				
			// On an empty document DocumentElement is null, so InsertBefore appends the
			// declaration and the root then follows it.
			XmlDoc.InsertBefore(decl, XmlDoc.DocumentElement);
			XmlDoc.AppendChild(NodeXmlElement);			
			NodeProfiles = XmlDoc.CreateElement("Profiles");
			XmlDoc.DocumentElement.PrependChild(NodeProfiles);
			
			XmlDocRead = new XmlDocument();
			try
			{
				XmlDocRead.Load(xmlPath + xmlFileProfilesConfig);
			}
			catch
			{
				// With no readable file, every profile falls through to a newly created element.
				XmlDocRead = null;
			}
			
			for (int i=0;i<_profiles.Length;i++)
			{
				if (XmlDocRead != null)
				{
					XmlNodeAux = XmlDocRead.SelectNodes(string.Format("/AutoFrequency/Profiles/Profile[@name=concat('{0}','')]",_profiles[i].Replace("'", "',\"'\",'")));
				}
				else
				{
					XmlNodeAux = null;
				}
				// ImportNode is needed because the found node belongs to XmlDocRead and cannot be
				// appended to XmlDoc directly.
				if (profileName!=_profiles[i] && XmlNodeAux != null && XmlNodeAux[0] != null)
				{
					NodeProfiles.AppendChild(XmlDoc.ImportNode(XmlNodeAux[0],true));
				}
				else
				{
					NodeProfile = XmlDoc.CreateElement("Profile");
					NodeProfile.SetAttribute("name", _profiles[i]);
					if (profileName == _profiles[i])
					{
						// All of these nodes are built for the named profile, but they are
						// attached only when the type is not None, so a None profile is saved as
						// an empty Profile element.
						XmlElement autoLoadType = XmlDoc.CreateElement(Enum.GetName(typeof(AutoLoadType), autoLoadParameters.autoLoadType));
						XmlElement primaryValueNode = XmlDoc.CreateElement("PrimaryValue");		
						XmlElement secondaryValueNode = XmlDoc.CreateElement("SecondaryValue");		
						XmlText primaryValueText = XmlDoc.CreateTextNode(autoLoadParameters.autoLoadPrimaryValue);
						XmlText secondaryValueText = XmlDoc.CreateTextNode(autoLoadParameters.autoLoadSecondaryValue);
						XmlElement displayNode = XmlDoc.CreateElement("DisplayId");		
						XmlText displayText = XmlDoc.CreateTextNode(Convert.ToString(autoLoadParameters.displayId));
						NodeProfiles.AppendChild(NodeProfile);
						if (autoLoadParameters.autoLoadType != AutoLoadType.None)
						{
							NodeProfile.AppendChild(autoLoadType);			
							autoLoadType.AppendChild(primaryValueNode);
							autoLoadType.AppendChild(secondaryValueNode);
							autoLoadType.AppendChild(displayNode);
							primaryValueNode.AppendChild(primaryValueText);
							secondaryValueNode.AppendChild(secondaryValueText);
							displayNode.AppendChild(displayText);
						}
						
					}
					else
					{
						NodeProfiles.AppendChild(NodeProfile);
					}
				}
			}
			XmlDoc.Save(xmlPath + xmlFileProfilesConfig);
		}
		
		/// <summary>
		/// Replaces four files completely, in this order: players, frame rates, settings, virtual
		/// drive. Each file name uses the selectedProfile prefix current at the time of the call,
		/// so the profile must be selected first.
		/// </summary>
		public void SaveConfig(ListView.ListViewItemCollection _listViewItemCollection,ListView.ListViewItemCollection _listViewItemMediaPlayers,string _language,string _onlyCurrentFrequency,string [] _configVirtualDrive,string _autoUpdate,string _returnProfile,string _advanceMethod, string _debugMode, string _popupWindows, string _sendIndexBDMV)
		{
			// Create the XmlDocument.
			XmlDocument XmlDoc;			
			XmlDoc= new XmlDocument();
			XmlDeclaration decl = XmlDoc.CreateXmlDeclaration("1.0","utf-8",null);
			XmlElement NodeRoot = XmlDoc.CreateElement("AutoFrequency");				
			XmlDoc.InsertBefore(decl, XmlDoc.DocumentElement);
			XmlDoc.AppendChild(NodeRoot);

			// only PROGRAMS CONFIG
			// Write DebugMode
			XmlElement newNode = XmlDoc.CreateElement("DebugMode");
			XmlText textNode = XmlDoc.CreateTextNode(_debugMode);
			newNode.AppendChild(textNode);
			NodeRoot.AppendChild(newNode);

			// Write NotReturnFrequency
			newNode = XmlDoc.CreateElement("NotReturnFrequency");
			textNode = XmlDoc.CreateTextNode(_returnProfile);
			newNode.AppendChild(textNode);
			NodeRoot.AppendChild(newNode);

			// Write AdvanceMethod
			newNode = XmlDoc.CreateElement("AdvanceMethod");
			textNode = XmlDoc.CreateTextNode(_advanceMethod);
			newNode.AppendChild(textNode);
			NodeRoot.AppendChild(newNode);

			// Write PopupWindows
			newNode = XmlDoc.CreateElement("PopupWindow");
			textNode = XmlDoc.CreateTextNode(_popupWindows);
			newNode.AppendChild(textNode);
			NodeRoot.AppendChild(newNode);

			// Write indexBDMV
			newNode = XmlDoc.CreateElement("indexBDMV");
			textNode = XmlDoc.CreateTextNode(_sendIndexBDMV);
			newNode.AppendChild(textNode);
			NodeRoot.AppendChild(newNode);

			// Create and write the header node.			
			XmlElement NodeMediaPlayers = XmlDoc.CreateElement("Players");
			// Prepending puts Players ahead of the five setting elements already appended. Readers
			// find both by XPath, so the order only affects the file layout.
			XmlDoc.DocumentElement.PrependChild(NodeMediaPlayers);
			for (int i =0; i< _listViewItemMediaPlayers.Count; i ++)
			{
				XmlElement NodeMediaPlayer = XmlDoc.CreateElement("Player");				
				// Row i is named after VideoType value i, so the rows of the players list must
				// follow the enum order.
				NodeMediaPlayer.SetAttribute("Name",Enum.GetName(typeof(VideoType),i));
                foreach (ListViewItem.ListViewSubItem k in _listViewItemMediaPlayers[i].SubItems)
				{
					// Subitems with an empty Name are skipped. Each name becomes an element name,
					// and LoadCompleteConfiguration later finds the subitem by that same key.
					// Appending the player on every subitem just moves the same node, so it
					// appears once. A player whose subitems all lack names is never attached.
					if (k.Name !="")
					{
						XmlElement NodeMediaPlayerChild = XmlDoc.CreateElement(k.Name);
						XmlText NodeMediaPlayerChildText = XmlDoc.CreateTextNode(k.Text);			
						NodeMediaPlayer.AppendChild(NodeMediaPlayerChild);
						NodeMediaPlayerChild.AppendChild(NodeMediaPlayerChildText);
						NodeMediaPlayers.AppendChild(NodeMediaPlayer);
					}
				}
			}
			// Save profile information
			XmlDoc.Save(xmlPath + selectedProfile + xmlFileProgramConfig);
			
			//FREQUENCIES CONFIG
			// Create the XmlDocument.
			XmlDoc = new XmlDocument();
			decl = XmlDoc.CreateXmlDeclaration("1.0","utf-8",null);
			NodeRoot= XmlDoc.CreateElement("AutoFrequency");				
			XmlDoc.InsertBefore(decl, XmlDoc.DocumentElement);
			XmlDoc.AppendChild(NodeRoot);

			XmlElement NodeFrameRate;
			// WRITE VALUES
			for (int i = 0; i < _listViewItemCollection.Count; i++)
			{
				NodeFrameRate = XmlDoc.CreateElement("FrameRate");				
				// Each row needs at least nine subitems, read by position: from, to, display,
				// resolution name, refresh, height, width, colour depth and display id.
				NodeFrameRate.SetAttribute("VideoFrameFrom",_listViewItemCollection[i].SubItems[0].Text);
				NodeFrameRate.SetAttribute("VideoFrameTo",_listViewItemCollection[i].SubItems[1].Text);
				XmlDoc.DocumentElement.AppendChild(NodeFrameRate);
				XmlElement NodeDisplay = XmlDoc.CreateElement("display");
				XmlElement NodeResolutionFrequency = XmlDoc.CreateElement("ResolutionFrequencyName");
				XmlElement NodeRefresh = XmlDoc.CreateElement("Refresh");		
				XmlElement NodeHeight = XmlDoc.CreateElement("Height");
				XmlElement NodeWidth = XmlDoc.CreateElement("Width");
				XmlElement NodeColorDeep= XmlDoc.CreateElement("ColorDeep");
				XmlElement NodeDisplayId= XmlDoc.CreateElement("displayId");
				XmlText NodeDisplayText = XmlDoc.CreateTextNode(_listViewItemCollection[i].SubItems[2].Text);			
				XmlText NodeResolutionFrequencyText = XmlDoc.CreateTextNode(_listViewItemCollection[i].SubItems[3].Text);			
				XmlText NodeRefreshText = XmlDoc.CreateTextNode(_listViewItemCollection[i].SubItems[4].Text);			
				XmlText NodeHeightText = XmlDoc.CreateTextNode(_listViewItemCollection[i].SubItems[5].Text);			
				XmlText NodeWidthText = XmlDoc.CreateTextNode(_listViewItemCollection[i].SubItems[6].Text);			
				XmlText NodeColorDeepText = XmlDoc.CreateTextNode(_listViewItemCollection[i].SubItems[7].Text);	
				XmlText NodeDisplayIdText = XmlDoc.CreateTextNode(_listViewItemCollection[i].SubItems[8].Text);	
                // The children are written in column order. LoadCompleteConfiguration adds their
                // texts as subitems in document order, which rebuilds the same column layout.
                NodeFrameRate.AppendChild(NodeDisplay);
                NodeFrameRate.AppendChild(NodeResolutionFrequency);
				NodeFrameRate.AppendChild(NodeRefresh);
				NodeFrameRate.AppendChild(NodeHeight);
				NodeFrameRate.AppendChild(NodeWidth);
				NodeFrameRate.AppendChild(NodeColorDeep);
				NodeFrameRate.AppendChild(NodeDisplayId);
				NodeDisplay.AppendChild(NodeDisplayText);
				NodeResolutionFrequency.AppendChild(NodeResolutionFrequencyText);
				NodeRefresh.AppendChild(NodeRefreshText);
				NodeHeight.AppendChild(NodeHeightText);
				NodeWidth.AppendChild(NodeWidthText);
				NodeColorDeep.AppendChild(NodeColorDeepText);
				NodeDisplayId.AppendChild(NodeDisplayIdText);
			}
			// Save profile information
			XmlDoc.Save(xmlPath + selectedProfile + xmlFileFrameRatesConfig);
			// CONFIG
			// Create the XmlDocument.
			XmlDoc = new XmlDocument();
			decl = XmlDoc.CreateXmlDeclaration("1.0","utf-8",null);
			NodeRoot= XmlDoc.CreateElement("AutoFrequency");				
			XmlDoc.InsertBefore(decl, XmlDoc.DocumentElement);
			XmlDoc.AppendChild(NodeRoot);

			// only CONFIG

			// Write Language
			 newNode = XmlDoc.CreateElement("Language");
			 textNode = XmlDoc.CreateTextNode(_language);
			newNode.AppendChild(textNode);
			NodeRoot.AppendChild(newNode);

			// Write OnlyCurrentFrequency
			 newNode = XmlDoc.CreateElement("CurrentFrequency");
			 textNode = XmlDoc.CreateTextNode(_onlyCurrentFrequency);
			newNode.AppendChild(textNode);
			NodeRoot.AppendChild(newNode);

			// Write AutoUpdate
			newNode = XmlDoc.CreateElement("AutoUpdate");
			textNode = XmlDoc.CreateTextNode(_autoUpdate);
			newNode.AppendChild(textNode);
			NodeRoot.AppendChild(newNode);
			// Save profile information
            XmlDoc.Save(xmlPath + selectedProfile + xmlFileSetupConfig);

			// VIRTUAL
			// Create the XmlDocument.
			XmlDoc = new XmlDocument();
			decl = XmlDoc.CreateXmlDeclaration("1.0","utf-8",null);
			NodeRoot= XmlDoc.CreateElement("AutoFrequency");				
			XmlDoc.InsertBefore(decl, XmlDoc.DocumentElement);
			XmlDoc.AppendChild(NodeRoot);

			// The array is read by position and needs at least six entries. Index 0 becomes the
			// element text; indexes 1 to 5 become Mount, Unmount, DriveLetter, AppName and
			// DriveIndex. The element is written only when entries 0, 3 and 5 are non-empty;
			// otherwise the file is saved with an empty root and GetVirtualDrive returns null.
			if (_configVirtualDrive[0] != "" && _configVirtualDrive[3] != "" && _configVirtualDrive[5] != "")
			{
				// only VIRTUAL DRIVE CONFIG
				newNode = XmlDoc.CreateElement("VirtualDrive");
				textNode = XmlDoc.CreateTextNode(_configVirtualDrive[0]);
				newNode.AppendChild(textNode);
				newNode.SetAttribute("Mount",_configVirtualDrive[1]);
				newNode.SetAttribute("Unmount",_configVirtualDrive[2]);
				newNode.SetAttribute("DriveLetter",_configVirtualDrive[3]);
				newNode.SetAttribute("AppName",_configVirtualDrive[4]);
				newNode.SetAttribute("DriveIndex",_configVirtualDrive[5]);
				NodeRoot.AppendChild(newNode);
			}		
			// Save profile information
			XmlDoc.Save(xmlPath + selectedProfile + xmlFileVirtualDriveConfig);
		}
		
		/// <summary>
		/// Returns "" when the settings file or its Language element is missing or cannot be read.
		/// </summary>
		public string GetLanguage()
		{
			XmlDocument XmlDoc;
			string language="";
			// CONFIG
			// Create the XmlDocument.
			XmlDoc = new XmlDocument();
			
			try
			{
				XmlDoc.Load(xmlPath + selectedProfile + xmlFileSetupConfig);
				XmlNode XmlNodeAux= XmlDoc.SelectSingleNode("/AutoFrequency/Language");
				language =  (XmlNodeAux != null) ? XmlNodeAux.InnerText : "";
			}
			catch
			{
				language ="";
			}
			return language; 			
		}
		
		/// <summary>
		/// The returned node stays tied to a document that is built for this one call. The method
		/// returns null when the file cannot be loaded or has no VirtualDrive element.
		/// </summary>
		public XmlNode GetVirtualDrive()
		{
			XmlDocument XmlDoc;
			// Create the XmlDocument.
			XmlDoc = new XmlDocument();
			try
			{
				XmlDoc.Load(xmlPath + selectedProfile + xmlFileVirtualDriveConfig);
				return XmlDoc.SelectSingleNode("/AutoFrequency/VirtualDrive");
			}
			catch
			{
				return null;
			}			
		}
		
		/// <summary>
		/// The -1 start value is overwritten on every path. A missing element, a missing file or
		/// text that is not a number all give 0.
		/// </summary>
		public int GetOnlyCurrentFrequency()
		{
			XmlDocument XmlDoc;			
			int onlyCurrentFrequency = -1;
			// Create the XmlDocument.
			XmlDoc = new XmlDocument();
			
			try
			{
				XmlDoc.Load(xmlPath + selectedProfile + xmlFileSetupConfig);
				XmlNode XmlNodeAux = XmlDoc.SelectSingleNode("/AutoFrequency/CurrentFrequency");
				onlyCurrentFrequency = (XmlNodeAux ==null) ? 0 : Convert.ToInt16(XmlNodeAux.InnerText);
			}
			catch
			{
				onlyCurrentFrequency=0;
			}			
			return onlyCurrentFrequency;			
		}
		/// <summary>
		/// Convert.ToBoolean accepts "True" or "False" in any case; other text throws, and the
		/// catch handles it. This setting defaults to true when it is missing or unreadable.
		/// </summary>
		public bool GetAdvanceMethod()
		{
			XmlDocument XmlDoc;			
			bool advancedMethod = false;
			// Create the XmlDocument.
			XmlDoc = new XmlDocument();
			
			try
			{
				XmlDoc.Load(xmlPath + selectedProfile + xmlFileProgramConfig);
				XmlNode XmlNodeAux = XmlDoc.SelectSingleNode("/AutoFrequency/AdvanceMethod");
				advancedMethod = (XmlNodeAux !=null) ? Convert.ToBoolean(XmlNodeAux.InnerText) : true;
			}
			catch
			{
				advancedMethod=true;
			}			
			return advancedMethod;			
		}
		/// <summary>
		/// Reads the PopupWindow element that SaveConfig writes; it also defaults to true.
		/// </summary>
		public bool GetPopupWindows()
		{
			XmlDocument XmlDoc;			
			bool popupWindows = false;
			// Create the XmlDocument.
			XmlDoc = new XmlDocument();
			
			try
			{
				XmlDoc.Load(xmlPath + selectedProfile + xmlFileProgramConfig);
				XmlNode XmlNodeAux = XmlDoc.SelectSingleNode("/AutoFrequency/PopupWindow");
				popupWindows = (XmlNodeAux !=null) ? Convert.ToBoolean(XmlNodeAux.InnerText) : true;
			}
			catch
			{
				popupWindows=true;
			}			
			return popupWindows;			
		}

		/// <summary>
		/// Defaults to false, as do the remaining boolean getters.
		/// </summary>
		public bool GetSendIndexBDMV()
		{
			XmlDocument XmlDoc;			
			bool indexBDMV = false;
			// Create the XmlDocument.
			XmlDoc = new XmlDocument();
			
			try
			{
				XmlDoc.Load(xmlPath + selectedProfile + xmlFileProgramConfig);
				XmlNode XmlNodeAux = XmlDoc.SelectSingleNode("/AutoFrequency/indexBDMV");
				indexBDMV = (XmlNodeAux !=null) ? Convert.ToBoolean(XmlNodeAux.InnerText) : false;
			}
			catch
			{
				indexBDMV = false;
			}			
			return indexBDMV;			
		}

		/// <summary>
		/// Reads NotReturnFrequency, which SaveConfig fills from its _returnProfile argument.
		/// </summary>
		public bool GetReturnFrequency()
		{
			XmlDocument XmlDoc;			
			bool returnFrequency = false;
			// Create the XmlDocument.
			XmlDoc = new XmlDocument();
			
			try
			{
				XmlDoc.Load(xmlPath + selectedProfile + xmlFileProgramConfig);
				XmlNode XmlNodeAux = XmlDoc.SelectSingleNode("/AutoFrequency/NotReturnFrequency");
				returnFrequency = (XmlNodeAux != null) ? Convert.ToBoolean(XmlNodeAux.InnerText) : false;
			}
			catch
			{
				returnFrequency =false;
			}			
			return returnFrequency;			
		}
		
		public bool GetAutoUpdate()
		{
			XmlDocument XmlDoc;
			bool autoUpdate = false;
			// Create the XmlDocument.
			XmlDoc = new XmlDocument();
			
			try
			{
				XmlDoc.Load(xmlPath + selectedProfile + xmlFileSetupConfig);
				XmlNode XmlNodeAux = XmlDoc.SelectSingleNode("/AutoFrequency/AutoUpdate");
				autoUpdate = (XmlNodeAux != null) ? Convert.ToBoolean(XmlNodeAux.InnerText) : false;
			}
			catch
			{
				autoUpdate =false;
			}			
			return autoUpdate;			
		}
		
		public bool GetDebugMode()
		{
			XmlDocument XmlDoc;			
			bool debugMode = false;
			// Create the XmlDocument.
			XmlDoc = new XmlDocument();
			
			try
			{
				XmlDoc.Load(xmlPath + selectedProfile + xmlFileProgramConfig);
				XmlNode XmlNodeAux = XmlDoc.SelectSingleNode("/AutoFrequency/DebugMode");
				debugMode = (XmlNodeAux != null) ? Convert.ToBoolean(XmlNodeAux.InnerText) : false;
			}
			catch
			{
				debugMode =false;
			}			
			return debugMode;
		}

		/// <summary>
		/// Matches the quoted text of a VideoFrame attribute. A list is returned only when exactly
		/// one FrameRate matches; no match or several matches give null.
		/// </summary>
		public XmlNodeList getFrameRate (string _frequency)
		{
			XmlDocument XmlDoc = new XmlDocument();
            XmlNodeList XmlNodeAux;
			try
			{
				XmlDoc.Load(xmlPath + selectedProfile + xmlFileFrameRatesConfig);
				XmlNodeAux = XmlDoc.SelectNodes(string.Format("/AutoFrequency/FrameRate[@VideoFrame='{0}']", _frequency));
			}
			catch
			{
				XmlNodeAux = null;
			}
			if (XmlNodeAux == null || XmlNodeAux.Count != 1)
			{
				return null ;
			}		
			return XmlNodeAux;			
		}

		/// <summary>
		/// Both bounds are inclusive, and the result must again be a single match.
		/// </summary>
		public XmlNodeList getFrameRateFromTo(string _frequency)
		{
			XmlDocument XmlDoc = new XmlDocument();
            XmlNodeList XmlNodeAux;
			try
			{
				XmlDoc.Load(xmlPath + selectedProfile + xmlFileFrameRatesConfig);
				// _frequency goes unquoted into the XPath text, so the attributes are compared as
				// numbers. It must be formatted with a '.' decimal point: 23.976 matches From=23
				// To=24. Overlapping ranges give two matches, and then the method returns null.
				XmlNodeAux = XmlDoc.SelectNodes(string.Format("/AutoFrequency/FrameRate[@VideoFrameFrom<={0} and @VideoFrameTo>={0}]", _frequency));
			}
			catch
			{
				XmlNodeAux = null;
			}
			if (XmlNodeAux == null || XmlNodeAux.Count != 1)
			{
				return null ;
			}		
			return XmlNodeAux;			
		}
		
		public struct PlayerInfo
		{
			public string playerName;
			public string playerArg;
			public short playerTimer;
			public string secondProcess;
			public string secondProcessName;
			/// <summary>
			/// A new PlayerInfo has null strings. Setting them to "" lets getExecutable call
			/// Contains on playerArg even when the file has no Args element.
			/// </summary>
			public void initValues()
			{
				playerName ="";
				playerArg ="";
				playerTimer = 0;
				secondProcess ="";
				secondProcessName ="";
			}
			
		}
		
		/// <summary>
		/// Finds the Player element named after _videoType and copies the children it recognises,
		/// ignoring others. A non-empty _sourceDirectory is used in place of _fileName for the {0}
		/// placeholder. Example: Args "-f {0}" with _sourceDirectory "D:\Movie" gives "-f
		/// D:\Movie". If no Player matches, enumerating the null entry throws, and the catch
		/// returns empty name and arguments.
		/// </summary>
		public PlayerInfo getExecutable(VideoType _videoType, string _fileName, string _sourceDirectory)
		{
			XmlDocument XmlDoc;
			PlayerInfo playerInfo = new PlayerInfo();
			string selectedPlayerFile="";			
			playerInfo.initValues();

			XmlDoc = new XmlDocument();
			try
			{				
				XmlDoc.Load(xmlPath + selectedProfile + xmlFileProgramConfig);
				XmlNodeList XmlNodeAux = XmlDoc.SelectNodes(string.Format("/AutoFrequency/Players/Player[@Name='{0}']", Enum.GetName(typeof(VideoType), _videoType)));
                foreach (XmlNode n in XmlNodeAux[0])
				{
					switch (n.Name)
					{
						case "Exec":
							playerInfo.playerName = n.InnerText;
						break;
						case "Args":
							playerInfo.playerArg = n.InnerText;
						break;
						case "Timer":
							// An empty Timer gives 0. Text that is not a number throws, and the
							// catch then clears the name and arguments as well.
							playerInfo.playerTimer = (n.InnerText !="") ? Convert.ToInt16(n.InnerText) : (short)0;
						break;	
						case "SecondProcessFile":
							playerInfo.secondProcess = n.InnerText;
						break;
						case "SecondProcessName":
							playerInfo.secondProcessName = n.InnerText;
						break;							
					}
				}
				selectedPlayerFile = (_sourceDirectory !="")? _sourceDirectory : _fileName;
				// Any other brace in the arguments makes string.Format throw. The catch then
				// clears the name and arguments but keeps the timer and second-process fields.
				if (playerInfo.playerArg.Contains("{0}"))
				{
					playerInfo.playerArg = string.Format(playerInfo.playerArg, selectedPlayerFile);
				}
			}
			catch
			{
				playerInfo.playerName = "";
				playerInfo.playerArg = "";
			}
			return playerInfo;
		}
		
		/// <summary>
		/// Appends rows to the auto-refresh list without clearing it first. It updates the players
		/// list in place, so _listPrograms must already hold one row per VideoType, with subitems
		/// keyed by element name. Any exception ends loading silently and leaves whatever was
		/// already added.
		/// </summary>
		public void LoadCompleteConfiguration(ListView _listAutoRefresh, ListView _listPrograms)
		{
			XmlDocument XmlDoc;
			XmlElement root;			
			ListViewItem li;
			// The list view's own collection: under Mono a collection made with new ListViewItemCollection(owner)
			// is not the owner's, and rows added to it never reach the window.
			ListView.ListViewItemCollection listAutoRefresh = _listAutoRefresh.Items;			
			XmlDoc = new XmlDocument();
			
			// READ frame rates config file
			try
			{
				XmlDoc.Load(xmlPath + selectedProfile + xmlFileFrameRatesConfig);
				root = XmlDoc.DocumentElement;
				
				foreach (XmlElement nodeFrameRate in root.ChildNodes)
				{
					// Rows whose first attribute text is "Bluray" or "DVD" are skipped. A row with
					// a single VideoFrame attribute shows that value in both the from and to
					// columns. Otherwise the first two attributes fill those columns; for example,
					// From=23 To=24 gives the columns "23" and "24".
					if (nodeFrameRate.Attributes.Item(0).InnerText != "Bluray" && nodeFrameRate.Attributes.Item(0).InnerText != "DVD")
					{
                        if (nodeFrameRate.Attributes.Item(0).Name == "VideoFrame")
                        {
                            li = listAutoRefresh.Add(nodeFrameRate.Attributes.Item(0).Value);
                            li.SubItems.Add(nodeFrameRate.Attributes.Item(0).Value);
                        }
                        else
                        {
                            li = listAutoRefresh.Add(nodeFrameRate.Attributes.Item(0).Value);
                            li.SubItems.Add(nodeFrameRate.Attributes.Item(1).Value);
                        }
						foreach(XmlElement n in nodeFrameRate.ChildNodes)
						{							
							li.SubItems.Add(n.InnerText);
						}						
					}
				}
				XmlDoc.Load(xmlPath + selectedProfile + xmlFileProgramConfig);
				XmlNodeList XmlNodeAux = XmlDoc.SelectNodes("/AutoFrequency/Players/Player");
				string AttributeName;
				int selectedIndex;
				foreach (XmlElement nodeMediaPlayers in XmlNodeAux)
				{
					AttributeName = nodeMediaPlayers.GetAttribute("Name");
					selectedIndex = -1;
					// Looks up the enum value for the Name attribute. Unknown names leave -1, and
					// that player is skipped.
					foreach (int value in Enum.GetValues(typeof(VideoType)))
					{
						if (Enum.GetName(typeof(VideoType),value)==AttributeName)
						{
							selectedIndex = value;
						}
					}
					if (selectedIndex>-1)
					{
						foreach (XmlNode n in nodeMediaPlayers.ChildNodes)
						{
                            // SubItems[name] gives null when no subitem has that key. Setting Text
                            // then throws, which ends the whole load through the catch.
                            _listPrograms.Items[selectedIndex].SubItems[n.Name].Text = n.InnerText;
						}						
					}
				}
			}
			catch
			{
			}			
		}
	}
}
