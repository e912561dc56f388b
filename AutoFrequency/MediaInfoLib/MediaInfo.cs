using System;
using System.Runtime.InteropServices;

namespace MediaInfoLib
{
	/// <summary>
	/// Main class
	/// </summary>
	public class MediaInfo
	{
		#region DLL import
		/// <summary>
		/// Information about MediaInfoLib (HTML)
		/// </summary>
		/// <returns>HTML string with Help</returns>
		[DllImport("MediaInfo.dll")]
		[return: MarshalAs(UnmanagedType.BStr)]
		public static extern string Option(string Option);

		/// <summary>
		/// Create a new MediaInfo handle
		/// </summary>
		/// <returns>Handle if OK, else 0</returns>
		[DllImport("MediaInfo.dll")]
		public static extern IntPtr New();

		/// <summary>
		/// Delete a handle
		/// </summary>
		/// <param name="Handle">Handle to the file</param>
		[DllImport("MediaInfo.dll")]
		public static extern void Delete(IntPtr Handle);

		/// <summary>
		/// Open a file
		/// </summary>
		/// <param name="Handle">Handle to the file</param>
		/// <param name="File">Full name of the file to Open</param>
		/// <returns>How many file were opened: 0 == error</returns>
		[DllImport("MediaInfo.dll")]
		public static extern uint Open(IntPtr Handle, 
			[MarshalAs(UnmanagedType.BStr)] string File);

		/// <summary>
		/// Open a file (Advanced)
		/// </summary>
		/// <param name="Handle">Handle to the file</param>
		/// <param name="File">Full name of the file to open</param>
		/// <param name="Options">Reserved</param>
		/// <returns>How many file were opened: 0 == error</returns>
		[DllImport("MediaInfo.dll")]
		public static extern uint Open_Advanced(IntPtr Handle, 
			[MarshalAs(UnmanagedType.BStr)] string File, 
			[MarshalAs(UnmanagedType.BStr)] string Options);

		/// <summary>
		/// Close a file
		/// </summary>
		/// <param name="Handle">Handle to the file</param>
		[DllImport("MediaInfo.dll")]
		public static extern void Close(IntPtr Handle);

		/// <summary>
		/// Get the detected parameters of the file
		/// </summary>
		/// <param name="Handle">Handle to the library</param>
		/// <param name="StreamKind">kind of stream concerned by the query</param>
		/// <param name="StreamNumber">the number of the stream</param>
		/// <param name="Parameter">Parameter string</param>
		/// <returns>the parameter asked</returns>
		[DllImport("MediaInfo.dll")]
		[return: MarshalAs(UnmanagedType.BStr)]
		public static extern string Get(IntPtr Handle, 
			StreamKind StreamKind, int StreamNumber,
			[MarshalAs(UnmanagedType.BStr)] string Parameter);

		/// <summary>
		/// Get the detected parameters of the file (Advanced)
		/// </summary>
		/// <param name="Handle">Handle to the library</param>
		/// <param name="StreamKind">kind of stream concerned by the query</param>
		/// <param name="StreamNumber">the number of the stream</param>
		/// <param name="Parameter">Parameter string</param>
		/// <param name="InfoKind">type of information the query asks for</param>
		/// <param name="SearchKind">how to search for the parameter</param>
		/// <returns>the parameter asked</returns>
		[DllImport("MediaInfo.dll")]
		[return: MarshalAs(UnmanagedType.BStr)]
		public static extern string Get_AdvancedBool(IntPtr Handle, 
			StreamKind StreamKind, int StreamNumber,
			[MarshalAs(UnmanagedType.BStr)] string Parameter, bool InfoKind, bool SearchKind);

		/// <summary>
		/// Get the detected parameters of the file (Advanced)
		/// </summary>
		/// <param name="Handle">Handle to the library</param>
		/// <param name="StreamKind">kind of stream concerned by the query</param>
		/// <param name="StreamNumber">the number of the stream</param>
		/// <param name="Parameter">Parameter string</param>
		/// <param name="InfoKind">Kind of information we want to know (Text, Other, ...)</param>
		/// <param name="SearchKind">Kind of research (Exact, Contains, ...)</param>
		/// <returns>the parameter asked</returns>
		[DllImport("MediaInfo.dll")]
		[return: MarshalAs(UnmanagedType.BStr)]
		public static extern string Get_AdvancedInt(IntPtr Handle, 
			StreamKind StreamKind, int StreamNumber,
			[MarshalAs(UnmanagedType.BStr)] string Parameter, InfoKind InfoKind, System.Int32 SearchKind);


		/// <summary>
		/// Set an option for the handle (Advanced)
		/// </summary>
		/// <param name="Handle">Handle to the library</param>
		/// <param name="Option">Full name of the option</param>
		/// <param name="Value">Parameter of the option</param>
		/// <returns></returns>
		[DllImport("MediaInfo.dll")]
		[return: MarshalAs(UnmanagedType.BStr)]
		public static extern string Set (IntPtr Handle, 
			[MarshalAs(UnmanagedType.BStr)] string Option,
			[MarshalAs(UnmanagedType.BStr)] string Value);
		#endregion

