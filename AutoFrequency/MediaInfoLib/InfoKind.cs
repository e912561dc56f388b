namespace MediaInfoLib
{
	/// <summary>
	/// Kind of information a query asks for; the value is handed to the native library as it is.
	/// </summary>
	public enum InfoKind
	{
	}
}
