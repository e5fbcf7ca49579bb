// The Language panel's jobs, each on a panel opened the way the example opens it, against a
// settings file of the test's own.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Tps.Globalization;
using DRAVEVIO.Robotics.Tps.Windows.Forms;
using Example;
using Xunit;
using ListView = DRAVEVIO.Robotics.Tps.Windows.Forms.ListView;
using PictureBox = DRAVEVIO.Robotics.Tps.Windows.Forms.PictureBox;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Each test writes its own settings file, points PENDANT_SETTINGS at it and opens the panel
    /// through Program.Open, and Dispose closes every open form and deletes the file; the assembly
    /// attribute runs the tests one at a time because they all share the process's environment
    /// variable, Application.OpenForms and the panel's .txt file beside the dll.
    /// </summary>
    public class LanguagePanelTests : IDisposable
    {
        private readonly string _folder = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// GetTempFileName creates an empty file and returns its name; Open then overwrites it with
        /// the test's settings.
        /// </summary>
        private readonly string _settings = Path.GetTempFileName();
        private Form _window;

        /// <summary>
        /// The defaults give a user with the write right at the NORMAL view level, three installed
        /// languages and English as the current one; "UASViewLevel.level" follows the
        /// element.attribute form that TpsFPSystemSettings.GetProperty looks up.
        /// </summary>
        private GTPUMasterDialog_Input1 Open(string rights = "UAS_CFG_WRITE", string level = "NORMAL", string installed = "en,de,zh", string language = "en")
        {
            File.WriteAllLines(_settings, new[] { "UASViewLevel.level=" + level, "UASRights=" + rights, "InstalledLanguages=" + installed, "Language=" + language });
            // StandInSettings.FileName reads this variable on every call, so it has to be set
            // before the panel is opened.
            Environment.SetEnvironmentVariable("PENDANT_SETTINGS", _settings);
            return Start();
        }

        /// <summary>
        /// Start does not rewrite the settings, so calling it again opens a new panel on whatever
        /// the last one saved. Controls[0] is the panel because Program.Open adds only that control
        /// to the window.
        /// </summary>
        private GTPUMasterDialog_Input1 Start()
        {
            _window = Program.Open(Path.Combine(_folder, "TpsControlPanelLanguage.dll"));
            _window.Show();
            return (GTPUMasterDialog_Input1)_window.Controls[0];
        }

        private static ListView Rows(GTPUMasterDialog_Input1 panel)
        {
            return (ListView)panel.MainPanel.Controls[0];
        }

        /// <summary>
        /// Single throws when no form, or more than one, has the caption, so a test that expects a
        /// message box fails here if none was shown; GTPUMessageBox.Show is not modal, so the box
        /// is already in OpenForms when the click returns.
        /// </summary>
        private static Form Box(string caption)
        {
            return Application.OpenForms.Cast<Form>().Single(form => form.Text == caption);
        }

        /// <summary>
        /// The message box's buttons carry the DialogResult names as their text ("Yes", "No",
        /// "OK").
        /// </summary>
        private static void Press(string caption, string button)
        {
            Box(caption).Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
        }

        /// <summary>
        /// With the default installed list, the second row is "de".
        /// </summary>
        private static void PickSecondRowAndPressAction(GTPUMasterDialog_Input1 panel)
        {
            Rows(panel).Items[1].Selected = true;
            panel.ActionItem.PerformClick();
        }

        public void Dispose()
        {
            // ToArray takes a copy first, because closing a form removes it from OpenForms while
            // the loop is running.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                form.Close();
            }
            Environment.SetEnvironmentVariable("PENDANT_SETTINGS", null);
            File.Delete(_settings);
        }

        [Fact]
        public void Opening_lists_the_installed_languages_with_flags_and_the_current_one()
        {
            GTPUMasterDialog_Input1 panel = Open();
            System.Windows.Forms.ListViewItem[] rows = Rows(panel).Items.Cast<System.Windows.Forms.ListViewItem>().ToArray();
            Assert.Equal("Language", _window.Text);
            Assert.Equal(new[] { "English", "German", "Chinese" }, rows.Select(row => row.Text));
            Assert.Equal(new[] { "en", "de", "zh" }, rows.Select(row => (string)row.Tag));
            // ImageIndex picks each row's flag from the list's SmallImageList.
            Assert.Equal(new[] { 0, 2, 12 }, rows.Select(row => row.ImageIndex));
            Assert.Equal("Current language:", panel.LabelItemType.Text);
            Assert.Equal("English", panel.LabelItem.Text);
            Assert.NotNull(panel.Controls.OfType<PictureBox>().Single().Image);
            Assert.True(panel.ActionItemEnabled);
            // The action button is shown but stays disabled until a row is selected.
            Assert.False(panel.ActionItem.Enabled);
        }

        [Fact]
        public void A_language_without_text_shows_its_key()
        {
            string texts = Path.Combine(_folder, "TpsControlPanelLanguage.txt");
            string shipped = File.ReadAllText(texts);
            try
            {
                // Blanking English's entry makes StandInSettings.Get return an empty string for
                // it; the finally block puts the shipped texts back, so later tests are not
                // affected.
                File.WriteAllText(texts, shipped.Replace("VIEWCPL_TXT_LANG_ENGLISH=English", "VIEWCPL_TXT_LANG_ENGLISH="));
                GTPUMasterDialog_Input1 panel = Open();
                Assert.Equal("en", panel.LabelItem.Text);
                Assert.Equal("en", Rows(panel).Items[0].Text);
            }
            finally
            {
                File.WriteAllText(texts, shipped);
            }
        }

        [Fact]
        public void A_sensitive_view_level_without_the_write_right_hides_the_action_button()
        {
            Assert.False(Open(rights: "", level: "SENSITIVE").ActionItemEnabled);
        }

        [Fact]
        public void A_language_missing_from_the_panels_table_shows_its_key()
        {
            // "el" has no entry in the panel's table, so the panel shows its key both in the label
            // and in the row.
            GTPUMasterDialog_Input1 panel = Open(installed: "en,el", language: "el");
            Assert.Equal("el", panel.LabelItem.Text);
            Assert.Contains(Rows(panel).Items.Cast<System.Windows.Forms.ListViewItem>(), row => row.Text == "el" && (string)row.Tag == "el");
        }

        [Fact]
        public void Tapping_a_row_enables_the_action_button()
        {
            GTPUMasterDialog_Input1 panel = Open();
            // Selecting a row raises SelectedIndexChanged, which the stub ListView also turns into
            // ItemActivate.
            Rows(panel).Items[1].Selected = true;
            Assert.True(panel.ActionItem.Enabled);
        }

        [Fact]
        public void The_action_without_the_write_right_is_denied_and_saves_nothing()
        {
            PickSecondRowAndPressAction(Open(rights: ""));
            Press("Access denied", "OK");
            Assert.Equal("en", TpsCultureInfo.GetLanguage());
        }

        [Fact]
        public void Answering_no_to_the_restart_question_changes_nothing()
        {
            GTPUMasterDialog_Input1 panel = Open();
            PickSecondRowAndPressAction(panel);
            Press("Restart", "No");
            Assert.Equal("en", TpsCultureInfo.GetLanguage());
            Assert.Equal("English", panel.LabelItem.Text);
            Assert.False(_window.IsDisposed);
        }

        [Fact]
        public void Answering_yes_saves_the_language_and_closes_the_framework()
        {
            GTPUMasterDialog_Input1 panel = Open();
            PickSecondRowAndPressAction(panel);
            Assert.StartsWith("The application will be shut down", Box("Restart").Controls.OfType<Label>().Single().Text);
            Press("Restart", "Yes");
            Assert.Equal("de", TpsCultureInfo.GetLanguage());
            Assert.Equal("German", panel.LabelItem.Text);
            Assert.True(_window.IsDisposed);
            // A new panel opened on the saved settings shows the saved language as the current
            // one.
            Assert.Equal("German", Start().LabelItem.Text);
        }

        [Fact]
        public void Cancel_closes_the_panel_and_frees_its_flags()
        {
            GTPUMasterDialog_Input1 panel = Open();
            // The image list and the picture box are taken before Cancel, because afterwards they
            // are reachable only through the disposed panel.
            ImageList flags = Rows(panel).SmallImageList;
            PictureBox currentFlag = panel.Controls.OfType<PictureBox>().Single();
            panel.CancelItem.PerformClick();
            Assert.True(_window.IsDisposed);
            Assert.True(panel.IsDisposed);
            Assert.Empty(flags.Images);
            Assert.True(currentFlag.IsDisposed);
        }
    }
}
