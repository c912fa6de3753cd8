/*
 * Builds small MP3 files byte by byte in fresh temp folders (an optional tag header, frames, zero
 * padding, then fixed audio bytes) and checks ID3v2 against them. The tests cover reading text
 * frames in each of five encoding byte forms, saving in versions 3 and 4 while other frames and
 * the audio survive, dropping malformed POSS frames, giving a tag to an untagged file, and writing
 * a caller-made position frame. ScreenTests uses Frame, Text and Mp3 as well, and the assembly
 * attribute makes all tests run one at a time because the screens share static state.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using MP3TAGEDITTOR;
using MP3TAGEDITTOR.ID3v2Frames;
using MP3TAGEDITTOR.ID3v2Frames.StreamFrames;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TagTests
{
	/// <summary>
	/// 600 bytes of i*7 truncated to a byte, so i 37 gives 259 and then 3; the tests compare the
	/// file's tail with it to prove the audio is untouched.
	/// </summary>
	public static readonly byte[] Audio = Enumerable.Range(0, 600).Select(i => (byte)(i * 7)).ToArray();

	public static byte[] Frame(string Id, byte[] Data, int Version = 3)
	{
		int n = Data.Length;
		// Version 4 sizes use 7 bits per byte, so 300 becomes 0,0,2,44 (2*128+44); version 3 uses
		// plain big-endian bytes, so 300 becomes 0,0,1,44.
		byte[] Size = (Version == 4)
			? new[] { (byte)((n >> 21) & 127), (byte)((n >> 14) & 127), (byte)((n >> 7) & 127), (byte)(n & 127) }
			: new[] { (byte)(n >> 24), (byte)(n >> 16), (byte)(n >> 8), (byte)n };
		// Layout: four ASCII id bytes, four size bytes, two zero flag bytes, then the data.
		return Encoding.ASCII.GetBytes(Id).Concat(Size).Concat(new byte[2]).Concat(Data).ToArray();
	}

	public static byte[] Text(string Id, string Value, int Version = 3)
	{
		// The leading 0 is the encoding byte, and code page 28591 (ISO-8859-1) writes the value
		// one byte per character.
		return Frame(Id, new byte[] { 0 }.Concat(Encoding.GetEncoding(28591).GetBytes(Value)).ToArray(), Version);
	}

	/// <summary>
	/// A file in a new folder: a tag of the given frames and 16 bytes of padding, then Audio.
	/// </summary>
	public static string Mp3(string Name, int Version, params byte[][] Frames)
	{
		string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Directory.CreateDirectory(Folder);
		byte[] Body = Frames.SelectMany(f => f).Concat(new byte[16]).ToArray();
		int n = Body.Length;
		// The tag size counts only the frames and padding, not these 10 header bytes, and is
		// written 7 bits per byte.
		byte[] Header = { 0x49, 0x44, 0x33, (byte)Version, 0, 0, (byte)((n >> 21) & 127), (byte)((n >> 14) & 127), (byte)((n >> 7) & 127), (byte)(n & 127) };
		string FilePath = Path.Combine(Folder, Name);
		// With no frames the file is just Audio, which gives the untagged case.
		File.WriteAllBytes(FilePath, (Frames.Length > 0 ? Header.Concat(Body) : new byte[0]).Concat(Audio).ToArray());
		return FilePath;
	}

	static bool Holds(byte[] Data, byte[] Part)
	{
		// A plain sliding search for Part anywhere in Data.
		for(int i = 0; i + Part.Length <= Data.Length; i++) {
			if(Data.Skip(i).Take(Part.Length).SequenceEqual(Part)) {
				return true;
			}
		}
		return false;
	}

	[Theory]
	[InlineData(3)]
	[InlineData(4)]
	public void SaveWritesTheTextAndKeepsEveryOtherFrameAndTheAudio(int Version)
	{
		byte[] Picture = Frame("APIC", Enumerable.Range(0, 300).Select(i => (byte)i).ToArray(), Version);
		string File1 = Mp3("a.mp3", Version, Text("TIT2", "Old", Version), Text("TPE1", "Band", Version),
			Frame("POSS", new byte[] { 2, 1, 2, 3 }, Version), Picture);
		ID3v2 Tag = new ID3v2(File1);
		Assert.Equal("Old", Tag.GetText("TIT2"));
		// The character U+0152 is not in ISO-8859-1, so the round trip shows it survives saving.
		Tag.SetText("TIT2", "New \u0152uvre");
		// An empty value removes the frame from the file, yet reading it back still gives "".
		Tag.SetText("TPE1", "");
		Tag.SetText("TCON", "Jazz");
		Tag.Save();

		byte[] Data = File.ReadAllBytes(File1);
		ID3v2 Again = new ID3v2(File1);
		Assert.Equal("New \u0152uvre", Again.GetText("TIT2"));
		Assert.Equal("", Again.GetText("TPE1"));
		Assert.Equal("Jazz", Again.GetText("TCON"));
		Assert.Equal(Version, Data[3]);
		// The POSS frame written as 2,1,2,3 is expected back with its position 66051 widened to
		// eight bytes.
		Assert.True(Holds(Data, Frame("POSS", new byte[] { 2, 0, 0, 0, 0, 0, 1, 2, 3 }, Version)));
		Assert.True(Holds(Data, Picture));
		Assert.False(Holds(Data, Encoding.ASCII.GetBytes("TPE1")));
		Assert.Equal(Audio, Data.Skip(Data.Length - Audio.Length).ToArray());
		// The header size must match the saved tag, so header, tag and audio add up to the file
		// length.
		Assert.Equal(Data.Length, 10 + ((Data[6] << 21) | (Data[7] << 14) | (Data[8] << 7) | Data[9]) + Audio.Length);
	}

	[Fact]
	public void BadPositionFramesAreDroppedAndTheNextFramesRead()
	{
		// The first POSS has format byte 7 and the second holds 11 zero bytes; both are expected
		// to be skipped without losing the text frames after them.
		string File1 = Mp3("a.mp3", 3, Frame("POSS", new byte[] { 7, 1, 2, 3 }), Text("TPE1", "After"),
			Frame("POSS", new byte[11]), Text("TIT2", "Last"));
		ID3v2 Tag = new ID3v2(File1);
		Assert.Equal("After", Tag.GetText("TPE1"));
		Assert.Equal("Last", Tag.GetText("TIT2"));
		Tag.Save();
		Assert.False(Holds(File.ReadAllBytes(File1), Encoding.ASCII.GetBytes("POSS")));
	}

	[Fact]
	public void FileWithoutTagGetsOneAndKeepsItsAudio()
	{
		string File1 = Mp3("a.mp3", 3);
		ID3v2 Tag = new ID3v2(File1);
		Assert.Equal("", Tag.GetText("TIT2"));
		Tag.SetText("TIT2", "Fresh");
		Tag.Save();
		byte[] Data = File.ReadAllBytes(File1);
		Assert.Equal(new byte[] { 0x49, 0x44, 0x33, 3 }, Data.Take(4).ToArray());
		Assert.Equal(Audio, Data.Skip(Data.Length - Audio.Length).ToArray());
		Assert.Equal("Fresh", new ID3v2(File1).GetText("TIT2"));
	}

	[Theory]
	[InlineData(0, new byte[] { 0x43, 0x61, 0x66, 0xE9 })]
	[InlineData(1, new byte[] { 0xFF, 0xFE, 0x43, 0, 0x61, 0, 0x66, 0, 0xE9, 0, 0, 0 })]
	[InlineData(1, new byte[] { 0xFE, 0xFF, 0, 0x43, 0, 0x61, 0, 0x66, 0, 0xE9 })]
	[InlineData(2, new byte[] { 0, 0x43, 0, 0x61, 0, 0x66, 0, 0xE9 })]
	[InlineData(3, new byte[] { 0x43, 0x61, 0x66, 0xC3, 0xA9, 0 })]
	public void TextFramesReadEachEncoding(byte Coding, byte[] Value)
	{
		// Covers ISO-8859-1, UTF-16 with either byte order mark, UTF-16 big-endian without one,
		// and UTF-8, some with a trailing terminator, all expected to read as "Café".
		string File1 = Mp3("a.mp3", 4, Frame("TALB", new[] { Coding }.Concat(Value).ToArray(), 4));
		Assert.Equal("Caf\u00e9", new ID3v2(File1).GetText("TALB"));
	}

	[Fact]
	public void PositionFrameMadeByACallerWritesItsStream()
	{
		byte[] Stream = new PositionSynchronisedFrame(FrameFlags.None, TimeStamps.Milliseconds, 66051).FrameStream(3).ToArray();
		Assert.Equal(Frame("POSS", new byte[] { 2, 0, 0, 0, 0, 0, 1, 2, 3 }), Stream);
		// An undefined timestamp format is rejected when the frame is constructed.
		Assert.Throws<ArgumentException>(() => new PositionSynchronisedFrame(FrameFlags.None, (TimeStamps)9, 1));
	}
}
