namespace MP3TAGEDITTOR.ID3v2Frames
{
	/// <summary>
	/// The two flag bytes of a frame header, status byte high, kept as read and written back.
	/// </summary>
	public enum FrameFlags:ushort
	{
		None=0
	}
}