		#region Constructor/Destructor
		/// <summary>
		/// Constructor, allocates needed ressources
		/// </summary>
		public MediaInfo()
		{
			// New returns 0 when allocation fails; every later call passes that handle on as is.
			Handle = New();
		}

		/// <summary>
		/// Destructor, clears allocated ressources
		/// </summary>
		~ MediaInfo()
		{
			// The native handle is freed only when the finalizer runs, not by Close, which just
			// ends use of the opened file.
			Delete(Handle);
		}
		#endregion

		#region Methods
		/// <summary>
		/// Get option help
		/// </summary>
		/// <returns>Multiline text, with help in HTML strings</returns>
		public string Option()
		{
			// An empty option name returns the library's help text.
			return Option("");
		}

		/// <summary>
		/// Set an option for the library
		/// This is a sample usage : opt("Info_Get_Parameters_Format", "HTML")
		/// </summary>
		/// <param name="Option">Full name of the option</param>
		/// <param name="Value">Parameter of the option</param>
		/// <returns></returns>
		public string Option(string Option, string Value)
		{
			// Applies to this handle only and takes effect on later Open calls.
			return Set(Handle, Option, Value);
		}

		/// <summary>
		/// Open a file.
		/// </summary>
		/// <param name="File">Full name of the file to open</param>
		/// <returns>How many file were opened: 0 == error </returns>
		public uint Open(string File)
		{
			// Returns the number of files opened; 0 means failure, and later Get calls then yield
			// empty strings.
			return Open(Handle, File);
		}

		/// Same method like Open but with more features. The field AdvancedOptions is reserved for internal use.
		/// <param name="File">Full name of the file to open</param>
		/// <param name="Options">Reserved for internal use.</param>
		/// <returns>How many file were opened: 0 == error</returns>
		public uint Open_Advanced(string File, string Options)
		{
			return Open_Advanced(Handle, File, Options);
		}

		/// <summary>
		/// Close a file that was opened
		/// </summary>
		public void Close()
		{
			Close(Handle);
		}

		/// <summary>
		/// Get the detected parameters of the file
		/// </summary>
		/// <param name="StreamKind">kind of stream concerned by the query</param>
		/// <param name="StreamNumber">the number of the stream</param>
		/// <param name="Parameter">Parameter string</param>
		/// <returns>the string asked</returns>
		public string Get(StreamKind StreamKind, 
			int StreamNumber, string Parameter)
		{
			return Get(Handle, StreamKind, StreamNumber, Parameter);
		}

		/// <summary>
		/// Get the detected parameters of the file (Advanced)
		/// </summary>
		/// <param name="StreamKind">kind of stream concerned by the query</param>
		/// <param name="StreamNumber">the number of the stream</param>
		/// <param name="Parameter">Parameter string</param>
		/// <param name="InfoKind">type of information the query asks for</param>
		/// <param name="SearchKind">how to search for the parameter</param>
		/// <returns>the string asked</returns>
		public string Get(StreamKind StreamKind, 
			int StreamNumber, string Parameter, InfoKind InfoKind, InfoSearch SearchKind)
		{
			// The search kind enum is passed to the native call as its integer value.
			return Get_AdvancedInt(Handle, StreamKind, StreamNumber, Parameter, InfoKind, (int)SearchKind);
		}		
		/// <summary>
		/// Get the detected parameters of the file (Advanced)
		/// </summary>
		/// <param name="StreamKind">kind of stream concerned by the query</param>
		/// <param name="StreamNumber">the number of the stream</param>
		/// <param name="Parameter">Parameter string</param>
		/// <param name="InfoKind">type of information the query asks for</param>
		/// <param name="SearchKind">how to search for the parameter</param>
		/// <returns>the string asked</returns>
		public string Get_AdvancedBool(StreamKind StreamKind, 
			int StreamNumber, string Parameter, bool InfoKind, bool SearchKind)
		{
			return Get_AdvancedBool(Handle, StreamKind, StreamNumber, Parameter, InfoKind, SearchKind);
		}		
		/// <summary>
		/// Get the detected parameters of the file (Advanced)
		/// </summary>
		/// <param name="StreamKind">kind of stream concerned by the query</param>
		/// <param name="StreamNumber">the number of the stream</param>
		/// <param name="Parameter">Parameter string</param>
		/// <param name="InfoKind">type of information the query asks for</param>
		/// <param name="SearchKind">how to search for the parameter</param>
		/// <returns>the string asked</returns>
		public string Get_AdvancedInt(StreamKind StreamKind, 
			int StreamNumber, string Parameter, InfoKind InfoKind, int SearchKind)
		{
			return Get_AdvancedInt(Handle, StreamKind, StreamNumber, Parameter, InfoKind, SearchKind);
		}
		#endregion

		#region Private stuff
		/// <summary>
		/// Handle to the native instance, created in the constructor and deleted in the finalizer.
		/// </summary>
		IntPtr Handle;
		#endregion
	}
}
