/*
 * Exercises each screen of the program as the user would meet it, with the data files that sit in
 * the folder named by XMLHandling.strAppDir. Tests that touch the stored view or data folder run
 * inside Keeping, which saves those registry values and strAppDir first and restores them
 * afterwards. Each form is shown through Shown so its Load handler has filled its controls before
 * the asserts, and controls are then looked up by their Name through Controls[...]. Menus are
 * driven with PerformClick, by position in the form's MainMenu.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using MobileStreams;
using Xunit;

namespace MobileStreams.Tests
{
	// The screens, shown as the program shows them, with the data that ships beside MobileStreams.exe
	public class ScreensTests
	{
		const string View = @"Software\MobileMediaStreams\currView";
		const string DataDir = @"Software\MobileMediaStreams\dataDir";

		// Runs a test and puts back the registry values and the data folder it may change
		static void Keeping(Action test)
		{
			object view = Registry.CurrentUser.GetValue(View);
			object dataDir = Registry.CurrentUser.GetValue(DataDir);
			string appDir = XMLHandling.strAppDir;
			// Starts every wrapped test with no stored data folder, so forms fall back to
			// strAppDir.
			Registry.CurrentUser.DeleteValue(DataDir, false);
			try
			{
				test();
			}
			finally
			{
				Put(View, view);
				Put(DataDir, dataDir);
				XMLHandling.strAppDir = appDir;
			}
		}

		static void Put(string name, object value)
		{
			// RegistryKey.SetValue rejects a null value, so a value that did not exist before is
			// deleted instead of written back.
			if (value == null)
			{
				Registry.CurrentUser.DeleteValue(name, false);
			}
			else
			{
				Registry.CurrentUser.SetValue(name, value);
			}
		}

		static T Shown<T>(T form) where T : Form
		{
			form.Show();
			// Lets pending window messages run after Show, before the caller reads the form's
			// controls.
			Application.DoEvents();
			return form;
		}

		static string[] Column(Form form, string list, int column)
		{
			// The cast throws if the named control is not a ListView; column 0 is the item's own
			// text (the ID), column 1 the first subitem (the name).
			return ((ListView)form.Controls[list]).Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
		}

		static string[] Lines(string file)
		{
			return File.ReadAllLines(Path.Combine(XMLHandling.strAppDir, file));
		}

		[Fact]
		public void MainWindowListsTheStoredViewsCategories()
		{
			Keeping(() =>
			{
				Registry.CurrentUser.SetValue(View, "Video");
				Form main = Shown(new frmOverviewCategories());
				Assert.Equal(Lines("CategoriesVideo.txt"), Column(main, "lvCategories", 1));
				// The first category in the list gets focus, so Select works without any key
				// press.
				Assert.Equal("0", ((ListView)main.Controls["lvCategories"]).FocusedItem.Text);

				// Select opens the category's channel list; once Back closes it, it is released
				Form list = null;
				// Select opens the channel list with ShowDialog, which does not return until that
				// form closes; this Idle handler runs inside that modal loop, finds the open list
				// and presses its Back item.
				EventHandler back = (s, e) =>
				{
					list = list ?? Application.OpenForms.OfType<frmOverviewChannels>().FirstOrDefault();
					list?.Menu.MenuItems[1].PerformClick();
				};
				Application.Idle += back;
				main.Menu.MenuItems[0].PerformClick();
				Application.Idle -= back;
				// Passes only if the categories screen disposes the list after ShowDialog returns,
				// since closing a modal form does not dispose it.
				Assert.True(list.IsDisposed);
				main.Close();
			});
		}

		[Fact]
		public void SwitchingTheViewListsItsCategoriesAndIsKept()
		{
			Keeping(() =>
			{
				Registry.CurrentUser.SetValue(View, "Audio");
				Form main = Shown(new frmOverviewCategories());
				// The view submenu's second item switches to Video.
				main.Menu.MenuItems[1].MenuItems[1].PerformClick();
				Assert.Equal(Lines("CategoriesVideo.txt"), Column(main, "lvCategories", 1));
				main.Close();

				// A fresh form reading the same view proves the choice was stored, not just
				// applied to the open form.
				Form next = Shown(new frmOverviewCategories());
				Assert.Equal(Lines("CategoriesVideo.txt"), Column(next, "lvCategories", 1));
				next.Close();
			});
		}

		[Fact]
		public void ChannelListShowsTheCategorysChannelsSortedWithTheirIDs()
		{
			// Category 1 of the Audio view (view 0). IDs are positions in the name-sorted list of
			// all audio channels, so channels of other categories leave gaps, as between 1 and 4.
			Form music = Shown(new frmOverviewChannels(1, 0));
			Assert.Equal(new[] { "Beat FM", "Radio Zeta" }, Column(music, "lvChannels", 1));
			Assert.Equal(new[] { "1", "4" }, Column(music, "lvChannels", 0));
			music.Close();

			// 999 selects the channels with no category, here from the Video file.
			Form uncategorized = Shown(new frmOverviewChannels(999, 1));
			Assert.Equal(new[] { "Open Channel" }, Column(uncategorized, "lvChannels", 1));
			uncategorized.Close();

			// A category with no channels gives an empty list, so nothing is selected or focused.
			Form empty = Shown(new frmOverviewChannels(2, 0));
			Assert.Empty(Column(empty, "lvChannels", 1));
			empty.Close();
		}

		[Fact]
		public void AboutShowsTheProgramsVersion()
		{
			Form about = Shown(new frmAbout());
			Assert.Equal(typeof(frmAbout).Assembly.GetName().Version.ToString(), about.Controls["lblVersion"].Text);
			about.Close();
		}

		[Fact]
		public void SettingsStoresAnExistingDataFolderForTheNextStart()
		{
			Keeping(() =>
			{
				string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
				Directory.CreateDirectory(folder);
				File.WriteAllLines(Path.Combine(folder, "CategoriesAudio.txt"), new[] { "Jazz", "Other" });
				Registry.CurrentUser.SetValue(View, "Audio");

				Form settings = Shown(new frmSettings());
				Assert.Equal(XMLHandling.strAppDir, settings.Controls["textBox1"].Text);
				settings.Controls["textBox1"].Text = folder;
				settings.Menu.MenuItems[0].PerformClick();
				// A form shown with Show is disposed when it closes, so this proves Accept closed
				// it.
				Assert.True(settings.IsDisposed);
				Assert.Equal(folder, Registry.CurrentUser.GetValue(DataDir));

				Form main = Shown(new frmOverviewCategories());
				Assert.Equal(new[] { "Jazz", "Other" }, Column(main, "lvCategories", 1));
				main.Close();
				Directory.Delete(folder, true);
			});
		}

		[Fact]
		public void SettingsRefusesAMissingFolder()
		{
			Keeping(() =>
			{
				Form settings = Shown(new frmSettings());
				settings.Controls["textBox1"].Text = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
				settings.Menu.MenuItems[0].PerformClick();
				Assert.False(settings.IsDisposed);
				Assert.NotEqual("", settings.Controls["label3"].Text);
				// Keeping removed DataDir beforehand, so null here means the refused folder was
				// never written.
				Assert.Null(Registry.CurrentUser.GetValue(DataDir));
				settings.Close();
			});
		}

		static Channel Radio(params string[] urls)
		{
			// Each stream's description is its URL; with no arguments Streams is an empty array.
			return new Channel { ChannelName = "Radio", ChannelLogo = "blank.png", Streams = urls.Select(u => new MobileStreams.Stream { URL = u, Description = u }).ToArray() };
		}

		[Fact]
		public void DetailsListTheStreamsAndShowTheChosenOnesURL()
		{
			Form details = Shown(new frmChannelDetails(Radio("http://streams.example.org/a", "http://streams.example.org/b")));
			ComboBox streams = (ComboBox)details.Controls["cbStreams"];
			Assert.Equal(2, streams.Items.Count);
			// The first stream is selected when the form opens.
			Assert.Equal("http://streams.example.org/a", details.Controls["lblStreamURL"].Text);
			streams.SelectedIndex = 1;
			Assert.Equal("http://streams.example.org/b", details.Controls["lblStreamURL"].Text);
			Assert.True(details.Menu.MenuItems[0].Enabled);
			details.Close();
		}

		[Fact]
		public void DetailsOfAChannelWithoutStreamsDisableStart()
		{
			Form details = Shown(new frmChannelDetails(Radio()));
			Assert.False(details.Menu.MenuItems[0].Enabled);
			details.Close();
		}

		[Fact]
		public void PlayerGetsTheStreamsURLAndTogglesFullScreen()
		{
			Form player = Shown(new frmPlayer(new MobileStreams.Stream { URL = "http://streams.example.org/a" }));
			AxWMPLib.AxWindowsMediaPlayer wmp = (AxWMPLib.AxWindowsMediaPlayer)player.Controls["axWindowsMediaPlayer1"];
			Assert.Equal("http://streams.example.org/a", wmp.URL);
			// The first menu item flips full screen each time it is clicked.
			player.Menu.MenuItems[0].PerformClick();
			Assert.True(wmp.fullScreen);
			player.Menu.MenuItems[0].PerformClick();
			Assert.False(wmp.fullScreen);
			player.Close();
		}
	}
}
