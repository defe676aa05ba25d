/*
 * Runs the settings form against a private copy of its XML files, edits items of each kind through
 * taps and property sets, saves with the header button and reads the result back from the file.
 * The constructor copies settings.xml and colors.xml from the test output folder into a random
 * temp folder, and Dispose deletes that folder. xUnit builds a new instance for every test, so
 * each test starts from the unedited files.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using StedySoft.SenseSDK;
using Xunit;

namespace Manila.Tests
{
    /// <summary>
    /// Opens Params on a copy of the example's settings, as the example does.
    /// </summary>
    public class ParamsTests : IDisposable
    {
        private string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public ParamsTests()
        {
            Directory.CreateDirectory(this.folder);
            foreach (string file in new string[] { "settings.xml", "colors.xml" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(this.folder, file));
            }
        }

        public void Dispose()
        {
            Directory.Delete(this.folder, true);
        }

        [Fact]
        public void EditsOfEachKindAreSavedByTheHeaderButton()
        {
            Params settings = this.Open();
            SenseListControl list = settings.Controls.OfType<SenseListControl>().Single();
            ManilaHeader header = settings.Controls.OfType<ManilaHeader>().Single();
            ManilaMenu menu = settings.Controls.OfType<ManilaMenu>().Single();
            Assert.Equal("Settings", header.Text);

            SensePanelTextboxItem user = Item<SensePanelTextboxItem>(list, "User name");
            // Focusing a text item shows the menu bar, and tapping its left entry hides it again.
            Ui.Raise(user, "OnGotFocus", EventArgs.Empty);
            Assert.True(menu.Visible);
            Ui.Tap(menu.LeftMenu);
            Assert.False(menu.Visible);
            user.Text = "Bob";
            Item<SensePanelNumericItem>(list, "Volume").Value = 7;
            Item<SensePanelTimeItem>(list, "Alarm").Time = new Time(new DateTime(2010, 2, 18, 14, 5, 0));
            // A more item opens a sub-list of radio choices; tapping one and then the header
            // button returns to the main list with that choice as its secondary text.
            SensePanelMoreItem language = Item<SensePanelMoreItem>(list, "Language");
            Ui.Tap(language);
            Ui.Tap(Item<SensePanelRadioItem>(list, "Deutsch"));
            Ui.Tap(header.manilaButton1);
            SensePanelMoreItem theme = Item<SensePanelMoreItem>(list, "Theme colour");
            Ui.Tap(theme);
            Ui.Tap(Item<SensePanelRadioItem>(list, "Green"));
            Ui.Tap(header.manilaButton1);
            Assert.Equal("Deutsch", language.SecondaryText);
            Assert.Equal("Green", theme.SecondaryText);
            Assert.NotNull(theme.IThumbnail);
            // A third header tap, made from the main list, saves and sets DialogResult to OK.
            Ui.Tap(header.manilaButton1);

            Assert.Equal(DialogResult.OK, settings.DialogResult);
            settings.Close();
            XmlDocument saved = this.Saved();
            Assert.Equal("Bob", saved.SelectSingleNode("//user").InnerText);
            Assert.Equal("7", saved.SelectSingleNode("//volume").InnerText);
            // Each kind is saved in its own text form: the time as hours and minutes, the language
            // choice as a code and the colour as a short hex string.
            Assert.Equal("14:05", saved.SelectSingleNode("//alarm").InnerText);
            Assert.Equal("de", saved.SelectSingleNode("//language").InnerText);
            Assert.Equal("#0A0", saved.SelectSingleNode("//theme").InnerText);
        }

        [Fact]
        public void PasswordAndCheckBoxReadBackOnReopening()
        {
            Params settings = this.Open();
            SenseListControl list = settings.Controls.OfType<SenseListControl>().Single();
            SensePanelTextboxItem password = Item<SensePanelTextboxItem>(list, "Password");
            Assert.Equal("s3cret", password.Text);
            password.Text = "n3w";
            Ui.Tap(Item<SensePanelCheckboxItem>(list, "Sound"));
            this.Save(settings, 1);
            // The file must not hold the new password as typed, yet reopening with the same Pwd
            // reads it back.
            Assert.NotEqual("n3w", this.Saved().SelectSingleNode("//password").InnerText);
            Assert.Equal("1", this.Saved().SelectSingleNode("//sound").InnerText);

            settings = this.Open();
            list = settings.Controls.OfType<SenseListControl>().Single();
            Assert.Equal("n3w", Item<SensePanelTextboxItem>(list, "Password").Text);
            SensePanelCheckboxItem sound = Item<SensePanelCheckboxItem>(list, "Sound");
            // The status read back follows the saved value: after 1 it is CanBeChecked, and after
            // the 0 saved below it is AlwaysChecked.
            Assert.Equal(ItemStatus.CanBeChecked, sound.Status);
            Ui.Tap(sound);
            this.Save(settings, 1);
            Assert.Equal("0", this.Saved().SelectSingleNode("//sound").InnerText);

            settings = this.Open();
            list = settings.Controls.OfType<SenseListControl>().Single();
            Assert.Equal(ItemStatus.AlwaysChecked, Item<SensePanelCheckboxItem>(list, "Sound").Status);
            settings.Close();
        }

        [Fact]
        public void GroupOfTypeStringEditsItsOwnName()
        {
            Params settings = this.Open();
            SenseListControl list = settings.Controls.OfType<SenseListControl>().Single();
            Ui.Tap(Item<SensePanelMoreItem>(list, "Account"));
            // Opening a group of type string puts a text item for the group's own name first in
            // the list.
            Assert.Equal(list.Controls[0], Item<SensePanelTextboxItem>(list, "Account"));
            Item<SensePanelTextboxItem>(list, "Account").Text = "Work";
            Item<SensePanelTextboxItem>(list, "Server").Text = "imap.example.org";
            // Two taps: one leaves the account sub-list and one saves; the port, left alone, keeps
            // its value from the file.
            this.Save(settings, 2);
            XmlNode account = this.Saved().SelectSingleNode("//account");
            Assert.Equal("Work", account.Attributes["name"].Value);
            Assert.Equal("imap.example.org", account.SelectSingleNode("server").InnerText);
            Assert.Equal("993", account.SelectSingleNode("port").InnerText);
        }

        private Params Open()
        {
            // Pwd and ConfigPath are set before Show is called, and ConfigPath points the form at
            // the temp copy.
            Params settings = new Params(Path.Combine(this.folder, "settings.xml"));
            settings.Pwd = "manila";
            settings.ConfigPath = this.folder;
            settings.Show();
            return settings;
        }

        /// <summary>
        /// Taps the header button as often as it takes to leave the sub-lists and save.
        /// </summary>
        private void Save(Params settings, int taps)
        {
            for (int i = 0; i < taps; i++)
            {
                Ui.Tap(settings.Controls.OfType<ManilaHeader>().Single().manilaButton1);
            }
            Assert.Equal(DialogResult.OK, settings.DialogResult);
            settings.Close();
        }

        private XmlDocument Saved()
        {
            XmlDocument saved = new XmlDocument();
            saved.Load(Path.Combine(this.folder, "settings.xml"));
            return saved;
        }

        /// <summary>
        /// The item shown for the element or choice of that name.
        /// </summary>
        private static T Item<T>(SenseListControl list, string name) where T : Control
        {
            // Items carry their XmlNode in Tag and are matched on its name attribute; Single
            // throws unless exactly one item of type T matches.
            return list.Controls.OfType<T>().Single(item => ((XmlNode)item.Tag).Attributes["name"].Value == name);
        }
    }
}
