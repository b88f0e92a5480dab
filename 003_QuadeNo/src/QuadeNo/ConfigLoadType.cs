namespace QuadeNo
{
	/// <summary>
	/// Whether a loader is given the name of a file to read or the text itself.
	/// </summary>
	public enum ConfigLoadType
	{
		Load_File,
		Load_Text,
	}
}
