using System.Collections.Generic;
using System.IO;
using System.Text;
using MP3TAGEDITTOR.ID3v2Frames;
using MP3TAGEDITTOR.ID3v2Frames.BinaryFrames;
using MP3TAGEDITTOR.ID3v2Frames.StreamFrames;
using MP3TAGEDITTOR.ID3v2Frames.TextFrames;

namespace MP3TAGEDITTOR
{
	/// <summary>
	/// The ID3v2.3 or 2.4 tag at the start of an MP3 file: read on creation, written back by Save
	/// in front of the file's audio.
	/// </summary>
	public class ID3v2
	{
		private string _FilePath;
		private int _MinorVersion=3;
		// Where the audio starts: 0 when the file has no tag.
		private long _AudioStart;
		private List<Frame> _Frames=new List<Frame>();

		public ID3v2(string FilePath)
		{
			_FilePath=FilePath;
			using(FileStream Data=new FileStream(FilePath,FileMode.Open,FileAccess.Read)) {
				byte[] Header=new byte[10];
				if(Data.Read(Header,0,10)<10 || Encoding.ASCII.GetString(Header,0,3)!="ID3" ||
					(Header[3]!=3 && Header[3]!=4)) {
					return;
				}
				_MinorVersion=Header[3];
				long TagEnd=10+ReadSize(Header,6,true);
				// A 2.4 footer repeats the header after the frames.
				_AudioStart=TagEnd+((_MinorVersion==4 && (Header[5]&0x10)!=0) ? 10 : 0);
				if((Header[5]&0x40)!=0) {
					// Extended header: its size leaves out its own four bytes in 2.3 only.
					Data.Read(Header,0,4);
					Data.Position=(_MinorVersion==4) ? 10+ReadSize(Header,0,true) : 14+ReadSize(Header,0,false);
				}
				// Walks the frames until padding or the tag's end.
				while(Data.Position+10<=TagEnd && Data.Read(Header,0,10)==10 && Header[0]!=0) {
					string FrameID=Encoding.ASCII.GetString(Header,0,4);
					int Length=ReadSize(Header,4,_MinorVersion==4);
					long FrameEnd=Data.Position+Length;
					if(FrameEnd>TagEnd) {
						break;
					}
					FrameFlags Flags=(FrameFlags)((Header[8]<<8)|Header[9]);
					Frame Item;
					if(FrameID=="POSS") {
						Item=new PositionSynchronisedFrame(FrameID,Flags,Data,Length);
					}
					else if(FrameID[0]=='T' && FrameID!="TXXX") {
						Item=new TextFrame(FrameID,Flags,Data,Length);
					}
					else {
						Item=new RawFrame(FrameID,Flags,Data,Length);
					}
					if(!Item._MustDrop) {
						_Frames.Add(Item);
					}
					// The next frame starts where this one's size says, whatever its constructor read.
					Data.Position=FrameEnd;
				}
			}
		}

		/// <summary>
		/// Four bytes from Offset, big-endian: syncsafe (seven bits a byte) or all 32 bits.
		/// </summary>
		private static int ReadSize(byte[] b,int Offset,bool SyncSafe)
		{
			int Bits=SyncSafe ? 7 : 8;
			int Size=0;
			for(int i=Offset;i<Offset+4;i++) {
				Size=(Size<<Bits)|(b[i]&((1<<Bits)-1));
			}
			return Size;
		}

		public int MinorVersion
		{
			get { return _MinorVersion; }
		}

		private TextFrame FindText(string FrameID)
		{
			foreach(Frame Item in _Frames) {
				if(Item is TextFrame && Item.FrameID==FrameID) {
					return (TextFrame)Item;
				}
			}
			return null;
		}

		/// <summary>
		/// The text of the frame FrameID, or an empty string when there is none.
		/// </summary>
		public string GetText(string FrameID)
		{
			TextFrame Item=FindText(FrameID);
			return (Item==null) ? "" : Item.Text;
		}

		/// <summary>
		/// Sets the text of the frame FrameID, adding the frame where it is missing. An empty text
		/// removes the frame, as it is not written.
		/// </summary>
		public void SetText(string FrameID,string Text)
		{
			TextFrame Item=FindText(FrameID);
			if(Item!=null) {
				Item.Text=Text;
			}
			else if(Text.Length>0) {
				_Frames.Add(new TextFrame(FrameID,FrameFlags.None,Text));
			}
		}

		/// <summary>
		/// Writes the tag header and every available frame, then the file's audio as it was.
		/// </summary>
		public void Save()
		{
			MemoryStream Tag=new MemoryStream();
			foreach(Frame Item in _Frames) {
				if(Item.IsAvailable) {
					Item.FrameStream(_MinorVersion).WriteTo(Tag);
				}
			}
			MemoryStream Audio=new MemoryStream();
			using(FileStream Data=new FileStream(_FilePath,FileMode.Open,FileAccess.Read)) {
				Data.Position=_AudioStart;
				Data.CopyTo(Audio);
			}
			using(FileStream Data=new FileStream(_FilePath,FileMode.Create)) {
				byte[] Header={0x49,0x44,0x33,(byte)_MinorVersion,0,0,0,0,0,0};
				for(int i=0;i<4;i++) {
					Header[9-i]=(byte)((Tag.Length>>(7*i))&0x7F);
				}
				Data.Write(Header,0,10);
				Tag.WriteTo(Data);
				Audio.WriteTo(Data);
			}
			_AudioStart=10+Tag.Length;
		}
	}
}
