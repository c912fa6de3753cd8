namespace MP3TAGEDITTOR.ID3v2Frames
{
	/// <summary>
	/// ID3v2 time stamp format.
	/// </summary>
	public enum TimeStamps:byte
	{
		MPEGFrames=1,
		Milliseconds=2
	}
}
