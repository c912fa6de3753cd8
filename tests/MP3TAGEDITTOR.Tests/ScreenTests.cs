/*
 * Drives the program's WinForms screens without showing them: each test seeds the static song
 * lists in CommonFunctions, builds a form, calls its private event handlers and reads its private
 * controls through reflection. Presses on the custom klist widget are simulated directly. Because
 * the song lists, volume and play-widget status are static and shared by every screen, tests reset
 * them first and put changed settings back afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MP3TAGEDITTOR;
using Xunit;

/// <summary>
/// The screens, built as the program builds them. They need an X display.
/// </summary>
public class ScreenTests
{
	/// <summary>
	/// Reads a private instance field by name, such as a designer control, so assertions can
	/// inspect a form's internals.
	/// </summary>
	static object Field(object Form, string Name)
	{
		return Form.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
	}

	static void Call(object Form, string Name)
	{
		// Invokes a private handler with the form itself as sender and EventArgs.Empty, the shape
		// every WinForms click or load handler accepts.
		Form.GetType().GetMethod(Name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { Form, EventArgs.Empty });
	}

	static void Songs(params string[] Titles)
	{
		// All four shared lists are cleared so entries left by an earlier test cannot shift
		// indexes.
		CommonFunctions.songlist.Clear();
		CommonFunctions.location.Clear();
		CommonFunctions.temp_songlist.Clear();
		CommonFunctions.temp_location.Clear();
		foreach(string Title in Titles) {
			CommonFunctions.songlist.Add(Title);
			// songlist and location are filled in parallel, so index i in each names the same
			// song, for example "Two" at 1 and "/music/Two.mp3" at 1.
			CommonFunctions.location.Add("/music/" + Title + ".mp3");
		}
	}

	static MouseEventArgs Press(int Y)
	{
		// A single left-button press at x 5 and the given y, the only coordinate the list widget's
		// row choice depends on here.
		return new MouseEventArgs(MouseButtons.Left, 1, 5, Y, 0);
	}

	[Fact]
	public void ScanTakesTitlesFromTagsOrFileNames()
	{
		Songs();
		string Tagged = TagTests.Mp3("a.mp3", 3, TagTests.Text("TIT2", "Tagged"));
		string Folder = Path.GetDirectoryName(Tagged);
		Directory.CreateDirectory(Path.Combine(Folder, "sub"));
		File.WriteAllBytes(Path.Combine(Folder, "sub", "plain.mp3"), TagTests.Audio);
		// The untagged file sits in a subfolder, so finding it shows that scan descends into
		// folders and falls back to the file name without extension.
		CommonFunctions.scan(Folder);
		// Sorting first keeps the check independent of the order in which scan visits files.
		Assert.Equal(new[] { "Tagged", "plain" }, CommonFunctions.songlist.OrderByDescending(t => t).ToArray());
		Assert.Equal(Tagged, CommonFunctions.location[CommonFunctions.songlist.IndexOf("Tagged")]);
	}

	[Fact]
	public void SongListTapSelectsAndRepaints()
	{
		Songs("One", "Two", "Three");
		SongList List = new SongList();
		// y is 5 pixels into the third row, so the selection becomes index 2.
		List.klist.MouseDown(Press(List.klist.itemHeight * 2 + 5));
		Assert.Equal(2, List.klist.getcurrent());
		List.klist.MouseUp(Press(0));
		// Row 9 lies past the three items, and the selection is expected to stay at 2.
		List.klist.MouseDown(Press(List.klist.itemHeight * 9));
		Assert.Equal(2, List.klist.getcurrent());
		using(Bitmap Buffer = new Bitmap(200, 200))
		using(Graphics g = Graphics.FromImage(Buffer)) {
			// Rendering twice exercises the repaint path; the test passes if neither call throws.
			List.klist.Render(g);
			List.klist.Render(g);
		}
	}

	[Fact]
	public void PlayWidgetPlaysTheSelectedSongAtTheSetVolume()
	{
		Songs("One", "Two");
		CommonFunctions.PlayVolume = 80;
		SongList List = new SongList();
		// A press in the second row selects "Two".
		List.klist.MouseDown(Press(List.klist.itemHeight + 5));
		TextWriter Before = Console.Out;
		StringWriter Printed = new StringWriter();
		// The play widget reports its commands on standard output, so it is captured here.
		Console.SetOut(Printed);
		try {
			Call(List, "pictureBox1_Click");
			// The first click plays and the second stops, matching the two expected lines.
			Call(List, "pictureBox1_Click");
		}
		finally {
			Console.SetOut(Before);
			// The default volume is put back because PlayVolume is static and other tests expect
			// 50.
			CommonFunctions.PlayVolume = 50;
		}
		Assert.Equal("play /music/Two.mp3 volume 80\nstop /music/Two.mp3 volume 80\n", Printed.ToString().Replace("\r", ""));
	}

	[Fact]
	public void LocateFileListsFolderAndFileNames()
	{
		Songs("One");
		string Folder = Path.GetDirectoryName(TagTests.Mp3("a.mp3", 3));
		Directory.CreateDirectory(Path.Combine(Folder, "Rock"));
		SongList List = new SongList();
		// The folder holds the file made by Mp3 plus the empty "Rock" folder, and both are
		// expected to be listed.
		List.loadselectlist(Folder);
		ListBox Box = (ListBox)Field(List, "listBox1");
		Assert.Equal(new object[] { "Rock", "a.mp3" }, Box.Items.Cast<object>().ToArray());
		// >> on a file shows "Not a valid Directory", closed here, and stays in the folder.
		List.GetType().GetField("temploc", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(List, Folder);
		Box.SelectedIndex = 1;
		// The click shows a modal message box that would block the test, so a timer closes every
		// modal form after 200 ms.
		Timer Closer = new Timer { Interval = 200 };
		Closer.Tick += (s, e) => { foreach(Form Open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) { Open.Close(); } };
		Closer.Start();
		Call(List, "button2_Click");
		Closer.Dispose();
		// temploc is unchanged, so the file was not entered as a folder.
		Assert.Equal(Folder, Field(List, "temploc"));
	}

	[Fact]
	public void TagEdittorShowsTheSelectedFile()
	{
		Songs();
		CommonFunctions.Selectedlocation = TagTests.Mp3("a.mp3", 4, TagTests.Text("TIT2", "Title", 4), TagTests.Text("TDRC", "1999", 4));
		TagEdittor Edittor = new TagEdittor();
		// The load handler reads the tag of CommonFunctions.Selectedlocation into the six text
		// boxes: the title lands first, the year fourth, the rest empty.
		Call(Edittor, "TagEdittor_Load");
		TextBox[] Boxes = (TextBox[])Field(Edittor, "textBoxes");
		Assert.Equal(new[] { "Title", "", "", "1999", "", "" }, Boxes.Select(b => b.Text).ToArray());
		Edittor.Dispose();
	}

	[Fact]
	public void SearchListsOnlyTheMatchesAndSelectsAmongThem()
	{
		Songs("Road Song", "Morning", "Blue ROAD");
		// The search matches regardless of case and fills temp_songlist and temp_location, keeping
		// source order and the pairing of title and path.
		new SongList().search("road");
		Assert.Equal(new[] { "Road Song", "Blue ROAD" }, CommonFunctions.temp_songlist);
		Assert.Equal(new[] { "/music/Road Song.mp3", "/music/Blue ROAD.mp3" }, CommonFunctions.temp_location);
		SearchList Results = new SearchList();
		Assert.Equal(2, Results.klist.kitems.Count);
		// With only two results, a press at the third row's height is expected to give index 1.
		Results.klist.MouseDown(Press(Results.klist.itemHeight * 2 + 5));
		Assert.Equal(1, Results.klist.getcurrent());
	}

	[Fact]
	public void SettingsSaveStoresAndCancelKeeps()
	{
		Settings Form1 = new Settings();
		((CheckBox)Field(Form1, "checkBox1")).Checked = false;
		((NumericUpDown)Field(Form1, "numericUpDown1")).Value = 80;
		// Save stores the unchecked box as "off" and the new volume.
		Call(Form1, "button1_Click");
		Assert.Equal("off", CommonFunctions.PlayWidgetStatus);
		Assert.Equal(80, CommonFunctions.PlayVolume);
		// A new Settings form loads the stored values, so its box starts unchecked.
		Settings Form2 = new Settings();
		Assert.False(((CheckBox)Field(Form2, "checkBox1")).Checked);
		((NumericUpDown)Field(Form2, "numericUpDown1")).Value = 10;
		// Cancel leaves the stored volume at 80 even though the form shows 10.
		Call(Form2, "button2_Click");
		Assert.Equal(80, CommonFunctions.PlayVolume);
		CommonFunctions.PlayWidgetStatus = "on";
		CommonFunctions.PlayVolume = 50;
		Assert.Contains("MP3TAGEDITTOR", ((Label)Field(new About(), "label1")).Text);
	}
}
