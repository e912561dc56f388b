namespace MediaInfoLib
{
	/// <summary>
	/// Kind of stream a query is about; the value is handed to the native library as it is.
	/// </summary>
	public enum StreamKind
	{
		Video = 1
	}
}
