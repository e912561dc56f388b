using System;
using System.Runtime.InteropServices;
using System.Security.Principal;


// Auto Frequency - A program that can automatically change monitor refresh rate Hz
   
namespace AFDisplayClass
{
public class AFDisplay
    {
     

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
public struct DEVMODE
{
[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
public string dmDeviceName;
public short dmSpecVersion;
public short dmDriverVersion;
public short dmSize;
public short dmDriverExtra;
public int dmFields;
public short dmOrientation;
public short dmPaperSize;
public short dmPaperLength;
public short dmPaperWidth;
public short dmScale;
public short dmCopies;
public short dmDefaultSource;
public short dmPrintQuality;
public short dmColor;
public short dmDuplex;
public short dmYResolution;
public short dmTTOption;
public short dmCollate;
[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
public string dmFormName;
public short dmUnusedPadding;
public short dmBitsPerPel;
public int dmPelsWidth;
public int dmPelsHeight;
public int dmDisplayFlags;
public int dmDisplayFrequency;
}



	// Ansi, as EnumDisplayDevices is imported without a CharSet and so binds to its ANSI entry point.
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct DISPLAY_DEVICE
	{
		public int cb;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string DeviceName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string DeviceString;
		public int StateFlags;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string DeviceID;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string DeviceKey;

        	public DISPLAY_DEVICE(int flags)
			{
				cb = 0;
				StateFlags = flags;
				// The fixed-length strings are pre-filled to match their SizeConst lengths.
				DeviceName = new string(' ', 32);
				DeviceString = new string(' ', 128);
				DeviceID = new string(' ', 128);
				DeviceKey = new string(' ', 128);
				// cb has to be set after every field is filled, because Marshal.SizeOf measures
				// the marshalled struct. EnumDisplayDevices reads this size from cb.
				cb = Marshal.SizeOf(this);
			}
		
		
	}


// struct TO HOLD INFORMATION ABOUT CURRENT ACTIVE DISPLAY
	public struct displayInfo
	{
		public int refresh;
		public int height;
		public int width;
		public short colorDeep;
		public int displayId;
		public short defaultSource;
		public int fields;

			// Check if two struct are equal
			 public bool isEqual(displayInfo _displayInfo)
			 {
				// Check all variables except fields, it can change
				// and cause issues if it is an additional check.
			    if (refresh != _displayInfo.refresh ||
				height != _displayInfo.height ||
				width != _displayInfo.width ||
				colorDeep != _displayInfo.colorDeep)
				  return false;
			   
			   
			   // fullfil all conditions, return true
			   return true;
			   
			 }
			
		
	}
           

	
    // To query display information.
        private const uint QDC_ALL_PATHS           = 0x00000001;
        /// <summary>
        /// These are the byte sizes per entry used for the buffers and for every offset calculation
        /// below.
        /// </summary>
        private const uint SIZE_OF_DISPLAYCONFIG_MODE_INFO   = 64;
        private const uint SIZE_OF_DISPLAYCONFIG_PATH_INFO   = 72;
        private const uint DISPLAYCONFIG_MODE_INFO_TYPE_TARGET = 0x00000002;
        private const uint DISPLAYCONFIG_SCANLINE_ORDERING_PROGRESSIVE = 0x00000001;
	
	
	// To set new refresh rate.
	private const uint SDC_USE_SUPPLIED_DISPLAY_CONFIG =  0x00000020;
	private const uint  SDC_VALIDATE                   = 0x00000040;
        private const uint SDC_APPLY                       = 0x00000080;
	private const uint SDC_SAVE_TO_DATABASE            = 0x00000200;
        private const uint SDC_ALLOW_CHANGES               = 0x00000400;
        private const uint SDC_FORCE_MODE_ENUMERATION      = 0x00001000; 
      
        public const int CDS_UPDATEREGISTRY       = 0x00000001;
	public const int CDS_TEST     		  = 0x00000002;
	public const int CDS_FULLSCREEN   	  = 0x00000004;
	public const int CDS_GLOBAL               = 0x00000008;
	public const int CDS_SET_PRIMARY          = 0x00000010;
	public const int CDS_VIDEOPARAMETERS      = 0x00000020;
	public const int CDS_RESET                = 0x40000000;
	public const int CDS_NORESET              = 0x10000000;

//#####################################################
//#####################################################
// Dll's for set (new refresh rate, queryinformation, Test if device is working)
//#####################################################
//#####################################################
	
		[DllImport("user32.dll", CharSet = CharSet.Unicode)]
		private static extern int GetDisplayConfigBufferSizes(
		[In]uint flags,
		out uint numPathArrayElements,
		out uint numModeArrayElements);
		
		[DllImport("user32.dll", CharSet = CharSet.Unicode)]
		private static extern int SetDisplayConfig(
	 	uint numPathArrayElements,
	 	System.IntPtr pathArray,
	 	uint numModeArrayElements,
	 	System.IntPtr	modeArray,
	 	uint flags);

		[DllImport("user32.dll", CharSet = CharSet.Unicode)]
		private static extern int QueryDisplayConfig(
		[In]uint flags, ref uint numPathArrayElements, System.IntPtr pathArray,
		ref uint numModeArrayElements,System.IntPtr modeArray,
		System.IntPtr currentTopologyId);
		
		
		[DllImport("User32.dll")]
	       private static extern bool EnumDisplayDevices(string lpDevice, int	iDevNum, ref DISPLAY_DEVICE lpDisplayDevice, int dwFlags);

		[DllImport("User32.dll")]
		private static extern bool  EnumDisplaySettings(
		string devName,
		int modeNum,
		ref DEVMODE devMode
		);

		[DllImport("user32.dll")]
		private static extern long ChangeDisplaySettingsEx(
		string lpszDeviceName, 
		ref DEVMODE lpDevMode,
		IntPtr hwnd,
		uint dwflags,
		IntPtr lParam
		);

	

public string DevmodeToString(DEVMODE devMode, int _index)
  {
	// An index of -1 or lower leaves out the "N. " prefix.
	string _prefix = _index > -1 ? Convert.ToString(_index) +". " : "";
    return _prefix + devMode.dmPelsWidth.ToString() + " x " + 
      devMode.dmPelsHeight.ToString() + ", " +
      devMode.dmBitsPerPel.ToString() + " bits, " +
      devMode.dmDisplayFrequency.ToString() + " Hz";
  }
  
  public string GetDeviceName(int devNum)
  {
    DISPLAY_DEVICE d = new DISPLAY_DEVICE(0);
    bool r = EnumDisplayDevices(null, devNum, ref d, 0);
    if(!r) { 
      // This sentinel is returned instead of throwing. GetDevmode passes it on as a device name,
      // so the enumeration that follows fails and leaves the DEVMODE zeroed.
      return "#error#";     
    }
    return d.DeviceName.Trim();
  }
  
  public string GetMonitorName(int devNum){
    DISPLAY_DEVICE d = new DISPLAY_DEVICE(0);
    bool r = EnumDisplayDevices(null, devNum, ref d, 0);
    if(r)
      r = EnumDisplayDevices(d.DeviceName, 0, ref d, 0);
    if(!r) {      
      return "";
    }
    return d.DeviceString.Trim();
  }

//#################################################
//#################################################
// EMUMERATE MONITOR RESOLUTIONS
//#################################################
//#################################################
  
  public DEVMODE GetDevmode(int devNum, int modeNum)
  {
    DEVMODE devMode = new DEVMODE();
    // EnumDisplaySettings reads the structure's size from dmSize.
    devMode.dmSize = (short)Marshal.SizeOf(typeof(DEVMODE));
    // A negative devNum passes null, which queries the display device the calling thread is
    // running on.
    string devName = (devNum > -1) ? GetDeviceName(devNum) : null;
    // The return value is ignored. On failure devMode stays all zeros, which is why callers check
    // for zero width, height and bits before applying it.
    EnumDisplaySettings(devName, modeNum, ref devMode);
    return devMode;
  }
  
  public string[] EnumDevices()
  {
    // The array starts with one slot, so if no device is found the result is one null entry rather
    // than an empty array.
    string[] arr = new string[1];
    DISPLAY_DEVICE d = new DISPLAY_DEVICE(0);
    int devNum = 0;
    bool r;
    do{
      r = EnumDisplayDevices(null, devNum, ref d, 0);
      if(r)
      {
        String str = devNum.ToString() + ". " + d.DeviceString.Trim();
        // State flag 4 is DISPLAY_DEVICE_PRIMARY_DEVICE.
        if ((d.StateFlags & 4) != 0) 
          str += " - main";
        // devNum counts up without gaps while calls succeed, so the array grows by exactly one
        // slot per device.
        Array.Resize(ref arr , devNum + 1);
        arr[devNum] = str;
      }
      devNum++;
    }while(r);
    return arr;
  }
  
  public string[] EnumModes(int devNum, DEVMODE _currentDevMode, Boolean _justRefreshRate = false)
  {
    // If no mode matches, the result is a single empty string, never an empty array.
    string[] arr = new string[1];
    arr[0] = "";
    string devName = GetDeviceName(devNum);
    DEVMODE devMode = new DEVMODE();
    devMode.dmSize = (short)Marshal.SizeOf(typeof(DEVMODE));
    int modeNum = 0;
    int x = 0;
	bool rr = true;
	string entry;
	do{
      rr = EnumDisplaySettings(devName, modeNum, ref devMode);
      if (rr) 
      {
		entry = DevmodeToString(devMode, modeNum);
		// Show all resolutions
		if ((_currentDevMode.dmPelsHeight == 0) || (devMode.dmPelsHeight == _currentDevMode.dmPelsHeight && devMode.dmPelsWidth == _currentDevMode.dmPelsWidth))
		{
			if (!_justRefreshRate)
			{
			  Array.Resize(ref arr , x + 1);
			  arr[x] = entry;
			  x++;
			}
			else
			{ // ONLY REFRESH RATE
			  // The same frequency appears once for each colour depth, so the list is deduplicated
			  // by its string form.
			  if (!Array.Exists(arr, t => t == Convert.ToString(devMode.dmDisplayFrequency)))
			   {
				Array.Resize(ref arr , x + 1);
			  arr[x] = Convert.ToString(devMode.dmDisplayFrequency);
			  x++;
			   }
			}
					
		}
        
      }
      modeNum++;
    }while(rr);
    return arr;
  }
  
//####################################################
//####################################################
// FIND CURRENT RESOLUTION
//####################################################
//####################################################

  public string getCurrentMode(int devNum)
  {
    // Mode number -1 is ENUM_CURRENT_SETTINGS, which returns the mode currently in use rather than
    // an entry from the mode list.
    DEVMODE devMode = GetDevmode(devNum, -1); 
    return DevmodeToString(devMode, -1);
  }
  
  
//####################################################
//####################################################
// FIND CURRENT RESOLUTION
//####################################################
//####################################################
  public DEVMODE getCurrentDEVMODE(int devNum)
  {
    return GetDevmode(devNum, -1);
  }

//####################################################
//####################################################
// CHANGE REFRESH RATE HZ
//####################################################
//####################################################
public void ChangeFrequency(int devNum, int modeNum, string _deviceName)
  {
    DEVMODE devMode = GetDevmode(devNum, modeNum);
	// Just update if the values are defined
	if(devMode.dmBitsPerPel != 0 && devMode.dmPelsWidth != 0 && devMode.dmPelsHeight != 0)
	  ChangeDisplaySettingsEx(_deviceName, ref devMode, IntPtr.Zero, CDS_UPDATEREGISTRY, IntPtr.Zero);
		
	
  }
  
//####################################################
//####################################################
// CHANGE Video Settings (Width and Height)
//####################################################
//####################################################

  public void ChangeDevMode(DEVMODE _devMODE, string _deviceName)
  {
   // Just update if the values are defined
	if(_devMODE.dmBitsPerPel != 0 && _devMODE.dmPelsWidth != 0 && _devMODE.dmPelsHeight != 0)
	  ChangeDisplaySettingsEx(_deviceName, ref _devMODE, IntPtr.Zero, CDS_UPDATEREGISTRY, IntPtr.Zero);
  }
	
//####################################################
//####################################################
// SET REFRESH RATE, RESOLUTION AND COLOR DEPTH
//####################################################
//####################################################

public void SetFrequency(displayInfo _displayInfo, bool _advanceMethod)
	{
		// This is true only for NT platform versions with major 6 and a nonzero minor.
		bool _OSIsWin7 = isWin7OS();

		if(_advanceMethod == true)
		{
			// Use the display configuration API when the OS supports it
			if(_OSIsWin7 == true)
			{
				// The result of SetRefreshRate is not checked, and the DEVMODE path below is not
				// tried after it.
				SetRefreshRate((uint)_displayInfo.displayId, _displayInfo.refresh, _displayInfo.height, _displayInfo.width, _displayInfo.colorDeep);
				return;
			}
		}


					DEVMODE currentDevMode = getCurrentDEVMODE(_displayInfo.displayId);
					string dev = GetDeviceName(_displayInfo.displayId);
					if(_displayInfo.colorDeep != 0)
						currentDevMode.dmBitsPerPel = _displayInfo.colorDeep;
				   
					// Just update if the values are defined
					if(_displayInfo.height != 0 && _displayInfo.width != 0) // i,e, only refresh rate wont change hz
					{
						currentDevMode.dmPelsHeight = _displayInfo.height;
						currentDevMode.dmPelsWidth = _displayInfo.width;
					}
					// Just update if the values are defined
					if(_displayInfo.refresh != 0)
						currentDevMode.dmDisplayFrequency = _displayInfo.refresh;
					
					// dmBitsPerPel . Specifies the color resolution, in bits per pixel, of the display device (for example: 4 bits for 16 colors, 8 bits for 256 colors, or 16 bits for 65,536 colors). An application must specify both the dmBitsPerPel and dmFields members if it calls the ChangeDisplaySettingsEx function to set the bits per pixel of a display device.
					if(_displayInfo.fields != 0)
						currentDevMode.dmFields = _displayInfo.fields;
					// This is always copied, including when the caller leaves it at zero.
					currentDevMode.dmDefaultSource = _displayInfo.defaultSource;
		
					ChangeDevMode(currentDevMode,dev);	
		
					return;
	}


//####################################################
//####################################################
// Recement needed when changing refresh rate hz
// https://stackoverflow.com/questions/39946333/c-sharp-programmatically-changing-display-refresh-rate 
//####################################################
//####################################################

static int GetModeInfoOffsetForMonitorId(
	uint monitorIndex,
	IntPtr pModeArray,
	uint numModeArrayElements)
{
	//  Each ModeInfoFlags[width/height/bits per pixel] takes 64 bytes.
	//
	uint numBytes = (numModeArrayElements * SIZE_OF_DISPLAYCONFIG_MODE_INFO);
	// Each monitor is assumed to take two 64-byte mode entries. For example, monitorIndex 1 gives
	// 1 * 2 * 64 = 128.
	int offset = (int) monitorIndex * 2 * (int) SIZE_OF_DISPLAYCONFIG_MODE_INFO;

	//  If there are not enough elements in the list,
	//  monitorIndex is treated as invalid.
	//
	if (offset + (int) SIZE_OF_DISPLAYCONFIG_MODE_INFO >= (int) numBytes)
	{
		return -1; // Couldn't find information
	}

	//  QueryDisplayConfig() API interlaces each monitor path -
	//  a mode info with type == target followed by another mode info
	//  with type == DISPLAYCONFIG_MODE_INFO_TYPE_SOURCE.
	//  Check for monitorIndex and correct offset if necessary.
	//
	uint modeInfoType = (uint) Marshal.ReadInt32(pModeArray, offset);
	// If the first entry of the pair is not a target entry, the search moves one entry forward.
	// The second read then confirms that a target entry was actually found.
	if (modeInfoType != DISPLAYCONFIG_MODE_INFO_TYPE_TARGET)
	{
		//  Add 64, which is the size of the target mode info
		//
		offset += (int) SIZE_OF_DISPLAYCONFIG_MODE_INFO;
	}

	modeInfoType = (uint) Marshal.ReadInt32(pModeArray, offset);
	if (modeInfoType != DISPLAYCONFIG_MODE_INFO_TYPE_TARGET)
	{
		return -1; // Couldn't find information
	}

	return offset; // Found
}


	private  bool SetRefreshRate(uint monitorIndex, int _refreshRate, int _height, int _width, int _colorDeep)
	{
		uint numPath, numMode;
		IntPtr pathArray, modeArray;
		

		// First call to GetDisplayConfigBufferSizes() get the number of display paths (numPathArrayElements)
		// and display modes (numModeArrayElements) that are currently active.
		int status = GetDisplayConfigBufferSizes(QDC_ALL_PATHS, out numPath, out numMode);
	
		if(status != 0)	{
		return false;
		}	

		// Allocate buffers. Paths have a size of 72 bytes each, modes have a size of 64 bytes each
		pathArray = Marshal.AllocHGlobal((int) numPath *  (int) SIZE_OF_DISPLAYCONFIG_PATH_INFO);
		modeArray = Marshal.AllocHGlobal((int) numMode *  (int) SIZE_OF_DISPLAYCONFIG_MODE_INFO);

		// Make second call to QueryDisplayConfig() with supplied buffer pointers
		// In the second call, numPathArray is an in-out parameter that will be set to number of paths returned,
		// and numModeArray is in-out parameter that will be set to number of modes returned.
		status = QueryDisplayConfig(QDC_ALL_PATHS, ref numPath, pathArray, ref numMode, modeArray, IntPtr.Zero);
        if(status != 0)	
		{
				// Free allocated buffers and return
				Marshal.FreeHGlobal(pathArray);
				Marshal.FreeHGlobal(modeArray);
				return false;
		}
		
		//  The number of monitors is half the number of modes.
		if(numMode < 2)
		{
			// Free allocated buffers and return
			Marshal.FreeHGlobal(pathArray);
			Marshal.FreeHGlobal(modeArray);
			return false;
		}
		
		//  Find the mode info offset corresponding to
		//  the given monitorIndex.
		//
		int offset = GetModeInfoOffsetForMonitorId(
						monitorIndex,
						modeArray,
						numMode);
		if(offset == -1)
		{
			// Free allocated buffers and return
			Marshal.FreeHGlobal(pathArray);
			Marshal.FreeHGlobal(modeArray);
			return false;
		}
		

		// Refresh Rate hz changes
		if(_refreshRate != 0)
		{
			int vSyncNumeratorOffset = offset + 32; // offset of the vertical sync frequency numerator
			Marshal.WriteInt32(modeArray, vSyncNumeratorOffset, _refreshRate); // set Refresh Hz

			// Set the matching denominator to 1
			int vSyncDenominatorOffset =  36; // offset of the vertical sync frequency denominator
			// The rate is stored as numerator over denominator, and a denominator of 1 makes the
			// applied rate exactly _refreshRate. For example, writing 60 and 1 gives 60/1 = 60 Hz.
			Marshal.WriteInt32(modeArray, offset + vSyncDenominatorOffset, 1);
		}
		

	//#########################################
  	//#########################################
	// Source mode
  	//#########################################
	//#########################################
		// Change Windows Width and Height
		// The monitor's source entry follows its target entry, or comes before it when the pair
		// lists the source first.
		int sourceModeOffset = (offset == (int) monitorIndex * 2 * (int) SIZE_OF_DISPLAYCONFIG_MODE_INFO) ? offset + (int) SIZE_OF_DISPLAYCONFIG_MODE_INFO : offset - (int) SIZE_OF_DISPLAYCONFIG_MODE_INFO;
		if(_width != 0 && _height != 0)
		{
			// Width and height lie 16 and 20 bytes into the source entry.
			Marshal.WriteInt32(modeArray, sourceModeOffset + 16, _width);
		
			Marshal.WriteInt32(modeArray, sourceModeOffset + 20, _height);
			
		}
		
		// Change Color Deep bits per pel
		if(_colorDeep != 0)
		{
			// divide by 8 because color deep is shown off this way on DEVMODE
			// offset for source mode bits per pel, 24 bytes into the source entry
			Marshal.WriteInt32(modeArray, sourceModeOffset + 24, _colorDeep / 8);
		}

		


  	//#########################################
  	//#########################################
	// Apply changes
  	//#########################################
	//#########################################
		
		status = SetDisplayConfig(numPath, pathArray, numMode, modeArray, SDC_APPLY + SDC_USE_SUPPLIED_DISPLAY_CONFIG + SDC_SAVE_TO_DATABASE + SDC_ALLOW_CHANGES + SDC_FORCE_MODE_ENUMERATION);
		if(status != 0)
		{
			// Free allocated buffers and return
			Marshal.FreeHGlobal(pathArray);
			Marshal.FreeHGlobal(modeArray);
			return false;
		}
		
		// Free allocated buffers and return
		Marshal.FreeHGlobal(pathArray);
		Marshal.FreeHGlobal(modeArray);
		return true;


		}
	
	  	/// <summary>
        /// Gets the current refresh rate
        /// </summary>
        /// <returns>The current refresh rate</returns>
        public static UInt32 GetRefreshRate(uint monitorIndex)
        {
            uint numPath, numMode;
	   		IntPtr pathArray, modeArray;
		

		// First call to GetDisplayConfigBufferSizes() get the number of display paths (numPathArrayElements)
		// and display modes (numModeArrayElements) that are currently active.
		int status = GetDisplayConfigBufferSizes(QDC_ALL_PATHS, out numPath, out numMode);
	
		if(status != 0)	{
		return 0; // Couldn't find information
		}	

		// Allocate buffers. Paths have a size of 72 bytes each, modes have a size of 64 bytes each
		pathArray = Marshal.AllocHGlobal((int) numPath *  (int) SIZE_OF_DISPLAYCONFIG_PATH_INFO);
		modeArray = Marshal.AllocHGlobal((int) numMode *  (int) SIZE_OF_DISPLAYCONFIG_MODE_INFO);

		// Make second call to QueryDisplayConfig() with supplied buffer pointers
		// In the second call, numPathArray is an in-out parameter that will be set to number of paths returned,
		// and numModeArray is in-out parameter that will be set to number of modes returned.
		status = QueryDisplayConfig(QDC_ALL_PATHS, ref numPath, pathArray, ref numMode, modeArray, IntPtr.Zero);
        if(status != 0)	
		{
				// Free allocated buffers and return
				Marshal.FreeHGlobal(pathArray);
				Marshal.FreeHGlobal(modeArray);
				return 0; // Couldn't find information
		}
		
		//  The number of monitors is half the number of modes.
		if(numMode < 2)
		{
			// Free allocated buffers and return
			Marshal.FreeHGlobal(pathArray);
			Marshal.FreeHGlobal(modeArray);
			return 0; // Couldn't find information
		}
		
		//  Find the mode info offset corresponding to
		//  the given monitorIndex.
		//
		int offset = GetModeInfoOffsetForMonitorId(
						monitorIndex,
						modeArray,
						numMode);
		if(offset == -1)
		{
			// Free allocated buffers and return
			Marshal.FreeHGlobal(pathArray);
			Marshal.FreeHGlobal(modeArray);
			return 0; // Couldn't find information
		}
		
	//#######################################################
	//#######################################################
	// READ CURRENT REFRESH RATE HZ
	//#######################################################
	//#######################################################		
		uint RefreshNumerator = (uint)Marshal.ReadInt32(modeArray, offset+32); 
		uint RefreshDenominator = (uint)Marshal.ReadInt32(modeArray, offset+36); 
		// The result is truncated by integer division. For example, 59940 / 1000 gives 59, not 60.
		uint Refresh = RefreshNumerator / RefreshDenominator;
		
		// Free allocated buffers and return
		Marshal.FreeHGlobal(pathArray);
		Marshal.FreeHGlobal(modeArray);
		return Refresh;
	  }
	
	
	public bool isWin7OS()
	{
		System.OperatingSystem osInfo = System.Environment.OSVersion;
		System.Version osInfoVersion = osInfo.Version;
		
		//==================
		// Works for Microsoft Windows 7, Windows 7 SP1
		return osInfo.Platform == PlatformID.Win32NT 
		        && osInfoVersion.Major == 6 
		        && osInfoVersion.Minor != 0;
	}
	
    }
}
