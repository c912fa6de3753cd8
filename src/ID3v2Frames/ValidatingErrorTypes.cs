namespace MP3TAGEDITTOR.ID3v2Frames
{
	/// <summary>
	/// The kind of error that an invalid value stands for.
	/// </summary>
	public enum ValidatingErrorTypes
	{
		ID3Error
	}
}
