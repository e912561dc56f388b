/*
 * Runs as an invisible form with only a tray icon. It takes a media file, disc folder, disc image
 * or web address from the command line and reads the video frame rate with MediaInfo. It then
 * switches a display to the mode the configuration maps to that rate, runs the configured player
 * and, unless configured not to, restores the display. The Load handler picks the profile,
 * classifies the argument into the shared fields and counts running instances. The Shown handler
 * then quits, opens the settings program or calls ExecuteFileName.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.IO;
using System.Xml;
using MediaInfoLib;
using AFXMLReadAccess;
using AFDisplayClass;

namespace AutoFrenquency
{	
	public class AutoFrequency : System.Windows.Forms.Form
	{
		/// <summary>
		/// Kind of source found. The steps in verifyOpticalDiscStructure and the extension switch
		/// in Load set it only while it is still Nothing, so their first match wins. A web address
		/// argument sets it regardless.
		/// </summary>
		private AFXMLReadAccess.AFXMLReadAccessClass.VideoType argTypeFound = AFXMLReadAccess.AFXMLReadAccessClass.VideoType.Nothing;
		/// <summary>
		/// Path or address handed to MediaInfo and to the player lookup: a file inside a disc
		/// structure, a plain video file or a web address.
		/// </summary>
		private string FileName = "";
		/// <summary>
		/// Path of an .m2ts or .bdmv argument found under a BDMV folder. When indexBDMV is on, it
		/// is passed to the player lookup in place of FileName and sourceDirectory.
		/// </summary>
		private string FileInsteadOfDir = "";
		/// <summary>
		/// Folder or drive letter of the disc structure that matched. It is passed to the player
		/// lookup and, when two characters long, polled for readiness before the player starts.
		/// </summary>
		private string sourceDirectory = "";
		private string profile = "";
		private bool DebugMode = false;
		/// <summary>
		/// Virtual drive settings filled by getVirtualDriveInfo. A non-empty vdDriveLetter makes
		/// Load scan the mounted drive, and a non-empty vdProgramFile makes ExecuteFileName unmount
		/// it afterwards.
		/// </summary>
		private string vdUnmountArg = "";
		private string vdProgramFile = "";
		private string vdDriveLetter = "";
		private string vdMountArg = "";
		/// <summary>
		/// Set in Load once any running process name contains the tested text. It makes
		/// ExecuteFileName wait for the source drive to be ready.
		/// </summary>
		private bool findAnyDVD = false;
		/// <summary>
		/// Debug log, opened for append only when DebugMode is true. Every write to it is guarded
		/// by DebugMode.
		/// </summary>
		private System.IO.StreamWriter tw;
		/// <summary>
		/// Count of running processes whose name contains AutoFrequency, this one included.
		/// verifyExecution closes the form when it is above 1, and ExecuteFileName switches modes
		/// only when it is exactly 1.
		/// </summary>
		private short countProcess = 0;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.NotifyIcon AutoFrequencyNotifyIcon;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds a borderless, fully transparent 20 by 20 form kept out of the taskbar, so only
		/// the tray icon shows. It wires Load, Shown and FormClosing, which drive the whole run.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoFrequency));
			this.AutoFrequencyNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.SuspendLayout();
			// 
			// AutoFrequencyNotifyIcon
			// 
			this.AutoFrequencyNotifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.AutoFrequencyNotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("AutoFrequencyNotifyIcon.Icon")));
			this.AutoFrequencyNotifyIcon.Text = "AutoFrenquency";
			this.AutoFrequencyNotifyIcon.Visible = true;
			// 
			// AutoFrequency
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(20, 20);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "AutoFrequency";
			this.Opacity = 0;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "AutoFrequency";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AutoFrequency_FormClosing);
			this.Load += new System.EventHandler(this.AutoFrequency_Load);
			this.Shown += new System.EventHandler(this.AutoFrequency_Shown);
			this.ResumeLayout(false);

		}

		public AutoFrequency()
		{
			InitializeComponent();			
		}

		/// <summary>
		/// Mounts the image with the configured virtual drive tool and blocks until the configured
		/// drive letter reports ready, for 30 seconds at most. Nothing happens when no virtual drive
		/// is configured.
		/// </summary>
		private void getVirtualDriveInfo(AFXMLReadAccess.AFXMLReadAccessClass _xmlTreatment, string _isoFile)
		{
			System.Xml.XmlNode _vdInfoNode = _xmlTreatment.GetVirtualDrive();
			
			if (_vdInfoNode != null)
			{
				vdProgramFile = _vdInfoNode.InnerText;
				// The Mount attribute is a format string whose {0} receives the image path. For
				// example, "/m {0}" with D:\a.iso gives "/m D:\a.iso".
				vdMountArg = string.Format(_vdInfoNode.Attributes["Mount"].InnerText, _isoFile);
				vdUnmountArg = _vdInfoNode.Attributes["Unmount"].InnerText;
				// This letter is what Load scans next, in place of the argument folder.
				vdDriveLetter = _vdInfoNode.Attributes["DriveLetter"].InnerText;

				Process virtualDriveProcess = new Process();

				virtualDriveProcess.StartInfo.FileName = vdProgramFile;
				virtualDriveProcess.StartInfo.Arguments = vdMountArg;
				virtualDriveProcess.StartInfo.UseShellExecute = false;
				virtualDriveProcess.Start();
				// The tool is waited on before the drive is polled, so polling starts only after
				// the mount command has finished.
				virtualDriveProcess.WaitForExit();
				DriveInfo driveHandle = new DriveInfo(vdDriveLetter);
				// Polls once a second for 30 seconds at most, so a mount that fails, or a drive letter
				// that the tool does not use, does not keep the hidden launcher waiting forever.
				int _secondsWaited = 0;
				while (driveHandle.IsReady==false && _secondsWaited++ < 30)
				{

					Thread.Sleep(new TimeSpan(0,0,1));

				}
			}
		}

		/// <summary>
		/// Classifies a folder as DVD, Blu-ray or HD DVD by its standard subfolders, checked in
		/// that order. It accepts the disc root, or the VIDEO_TS, BDMV or BDMV\PLAYLIST folder
		/// itself. Each match applies only while argTypeFound is Nothing, so once a type is set
		/// later calls change nothing. On a match, FileName gets a representative file and
		/// sourceDirectory gets the second argument.
		/// </summary>
		private void verifyOpticalDiscStructure(string _fileToVerify, string _sourceDirectory)
		{
			string _playlistFile = "";
			int _middleFilePosition = 0;
			DirectoryInfo isoDir = new DirectoryInfo(_fileToVerify);

			// Steps up from VIDEO_TS to the disc root so the checks below can append subfolder
			// names.
			if(isoDir.Name.ToUpper()=="VIDEO_TS") _fileToVerify = isoDir.Parent.FullName;

			// The trailing backslash lets the concatenations below form valid paths.
			_fileToVerify = _fileToVerify.EndsWith("\\") ? _fileToVerify : _fileToVerify + "\\";
			if (argTypeFound == AFXMLReadAccess.AFXMLReadAccessClass.VideoType.Nothing &&
				File.Exists(_fileToVerify + "VIDEO_TS\\" + "VIDEO_TS.IFO"))
			{		
				// Picks the middle VOB file of the listing. With 7 files, 7 / 2 = 3 selects the
				// fourth file in the order GetFiles returns them.
				_middleFilePosition = Directory.GetFiles(_fileToVerify + "VIDEO_TS\\", "*.VOB").GetLength(0);
				_middleFilePosition /= 2;
				FileName = Directory.GetFiles(_fileToVerify + "VIDEO_TS\\", "*.VOB")[_middleFilePosition];
				argTypeFound = AFXMLReadAccess.AFXMLReadAccessClass.VideoType.DVD;
				sourceDirectory = _sourceDirectory;
			}
			// isoDir still holds the folder as given, so these tests use the original name. From
			// BDMV\PLAYLIST the root is two levels up, and from BDMV it is one level up.
			if(isoDir.Name.ToUpper()=="PLAYLIST" && isoDir.Parent.Name.ToUpper()=="BDMV"){
				_fileToVerify = isoDir.Parent.Parent.FullName;
			}
			if(isoDir.Name.ToUpper()=="BDMV") _fileToVerify = isoDir.Parent.FullName;
			_fileToVerify = _fileToVerify.EndsWith("\\") ? _fileToVerify : _fileToVerify + "\\";

			if (Directory.Exists(_fileToVerify + "BDMV\\PLAYLIST\\"))
			{
				// The same middle pick among .mpls playlists: with 5 playlists, index 2 is used.
				_middleFilePosition = Directory.GetFiles(_fileToVerify + "BDMV\\PLAYLIST\\", "*.mpls").GetLength(0);
				_middleFilePosition /= 2;
				_playlistFile = Directory.GetFiles(_fileToVerify + "BDMV\\PLAYLIST\\", "*.mpls")[_middleFilePosition];
			}
			
			// Without a PLAYLIST folder _playlistFile stays empty, File.Exists returns false and
			// the type is left unset.
			if (argTypeFound == AFXMLReadAccess.AFXMLReadAccessClass.VideoType.Nothing && File.Exists(_playlistFile))
			{
				FileName = _playlistFile;
				argTypeFound = AFXMLReadAccess.AFXMLReadAccessClass.VideoType.Bluray;
				sourceDirectory = _sourceDirectory;
			}
			
			if (Directory.Exists(_fileToVerify + "HVDVD_TS\\"))
			{
				// Prefers FEATURE.EVO and otherwise takes the first file matching FEATURE*.EVO.
				_playlistFile = File.Exists(_fileToVerify + "HVDVD_TS\\" + "FEATURE.EVO") ? _fileToVerify + "HVDVD_TS\\" + "FEATURE.EVO" : Directory.GetFiles(_fileToVerify + "HVDVD_TS\\", "FEATURE*.EVO")[0];
			}
			
			if (argTypeFound == AFXMLReadAccess.AFXMLReadAccessClass.VideoType.Nothing && File.Exists(_playlistFile))
			{
				FileName = _playlistFile;
				argTypeFound = AFXMLReadAccess.AFXMLReadAccessClass.VideoType.HDDVD;
				sourceDirectory = _sourceDirectory;
			}
		}

		/// <summary>
		/// Only fills fields: the profile, the debug setting, the source type and path, the virtual
		/// drive and the instance count. verifyExecution, run from Shown, acts on them.
		/// </summary>
		private void AutoFrequency_Load(object sender, System.EventArgs e)
		{		
			string _appDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\AutoFrequency";
			string _folderToVerify = "";
			string _workingDirectory = "";
			FileInfo isoInfoFile = null;

			AFXMLReadAccessClass xmlTreatment = new AFXMLReadAccessClass(_appDataPath);
			// Each /profile: argument overwrites the previous one, so the last one wins.
			foreach (string arg in Environment.GetCommandLineArgs())
			{ 
				if (arg.StartsWith("/profile:"))
				{
					profile = arg.Replace("/profile:", "");
					xmlTreatment.SelectedProfile = profile;
				}
				
			}
			// Without a profile argument, the profile whose auto-load resolution matches the
			// current display is used. If none matches, the profile stays empty.
			if (profile == "") 
			{
				profile = findAutoLoadProfile();
				xmlTreatment.SelectedProfile = profile;
			}
			// DebugMode is still false while findAutoLoadProfile runs above, so that call writes
			// nothing to the log.
			DebugMode = xmlTreatment.GetBoolean(AFXMLReadAccessClass.xmlFileProgramConfig, "DebugMode", false);
			if (DebugMode)
			{
				tw = new System.IO.StreamWriter(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\AutoFrequency\\debug.log", true);
				tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " " + new string('*', 20) + " Start Application (" + System.Windows.Forms.Application.ProductVersion + ") " + new string('*', 20));
				if (profile != "")
					tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " Profile\t\t\t" + profile);
			}
			// Every argument is examined, including the program's own path, which the .exe case
			// ignores. Later arguments can overwrite FileName and the virtual drive fields.
			foreach (string arg in Environment.GetCommandLineArgs())
			{ 
				if (arg.StartsWith("http://"))
				{
					argTypeFound = AFXMLReadAccess.AFXMLReadAccessClass.VideoType.Web;
					FileName = arg;
				}
				else
				{
					// A quoted folder path ending in a backslash reaches the program with the
					// backslash escaping the closing quote, as C:\Movie". The quote is removed and
					// the backslash restored.
					_workingDirectory = (arg.EndsWith("\"")) ? arg.TrimEnd(new char[] {'\"'}) + "\\" : arg;
					if (DebugMode)
						tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " Startup args\t\t" + _workingDirectory);
					// Only an existing file, and only while no type is set, is classified by
					// extension here. Folders fall through to the directory check below.
					if (argTypeFound == AFXMLReadAccess.AFXMLReadAccessClass.VideoType.Nothing && File.Exists(_workingDirectory))
					{
						isoInfoFile = new FileInfo(_workingDirectory);
						
						switch (isoInfoFile.Extension.ToLower())
						{
							// The program's own executable arrives as an argument and is ignored.
							case ".exe":
								break;
							// A disc image is mounted. Setting vdDriveLetter makes the directory
							// check below scan the mounted drive instead of the file path.
							case ".iso":
								if (DebugMode)
									tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " file found\t\t\t" + isoInfoFile.FullName);
								getVirtualDriveInfo(xmlTreatment, _workingDirectory);
								break;
							case ".img":
								if (DebugMode)
									tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " file found\t\t\t" + isoInfoFile.FullName);
								getVirtualDriveInfo(xmlTreatment, _workingDirectory);
								break;
							case ".m2ts":
								if (DebugMode)
									tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " file found\t\t\t" + isoInfoFile.FullName);
								// An .m2ts file whose folder path contains BDMV anywhere counts as
								// part of a Blu-ray structure. The file is kept in
								// FileInsteadOfDir and the working directory moves two levels up,
								// to the disc root, so the directory check below classifies it.
								if (isoInfoFile.DirectoryName.ToUpper().Contains("BDMV"))
								{
									if (DebugMode)
										tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " BD structure\t\t\tYes");
									FileInsteadOfDir = _workingDirectory;
									if (DebugMode)
										tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " File, not dir BD\t\t" + FileInsteadOfDir);
									_workingDirectory = isoInfoFile.Directory.Parent.Parent.FullName;
									break;
								}
								else
								{
									if (DebugMode)
										tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " BD structure\t\t\tNo");
									// Outside a BDMV folder, the file is played as ordinary video.
									FileName = _workingDirectory;
									argTypeFound = AFXMLReadAccess.AFXMLReadAccessClass.VideoType.Video;
								}
								break;
							case ".bdmv":
								if (DebugMode)
									tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " file found\t\t\t" + isoInfoFile.FullName);
								if (isoInfoFile.DirectoryName.ToUpper().Contains("BDMV"))
								{
									if (DebugMode)
										tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " BD structure\t\t\tYes");
									FileInsteadOfDir = _workingDirectory;
                                    
									if (DebugMode)
										tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " File, not dir BD\t\t" + FileInsteadOfDir);
									// A .bdmv file sits directly in BDMV, so the disc root is one
									// level up.
									_workingDirectory = isoInfoFile.Directory.Parent.FullName;
									break;
								}
								else
								{
									if (DebugMode)
										tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " BD structure\t\t\tNo");
									FileName = _workingDirectory;
									argTypeFound = AFXMLReadAccess.AFXMLReadAccessClass.VideoType.Video;
								}
								break;
							// Any other existing file is treated as plain video.
							default:
								if (DebugMode)
									tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " file found\t\t\t" + isoInfoFile.FullName);
								FileName = _workingDirectory;
								argTypeFound = AFXMLReadAccess.AFXMLReadAccessClass.VideoType.Video;
								break;
						}
					}
					// Runs for a folder argument, for a disc root derived from a Blu-ray file, or
					// once any image has been mounted. In the last case the drive letter is
					// checked instead of the argument.
					if (Directory.Exists(_workingDirectory) || vdDriveLetter != "")
					{
						// Example: with drive letter E: set, E:\ is checked and E: is recorded as
						// the source. Otherwise the working directory is used, with a trailing
						// backslash added.
						_folderToVerify = (vdDriveLetter != "") ? vdDriveLetter.EndsWith("\\") ? vdDriveLetter : vdDriveLetter + "\\" : _workingDirectory.EndsWith("\\") ? _workingDirectory : _workingDirectory + "\\";
						if (DebugMode)
							tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " directory found\t\t" + _folderToVerify);
						verifyOpticalDiscStructure(_folderToVerify, (vdDriveLetter != "") ? vdDriveLetter : _workingDirectory);
						if (argTypeFound == AFXMLReadAccess.AFXMLReadAccessClass.VideoType.Nothing)
						{
							// A folder without a disc structure but holding an .iso or .img file
							// has its first image mounted, .iso preferred. The mounted drive is
							// then checked instead.
							if (Directory.GetFiles(_folderToVerify, "*.iso").Length!=0 || Directory.GetFiles(_folderToVerify, "*.img").Length!=0)
							{
								isoInfoFile = (Directory.GetFiles(_folderToVerify, "*.iso").Length != 0) ? new FileInfo(Directory.GetFiles(_folderToVerify, "*.iso")[0]) : new FileInfo(Directory.GetFiles(_folderToVerify, "*.img")[0]);
								if (DebugMode)
									tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "file in directory\t\t" + isoInfoFile.FullName);
								getVirtualDriveInfo(xmlTreatment, isoInfoFile.FullName);
								_folderToVerify = vdDriveLetter.EndsWith("\\") ? vdDriveLetter : vdDriveLetter + "\\";
								verifyOpticalDiscStructure(_folderToVerify, vdDriveLetter);
							}
						}
					}
				}
			}
			// The balloon shows the source folder when one was found and the file otherwise.
			// ShowBalloonTip takes a timeout in milliseconds.
			if (DebugMode)
			{
				if (sourceDirectory != "" || FileName != "")
				{
					AutoFrequencyNotifyIcon.BalloonTipTitle = "AutoFrequency";
					AutoFrequencyNotifyIcon.BalloonTipText = (sourceDirectory != "")
						? sourceDirectory
						: FileName;
					AutoFrequencyNotifyIcon.ShowBalloonTip(2);
				}
			}	 
			if (DebugMode)
			{
				tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " Command\t\t\t" + System.Enum.GetName(typeof(AFXMLReadAccess.AFXMLReadAccessClass.VideoType), argTypeFound));
				tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " FileName\t\t\t" + FileName);
				tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " Source directory\t\t" + sourceDirectory);
			}
			
			// Counts every process whose name contains AutoFrequency, this one included, for the
			// single-instance check.
			foreach (Process process in Process.GetProcesses())
			{
				string _processName;
				// A process that ended after the listing has no name under Mono; it is neither
				// another instance nor AnyDVD, so it is skipped.
				try { _processName = process.ProcessName; }
				catch (InvalidOperationException) { continue; }
				if (_processName.Contains("AutoFrequency"))
				{
					countProcess++;
				}
				// The OR with the previous value keeps the flag set once any process has matched.
				findAnyDVD = _processName.Contains("AnyDVD") || findAnyDVD;
				if (DebugMode)
					tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " Process running\t\t" + _processName);
			}
		}

		/// <summary>
		/// Does the main work once Load has classified the source. It reads the frame rate, looks
		/// up the matching display mode and switches the display if needed. It then runs the player
		/// and waits for it and for a configured second process, unmounts any image and restores
		/// the display. Every branch ends at Close.
		/// </summary>
		private void ExecuteFileName()
		{
			MediaInfoLib.MediaInfo miCore = new MediaInfoLib.MediaInfo();
			AFDisplayClass.AFDisplay displayHandler = new AFDisplayClass.AFDisplay();
			string _appDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\AutoFrequency";
			AFXMLReadAccessClass xmlTreatment = new AFXMLReadAccessClass(_appDataPath);
			// AdvanceMethod is passed to SetFrequency as its method flag, and PopupWindow shows a
			// dialog before the player starts. indexBDMV sends a Blu-ray file path in place of the
			// source folder.
			bool method = xmlTreatment.GetBoolean(AFXMLReadAccessClass.xmlFileProgramConfig, "AdvanceMethod", true);
			bool popup = xmlTreatment.GetBoolean(AFXMLReadAccessClass.xmlFileProgramConfig, "PopupWindow", true);
			bool indexBDMV = xmlTreatment.GetBoolean(AFXMLReadAccessClass.xmlFileProgramConfig, "indexBDMV", false);
			AFXMLReadAccess.AFXMLReadAccessClass.PlayerInfo executableToCall;
			string _frameRateToFind = "";
			if (DebugMode)
				tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " Send file, not dir BD\t" + Convert.ToString(indexBDMV));
			// A fresh configuration reader has no profile set, so the one chosen in Load is
			// applied again.
			if (profile != "")
				xmlTreatment.SelectedProfile = profile;
			if (FileName != "" || argTypeFound != AFXMLReadAccess.AFXMLReadAccessClass.VideoType.Nothing)
			{
				// Only a single running instance switches modes. With a count of 0 the run only
				// logs and closes.
				if (countProcess == 1)
				{
					switch (argTypeFound)
					{
						case AFXMLReadAccess.AFXMLReadAccessClass.VideoType.Bluray:
							// Blu-ray playlists are opened with this MediaInfo option set to 0.
							// The other disc and file types are read the same way without it.
							miCore.Option("File_BDMV_ParseTargetedFile", "0");
							miCore.Open(FileName);
							// The FrameRate text of the first video stream is the key for the
							// refresh lookup.
							_frameRateToFind = miCore.Get(MediaInfoLib.StreamKind.Video, 0, "FrameRate");
							miCore.Close();
							break;
						case AFXMLReadAccess.AFXMLReadAccessClass.VideoType.DVD:
							miCore.Open(FileName);
							_frameRateToFind = miCore.Get(MediaInfoLib.StreamKind.Video, 0, "FrameRate");
							miCore.Close();
							break;
						case AFXMLReadAccess.AFXMLReadAccessClass.VideoType.HDDVD:
							miCore.Open(FileName);
							_frameRateToFind = miCore.Get(MediaInfoLib.StreamKind.Video, 0, "FrameRate");
							miCore.Close();
							break;
						case AFXMLReadAccess.AFXMLReadAccessClass.VideoType.Video:
							miCore.Open(FileName);
							_frameRateToFind = miCore.Get(MediaInfoLib.StreamKind.Video, 0, "FrameRate");
							miCore.Close();
							break;
						case AFXMLReadAccess.AFXMLReadAccessClass.VideoType.Web:
							// A web address has no file to inspect, so the fixed key 0 is used.
							// The display is never changed for Web below.
							_frameRateToFind = "0";
							break;
					}
					if (DebugMode)
						tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " Refresh to find\t\t" + _frameRateToFind);
					XmlNodeList refreshList = xmlTreatment.getFrameRateFromTo(_frameRateToFind);										
					// A usable match has exactly seven child nodes, which are read by position
					// below. Web continues without a match so the player is still started.
					if (refreshList != null && refreshList[0].ChildNodes.Count == 7 || argTypeFound == AFXMLReadAccess.AFXMLReadAccessClass.VideoType.Web)
					{
						AFDisplay.displayInfo currentDisplay = new AFDisplay.displayInfo();
						AFDisplay.displayInfo modifiedDisplay = new AFDisplay.displayInfo();
						if (argTypeFound != AFXMLReadAccess.AFXMLReadAccessClass.VideoType.Web)
						{
							// Child 6 is the display index, used both to read the current mode and
							// to set the new one.
							int _indexDisplaySupported = System.Convert.ToInt16(refreshList[0].ChildNodes[6].InnerText);
							AFDisplay.DEVMODE currentDEVMODE = displayHandler.getCurrentDEVMODE(_indexDisplaySupported);
							currentDisplay.displayId = _indexDisplaySupported;
							currentDisplay.refresh = currentDEVMODE.dmDisplayFrequency;
							currentDisplay.height = currentDEVMODE.dmPelsHeight;
							currentDisplay.width = currentDEVMODE.dmPelsWidth;
							currentDisplay.colorDeep = currentDEVMODE.dmBitsPerPel;
							currentDisplay.fields = currentDEVMODE.dmFields;
							currentDisplay.defaultSource = currentDEVMODE.dmDefaultSource;
							string _deviceName = displayHandler.GetDeviceName(_indexDisplaySupported);							
							if (DebugMode)
							{
								tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " Current refresh\t\t" + System.Convert.ToString(currentDisplay.refresh));
								if (currentDisplay.height!=0 && currentDisplay.width!=0)
									tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " Current resolution\t\t" + currentDisplay.width + " x " + currentDisplay.height);
								if (currentDisplay.colorDeep!=0)
									tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " Current color\t\t" + currentDisplay.colorDeep + "bits");
								tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " display device\t\t" + _deviceName);
							}
							// The tray tooltip shows the current mode while switching.
							AutoFrequencyNotifyIcon.Text = displayHandler.DevmodeToString(currentDEVMODE, -1);
							// From the matched node, child 2 is the refresh, 3 the height, 4 the
							// width and 5 the colour depth.
							modifiedDisplay.displayId = System.Convert.ToInt16(refreshList[0].ChildNodes[6].InnerText);
							modifiedDisplay.refresh = System.Convert.ToInt16(refreshList[0].ChildNodes[2].InnerText);
							modifiedDisplay.height = System.Convert.ToInt16(refreshList[0].ChildNodes[3].InnerText);
							modifiedDisplay.width = System.Convert.ToInt16(refreshList[0].ChildNodes[4].InnerText);
							modifiedDisplay.colorDeep = System.Convert.ToInt16(refreshList[0].ChildNodes[5].InnerText);
							// A zero height or width, or a zero colour depth, keeps the current
							// value, so a node can change only the refresh. For example, 0, 0, 0
							// with refresh 24 on a 1920 x 1080, 32-bit display gives 1920 x 1080,
							// 32 bits at 24.
							if (modifiedDisplay.height == 0 || modifiedDisplay.width == 0)
							{
								modifiedDisplay.height = currentDisplay.height; 
								modifiedDisplay.width = currentDisplay.width;
							}
							if (modifiedDisplay.colorDeep == 0) modifiedDisplay.colorDeep = currentDisplay.colorDeep;
							// The mode is set only when it differs from the current one. The same
							// comparison later decides the player delay and the restore.
							if (!(modifiedDisplay.isEqual(currentDisplay)))
								displayHandler.SetFrequency(modifiedDisplay, method);
							if (DebugMode)
							{
								tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " New refresh\t\t\t" + System.Convert.ToString(modifiedDisplay.refresh));
								if (modifiedDisplay.height!=0 && modifiedDisplay.width!=0)
									tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " New resolution\t\t" + modifiedDisplay.width + " x " + modifiedDisplay.height);
								if (modifiedDisplay.colorDeep!=0)
									tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " New color\t\t\t" + modifiedDisplay.colorDeep + "bits");
								tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " display device\t\t" + _deviceName);
							}
							// Child 1 becomes the tray tooltip.
							AutoFrequencyNotifyIcon.Text = refreshList[0].ChildNodes[1].InnerText;

							// A drive root such as E:\ becomes E:, the two-character form the
							// drive-ready wait below tests for.
							if (sourceDirectory.Length == 3 && sourceDirectory.EndsWith("\\"))
								sourceDirectory = sourceDirectory.Substring(0, 2);
						}						
						if (argTypeFound == AFXMLReadAccess.AFXMLReadAccessClass.VideoType.Bluray)
						{
							// With indexBDMV on and no Blu-ray file argument, the player gets the
							// index.bdmv under the source. For example, E: gives
							// E:\BDMV\index.bdmv.
							if (indexBDMV && FileInsteadOfDir=="")
							{
								FileInsteadOfDir = sourceDirectory + (sourceDirectory.EndsWith("\\") ? "BDMV\\index.bdmv" : "\\BDMV\\index.bdmv");
								if (DebugMode)
									tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " Convert to index.bdmv\t" + sourceDirectory);
							}
						}
						// With indexBDMV on and a file path set, the player lookup gets that file
						// and no folder. Otherwise it gets the file and source folder found by
						// Load.
						executableToCall = (FileInsteadOfDir != "" && indexBDMV != false) ?
							xmlTreatment.getExecutable(argTypeFound, FileInsteadOfDir, "") :
							xmlTreatment.getExecutable(argTypeFound, FileName, sourceDirectory);
						
						// Nothing is launched unless the configured player exists on disk.
						// Unmounting and restoring below still run.
						if (executableToCall.playerName != "" && File.Exists(executableToCall.playerName))
						{
							Process executableProcess = new Process();

							executableProcess.StartInfo.FileName = executableToCall.playerName;
							executableProcess.StartInfo.Arguments = executableToCall.playerArg;							
							
							if (DebugMode)
							{
								tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " Executable\t\t\t" + executableToCall.playerName);
								tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " Executable args\t\t" + executableToCall.playerArg);
							}
							
							this.Hide();

							// While the tested process is running, this waits for the source drive
							// to be ready before starting the player, with no time limit.
							if (findAnyDVD && sourceDirectory.Length == 2)
							{
								if (DebugMode)
								{
									tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " find AnyDVD\t\t\tYes");
									tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " Letter to test\t\t" + string.Format("{0}\\", sourceDirectory));
								}
								DriveInfo driveHandle = new DriveInfo(string.Format("{0}\\", sourceDirectory));
								while (driveHandle.IsReady == false)
								{
									Thread.Sleep(new TimeSpan(0, 0, 1));
								}
							}
							
							// playerTimer is a delay in seconds, applied before the player starts
							// and only when the mode was changed.
							if (executableToCall.playerTimer > 0 && (!(modifiedDisplay.isEqual(currentDisplay))))
								Thread.Sleep(new TimeSpan(0, 0, executableToCall.playerTimer));
							
							if (popup)
							{
								PopupForm goingForm = new PopupForm();
							
								// The dialog is modal, so the player starts only after it closes.
								goingForm.ShowDialog(this);
							}
							
							executableProcess.Start();
							executableProcess.WaitForExit();
							
							// After the player exits, this also waits for every running process
							// named secondProcessName whose executable path equals secondProcess.
							foreach (Process waitProcess in Process.GetProcessesByName(executableToCall.secondProcessName))
							{
								string _moduleFileName;
								if (DebugMode)
									tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " Process found\t\t" + waitProcess.ProcessName);
								// A process that ended since the listing has no module: it is skipped.
								try { _moduleFileName = waitProcess.MainModule.FileName; }
								catch (InvalidOperationException) { continue; }
								if (_moduleFileName == executableToCall.secondProcess)
								{
									if (DebugMode)
										tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " Process waiting\t\t" + waitProcess.ProcessName);
									// Polled, since Mono's WaitForExit returns at once for a
									// process that this one did not start.
									while (!waitProcess.HasExited)
										Thread.Sleep(new TimeSpan(0, 0, 1));
								}
							}
						}
						// Web runs never switched the mode, so there is nothing to undo.
						if (argTypeFound != AFXMLReadAccess.AFXMLReadAccessClass.VideoType.Web)
						{
							// Unmounts with the tool and arguments read when the image was
							// mounted.
							if (vdProgramFile != "")
							{
								if (DebugMode)
									tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " Unmount drive\t\t" + vdProgramFile + " " + vdUnmountArg);
								Process virtualDriveProcess = new Process();

								virtualDriveProcess.StartInfo.FileName = vdProgramFile;
								virtualDriveProcess.StartInfo.Arguments = vdUnmountArg;
								virtualDriveProcess.Start();
								virtualDriveProcess.WaitForExit();								
							}
							bool notToRestore = xmlTreatment.GetBoolean(AFXMLReadAccessClass.xmlFileProgramConfig, "NotReturnFrequency", false);
							if (DebugMode)
							{
								tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " Want restore?\t\t" + (!(notToRestore)));
								tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " Change frequency?\t\t" + (!(modifiedDisplay.isEqual(currentDisplay))));
							}
							// Restores the mode saved before switching, unless NotReturnFrequency
							// is set or nothing was changed.
							if ((!(notToRestore)) && (!(modifiedDisplay.isEqual(currentDisplay))))
							{
								if (DebugMode)
									tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " Restore display\t\t" + currentDisplay.refresh + "Hz");
								displayHandler.SetFrequency(currentDisplay, method);
							}
						}
					}
					else
					{
						if (DebugMode && argTypeFound != AFXMLReadAccess.AFXMLReadAccessClass.VideoType.Web)
							tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " No refresh found");
					}
				}
				else
				{
					if (DebugMode)
						tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " No new config found or bad xml structure");
				}
			}
			else
			{
				if (DebugMode)
					tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " No new config found or bad xml structure");
			}
			Close();
		}

		/// <summary>
		/// Another running instance makes this one close. With no source found, it starts the
		/// settings program from this executable's folder and closes. Otherwise it runs
		/// ExecuteFileName.
		/// </summary>
		private void verifyExecution()
		{
			if (countProcess > 1)
			{
				if (DebugMode)
					tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " Goodbye\t\t\tProcess found :" + countProcess);
				Close();
			}
			else
			{
				if (argTypeFound == AFXMLReadAccess.AFXMLReadAccessClass.VideoType.Nothing && FileName == "")
				{
					string _gui = System.Windows.Forms.Application.StartupPath;
					Process _settings = new Process();
					
					// A failure to start the settings program is ignored so the form still closes.
					try 
					{
						_gui = Path.Combine(_gui, "AutoFrequency.Settings.exe");
						_settings.StartInfo.FileName = _gui;
						_settings.Start();
					}				
					
					catch {}
					Close();
				}
				else
					ExecuteFileName();

			}
		}

		/// <summary>
		/// Work starts on Shown, after Load has filled the fields.
		/// </summary>
		private void AutoFrequency_Shown(object sender, System.EventArgs e)
		{
			verifyExecution();
		}

		private void AutoFrequency_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Hidden here, the tray icon is not left to a finalizer that runs after Windows Forms has shut down.
			AutoFrequencyNotifyIcon.Visible = false;
			// The log gets its stop line and is closed here, the only place it is closed.
			if (DebugMode)
			{
				tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " " + new string('*', 20) + " Stop Application (" + System.Windows.Forms.Application.ProductVersion + ") " + new string('*', 20));
				tw.Close();
			}

		}

		/// <summary>
		/// Returns the first profile, in getProfiles order, whose auto-load type is
		/// DisplayResolution and whose primary and secondary values equal the current width and
		/// height of its display. If none matches, it returns an empty string. Both sides are
		/// compared as "W x H" text, so values 1920 and 1080 match a current 1920 x 1080 mode.
		/// </summary>
		private string findAutoLoadProfile()
		{
			string _appDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\AutoFrequency";
			AFXMLReadAccessClass xmlTreatment = new AFXMLReadAccessClass(_appDataPath);
			string[] profileList;
			AFXMLReadAccess.AFXMLReadAccessClass.AutoLoadParameters autoLoadParam;
			AFDisplay monitorHandler = new AFDisplay();
			int displayIndex;
			AFDisplay.DEVMODE current;

			if (DebugMode)
				tw.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " finding profile" + "\t\t\t");
			profileList = xmlTreatment.getProfiles();
			foreach (string _prof in profileList)
			{
				 autoLoadParam = xmlTreatment.getProfileAutoLoadInfo(_prof);
				 if (autoLoadParam.autoLoadType == AFXMLReadAccess.AFXMLReadAccessClass.AutoLoadType.DisplayResolution)
				 {
					 displayIndex = autoLoadParam.displayId;
					 current = monitorHandler.getCurrentDEVMODE(displayIndex);
					 if (string.Format("{0} x {1}", current.dmPelsWidth, current.dmPelsHeight) == string.Format("{0} x {1}", autoLoadParam.autoLoadPrimaryValue, autoLoadParam.autoLoadSecondaryValue))
						 return _prof;
				 }
			}
			return "";			
		}
	}
}
