namespace MediaInfoLib
{
	/// <summary>
	/// How a query looks the parameter up; the value is handed to the native library as an integer.
	/// </summary>
	public enum InfoSearch
	{
	}
}
