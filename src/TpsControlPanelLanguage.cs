/*
 * Lists the installed UI languages with flag icons, shows the current language beside its flag,
 * and on confirmation switches to the selected language and restarts. The constructor reads the
 * configuration write grant and the view level before building the controls, because those two
 * values decide whether the action button is offered at all. Selecting an item enables the action
 * button. Clicking it checks the grant, asks for a restart and, on Yes, stores the selected item's
 * Tag as the language and then either closes the framework or resets the device. Flags are matched
 * to languages by English name, so the language table, the image list order and the index switch
 * must stay aligned.
 */
using System;
using System.Collections;
using DRAVEVIO.Robotics.Tps;
using DRAVEVIO.Robotics.Tps.Windows.Forms;
using DRAVEVIO.Robotics.Tps.Resources;
using DRAVEVIO.Robotics.Taf.Base;
using DRAVEVIO.Robotics.WinCore.TPAppFwk.Base;
using DRAVEVIO.Robotics.WinCore.TPAppFwkRuntime;
using DRAVEVIO.Robotics.Dcl.Controller;
using DRAVEVIO.Robotics.Dcl;
using DRAVEVIO.Robotics.Tps.Settings;
using DRAVEVIO.Robotics.Tps.Globalization;
using System.Windows.Forms;
using System.Drawing;

namespace DRAVEVIO.Robotics.Tps.Controls
{
    /// <summary>
    /// Registers the dialog as a control panel entry, naming its title and comment resource keys,
    /// its assembly and full type name, and its icon, and marks it as a window-type container.
    /// </summary>
    [TacControlPanelInfoAttribute("VIEWCPL_TXT_CONTROL", "VIEWCPL_TXT_COMMENT", "TpsControlPanelLanguage.dll", "DRAVEVIO.Robotics.Tps.Controls.TpsControlPanelLanguage", ImagePath = "TpsLanguage32.png")]
    [TacAttribute(TacContainerType.Window)]
    public class TpsControlPanelLanguage : GTPUMasterDialog_Input1, ITacSetup
    {
        /// <summary>
        /// Kept from Install; none of the code here reads it.
        /// </summary>
        private object _initData;
        /// <summary>
        /// Set by Install through an "as" cast, so it is null if the site passed in is not an
        /// ITafSite; toChangeLanguage relies on it being set.
        /// </summary>
        private ITafSite _itafSite;
        private DRAVEVIO.Robotics.Tps.Windows.Forms.ListView _listView;
        private DRAVEVIO.Robotics.Tps.Windows.Forms.ColumnHeader _col;
        /// <summary>
        /// Starts empty, so if it is never read from the settings it does not equal the SENSITIVE
        /// level name, and the action button is still offered.
        /// </summary>
        private string _uasViewLevel = string.Empty;
        private string[] _installedLanguages;
        /// <summary>
        /// Stored as a field and overwritten for each installed language in the
        /// InitLanguageSettings loop; after that loop it holds only the last item added.
        /// </summary>
        private DRAVEVIO.Robotics.Tps.Windows.Forms.ListViewItem item;
        private TpsResourceManager _tpsRM;
        /// <summary>
        /// Null when the user lacks configuration write rights; the click handler shows an
        /// access-denied message in that case instead of offering a restart.
        /// </summary>
        private Grant _grantCFG;
        /// <summary>
        /// Maps English language names to resource keys for the localized language names; built by
        /// _createLangTable before any lookup.
        /// </summary>
        private Hashtable _langStrings;
        private System.Windows.Forms.ImageList _imageList;
        private DRAVEVIO.Robotics.Tps.Windows.Forms.PictureBox _currLangPBox;

        #region Private Constants
        /// <summary>
        /// These names are used both as keys in _langStrings and as cases in _getImageIndex, so
        /// they must match exactly what TpsCultureInfo.GetEnglishName returns, or the language
        /// falls back to its raw key and the flag at index 0.
        /// </summary>
        private const string _ENGLISH = "English";
        private const string _FRENCH = "French";
        private const string _GERMAN = "German";
        private const string _SPANISH = "Spanish";
        private const string _ITALIAN = "Italian";
        private const string _SWEDISH = "Swedish";
        private const string _DANISH = "Danish";
        private const string _DUTCH = "Dutch";
        private const string _PORTUGUESE = "Portuguese";
        private const string _JAPANESE = "Japanese";
        private const string _CZECH = "Czech";
        private const string _FINNISH = "Finnish";
        private const string _CHINESE = "Chinese";
        private const string _KOREAN = "Korean";
        private const string _RUSSIAN = "Russian";
        private const string _TURKISH = "Turkish";
        private const string _HUNGARIAN = "Hungarian";
        private const string _ROMANIAN = "Romanian";
        private const string _POLISH = "Polish";
        private const string _SLOVENIAN = "Slovenian";
        #endregion

        /// <summary>
        /// The order of calls matters: _tpsRM must exist before any resource lookup, the rights
        /// must be known before InitializeComponent decides on the action button, and _listView
        /// must exist before InitLanguageSettings fills it.
        /// </summary>
        public TpsControlPanelLanguage()
        {
            try
            {
                _tpsRM = new TpsResourceManager();
                _GetUASInfo();
                InitializeComponent();
                InitLanguageSettings();
            }
            catch (GeneralException generalException)
            {
                ExceptionHelp.ReThrowException(this, "TpsControlPanelLanguage", generalException);
            }
            catch (Exception ex)
            {
                ExceptionHelp.GenerateException(this, "TpsControlPanelLanguage", ex);
            }
        }

        #region Private Event Handling Methods
        /// <summary>
        /// Runs when a list item is activated. The condition reduces to "has a write grant, or the
        /// view level is not SENSITIVE". A user without the grant can therefore still enable the
        /// button, and the click handler then shows the access-denied message.
        /// </summary>
        private void _listView_ItemActivate(object sender, EventArgs e)
        {
            try
            {
                // enable ActionItem when item is selected
                if (_grantCFG != null || (_grantCFG == null && !UASViewLevelTypes.SENSITIVE.ToString().Equals(_uasViewLevel)))
                {
                    base.ActionItem.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                ExceptionHelp.HandleException(this, "_listView_ItemActivate", ex);
            }
        }
        /// <summary>
        /// Does nothing without a selection. With a selection, it either refuses for lack of the
        /// write grant or shows a Yes/No restart prompt, whose answer is passed to
        /// toRestartTheDevice. The prompt text depends on the platform: one message on Windows CE
        /// and another everywhere else.
        /// </summary>
        protected override void ActionItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (_listView.SelectedItem != null)
                {
                    if (_grantCFG == null) // user doesn't have write access to the configuration
                    {
                        GTPUMessageBox.Show(this, null, _tpsRM.GetString("VIEWUAS_TXT_ACCDENIEDMSG"), _tpsRM.GetString("VIEWUAS_TXT_ACCDENIED"), MessageBoxIcon.Information, MessageBoxButtons.OK);
                    }
                    else
                    {
                        string strMessage = string.Empty;
                        if (System.Environment.OSVersion.Platform != System.PlatformID.WinCE)
                        {
                            strMessage = _tpsRM.GetString("VIEWCPL_TXT_VCRESTARTMSG");
                        }
                        else
                        {
                            strMessage = _tpsRM.GetString("VIEWCPL_TXT_RESTARTMESSAGE");
                        }
                        GTPUMessageBox.Show(this, new MessageBoxEventHandler(toRestartTheDevice), strMessage, _tpsRM.GetString("VIEWCPL_TXT_RESTARTTITLE"), MessageBoxIcon.Question, MessageBoxButtons.YesNo);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHelp.HandleException(this, "ActionItem_Click", ex);
            }
        }

        /// <summary>
        /// Callback for the restart prompt; only a Yes answer has any effect. The new language is
        /// stored first, then the app shuts down. Outside Windows CE it sends a shutdown reflection
        /// message to the framework. On Windows CE it resets the device and closes this dialog.
        /// </summary>
        private void toRestartTheDevice(object sender, MessageBoxEventArgs args)
        {
            try
            {
                if (args.DialogResult == DialogResult.Yes)
                {
                    SetLanguage((string)_listView.SelectedItem.Tag);
                    if (System.Environment.OSVersion.Platform != System.PlatformID.WinCE)
                    {
                        TafReflectionMessage msg = new TafReflectionMessage("TAF", "ShutDownTafNow!!!");
                        TafReflector.CloseTAF(msg);
                    }
                    else
                    {
                        TPU.Reset();
                        base.CloseMe();
                    }
                }
            }
            catch (GeneralException generalException)
            {
                ExceptionHelp.ReThrowException(this, "toRestartTheDevice", generalException);
            }
            catch (Exception ex)
            {
                ExceptionHelp.GenerateException(this, "toRestartTheDevice", ex);
            }
        }
        #endregion

        #region Private Application Methods
        /// <summary>
        /// Applies the language without a device restart. It stores the selection, closes this
        /// panel, closes all framework items and then starts the system items again. The wait
        /// cursor is set again between steps, and it is set back to the default at the end and in
        /// both exception paths, so a failure does not leave the wait cursor showing.
        /// </summary>
        private void toChangeLanguage(object sender, MessageBoxEventArgs args)
        {
            try
            {
                if (args.DialogResult == DialogResult.Yes)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    SetLanguage((string)_listView.SelectedItem.Tag);
                    // close the control panel
                    base.CloseMe();
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    // close all taf items
                    _itafSite.CloseItemsEx();
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    // load taf items again
                    _itafSite.StartSysItems();
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (GeneralException generalException)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                ExceptionHelp.ReThrowException(this, "toChangeLanguage", generalException);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                ExceptionHelp.GenerateException(this, "toChangeLanguage", ex);
            }
        }

        /// <summary>
        /// Builds the list view in the main panel, hides the action and description labels, and
        /// places a flag picture box at the left edge of the current-language label, just below it.
        /// The action button is offered but disabled until an item is activated. The label is then
        /// moved 50 pixels right, which is more than the 45-pixel picture box width.
        /// </summary>
        private void InitializeComponent()
        {
            _col = new DRAVEVIO.Robotics.Tps.Windows.Forms.ColumnHeader();
            _col.Width = 690;
            _col.Text = _tpsRM.GetString("VIEWCPL_TXT_INSTLANG");
            _listView = new DRAVEVIO.Robotics.Tps.Windows.Forms.ListView();
            {
                _listView.Location = new Point(0, -1);
                _listView.Size = new Size(640, 224);
                _listView.Scrollable = true;
                _listView.View = System.Windows.Forms.View.Details;
                _listView.Columns.Add(_col);
                _listView.ForeColor = Color.Green;
                _listView.ShowNumberOfItems = true;
                _listView.ShowSelection = true;
                _listView.Sorting = DRAVEVIO.Robotics.Tps.Windows.Forms.SortOrder.None;
                _listView.ItemActivate += new EventHandler(_listView_ItemActivate);
            }
            MainPanel.Controls.Add(_listView);
            LabelItemType.Text = _tpsRM.GetString("VIEWCPL_TXT_CURRLANG");
            LabelAction.Visible = false;
            LabelDescription.Visible = false;
            if (_grantCFG != null || (_grantCFG == null && !UASViewLevelTypes.SENSITIVE.ToString().Equals(_uasViewLevel)))
            {
                ActionItemEnabled = true;
                ActionItem.Enabled = false;
            }
            CancelItemEnabled = true;
            Menu = new DRAVEVIO.Robotics.Tps.Windows.Forms.MainMenu();
            Icon = _tpsRM.GetImage("TpsLanguage16.png");
            _currLangPBox = new DRAVEVIO.Robotics.Tps.Windows.Forms.PictureBox();
            _currLangPBox.Size = new Size(45, 30);
            _currLangPBox.SizeMode = PictureBoxSizeMode.Normal;
            _currLangPBox.Location = new Point(LabelItem.Left,LabelItem.Bottom);
            this.Controls.Add(_currLangPBox);
            _currLangPBox.BringToFront();
            LabelItem.Location = new Point(LabelItem.Location.X + 50, LabelItem.Location.Y);
        }
        /// <summary>
        /// Requires _listView to exist. For each language key, the label text is found in two
        /// steps: the English name selects a resource key from _langStrings, and that key is
        /// resolved through the resource manager. For example, if the English name is "German", the
        /// lookup uses VIEWCPL_TXT_LANG_GERMAN. If the name is not in the table, the raw key itself
        /// is used as the resource key. If the result is empty, the raw key is shown.
        /// </summary>
        private void InitLanguageSettings()
        {
            try
            {
                string currentLanguage = TpsCultureInfo.GetLanguage();

                _createLangTable();
                
                // The current language is looked up by its English name; with no entry in _langStrings
                // or an empty resource string it falls back to the raw language key below.
                LabelItem.Text = _tpsRM.GetString((_langStrings[TpsCultureInfo.GetEnglishName(currentLanguage)] ?? currentLanguage).ToString());
                if (LabelItem.Text == string.Empty)
                { 
                    // set current culture
                    LabelItem.Text = currentLanguage;
                }

                // _createImageList must run after this and before the loop, because items set
                // ImageIndex into the list it attaches.
                _installedLanguages = TpsCultureInfo.GetInstalledLanguages();
                // Initialize ImageList
                _createImageList();

                foreach (string str in _installedLanguages)
                {
                    item = new DRAVEVIO.Robotics.Tps.Windows.Forms.ListViewItem();
                    item.Text = _tpsRM.GetString((_langStrings[TpsCultureInfo.GetEnglishName(str)] ?? str).ToString());
                    
                    if (item.Text == string.Empty)
                    {
                        // if resources are not found display the language keys
                        item.Text = str;
                    }

                    // The Tag keeps the raw language key, not the displayed text; SetLanguage
                    // later reads this Tag.
                    item.Tag = str;
                    item.ImageIndex = _getImageIndex(TpsCultureInfo.GetEnglishName(str));
                    _listView.Items.Add(item);
                }

                _listView.Sort();
                // Shows the current language's flag next to its label, using the same
                // name-to-index mapping as the list items.
                _currLangPBox.Image = _imageList.Images[_getImageIndex(TpsCultureInfo.GetEnglishName(TpsCultureInfo.GetLanguage()))];
            }
            catch (GeneralException generalException)
            {
                ExceptionHelp.ReThrowException(this, "InitLanguageSettings", generalException);
            }
            catch (Exception ex)
            {
                ExceptionHelp.GenerateException(this, "InitLanguageSettings", ex);
            }
        }

        /// <summary>
        /// Ignores its argument and applies the Tag of the currently selected list item, so a
        /// selection must exist. It then sets the label to the English name of the language that
        /// TpsCultureInfo now reports.
        /// </summary>
        private void SetLanguage(string culturalInfoName)
        {
            try
            {
                TpsCultureInfo.SetLanguage((string)_listView.SelectedItem.Tag);
                LabelItem.Text = TpsCultureInfo.GetEnglishName(TpsCultureInfo.GetLanguage());
            }
            catch (GeneralException generalException)
            {
                ExceptionHelp.ReThrowException(this, "SetLanguage", generalException);
            }
            catch (Exception ex)
            {
                ExceptionHelp.GenerateException(this, "SetLanguage", ex);
            }
        }

        /// <summary>
        /// Opens a controller only for the rights check and disposes it right away. It also reads
        /// the UAS view level from the "UASViewLevel" system settings property.
        /// </summary>
        private void _GetUASInfo()
        {
            try
            {
                using (Controller controller = new Controller())
                {
                    _grantCFG = controller.CheckUASRights("UAS_CFG_WRITE");
                }
  
                TpsFPSystemSettings ts = new TpsFPSystemSettings(string.Empty);
                _uasViewLevel = ts.GetProperty("UASViewLevel", "level");
            }
            catch (GeneralException generalException)
            {
                ExceptionHelp.ReThrowException(this, "_GetUASInfo", generalException);
            }
            catch (Exception ex)
            {
                ExceptionHelp.GenerateException(this, "_GetUASInfo", ex);
            }
        }

        /// <summary>
        /// creates a hash table with language key and resource strings
        /// </summary>
        private void _createLangTable()
        {
            try
            {
                _langStrings = new Hashtable();
                _langStrings.Add(_ENGLISH, "VIEWCPL_TXT_LANG_ENGLISH");
                _langStrings.Add(_FRENCH, "VIEWCPL_TXT_LANG_FRENCH");
                _langStrings.Add(_GERMAN, "VIEWCPL_TXT_LANG_GERMAN");
                _langStrings.Add(_SPANISH, "VIEWCPL_TXT_LANG_SPANISH");
                _langStrings.Add(_ITALIAN, "VIEWCPL_TXT_LANG_ITALAIN");
                _langStrings.Add(_SWEDISH, "VIEWCPL_TXT_LANG_SWEDISH");
                _langStrings.Add(_DANISH, "VIEWCPL_TXT_LANG_DANISH");
                _langStrings.Add(_DUTCH, "VIEWCPL_TXT_LANG_DUTCH");
                _langStrings.Add(_PORTUGUESE, "VIEWCPL_TXT_LANG_PORTUGESE");
                _langStrings.Add(_JAPANESE, "VIEWCPL_TXT_LANG_JAPANESE");
                _langStrings.Add(_CZECH, "VIEWCPL_TXT_LANG_CZECH");
                _langStrings.Add(_FINNISH, "VIEWCPL_TXT_LANG_FINNISH");
                _langStrings.Add(_CHINESE, "VIEWCPL_TXT_LANG_CHINESE");
                _langStrings.Add(_KOREAN, "VIEWCPL_TXT_LANG_KOREAN");
                _langStrings.Add(_RUSSIAN, "VIEWCPL_TXT_LANG_RUSSIAN");
                _langStrings.Add(_TURKISH, "VIEWCPL_TXT_LANG_TURKISH");
                _langStrings.Add(_HUNGARIAN, "VIEWCPL_TXT_LANG_HUNGARIAN");
                _langStrings.Add(_ROMANIAN, "VIEWCPL_TXT_LANG_ROMANIAN");
                _langStrings.Add(_POLISH, "VIEWCPL_TXT_LANG_POLISH");
                _langStrings.Add(_SLOVENIAN, "VIEWCPL_TXT_LANG_SLOVENIAN");
            }
            catch (GeneralException generalException)
            {
                ExceptionHelp.ReThrowException(this, "_createLangTable", generalException);
            }
            catch (Exception ex)
            {
                ExceptionHelp.GenerateException(this, "_createLangTable", ex);
            }
        }

        /// <summary>
        /// The order of Add calls defines the image indices, and it must match the numbers returned
        /// by _getImageIndex (English 0 through Slovenian 19). Images are scaled to 30 by 20, and
        /// the list is attached to the list view as its small image list.
        /// </summary>
        private void _createImageList()
        {
            try
            {
                _imageList = new System.Windows.Forms.ImageList();
                _imageList.ImageSize = new Size(30, 20);
                _imageList.Images.Add(_tpsRM.GetImage("tpu-EnglishFlag.gif"));
                _imageList.Images.Add(_tpsRM.GetImage("tpu-FrenchFlag.gif"));
                _imageList.Images.Add(_tpsRM.GetImage("tpu-GermanFlag.gif"));
                _imageList.Images.Add(_tpsRM.GetImage("tpu-SpanishFlag.gif"));
                _imageList.Images.Add(_tpsRM.GetImage("tpu-ItalianFlag.gif"));
                _imageList.Images.Add(_tpsRM.GetImage("tpu-SwedishFlag.gif"));
                _imageList.Images.Add(_tpsRM.GetImage("tpu-DanishFlag.gif"));
                _imageList.Images.Add(_tpsRM.GetImage("tpu-DutchFlag.gif"));
                _imageList.Images.Add(_tpsRM.GetImage("tpu-PortugueseFlag.gif"));
                _imageList.Images.Add(_tpsRM.GetImage("tpu-JapaneseFlag.gif"));
                _imageList.Images.Add(_tpsRM.GetImage("tpu-CzechFlag.gif"));
                _imageList.Images.Add(_tpsRM.GetImage("tpu-FinnishFlag.gif"));
                _imageList.Images.Add(_tpsRM.GetImage("tpu-ChineseFlag.gif"));
                _imageList.Images.Add(_tpsRM.GetImage("tpu-KoreanFlag.gif"));
                _imageList.Images.Add(_tpsRM.GetImage("tpu-RussianFlag.gif"));
                _imageList.Images.Add(_tpsRM.GetImage("tpu-TurkishFlag.gif"));
                _imageList.Images.Add(_tpsRM.GetImage("tpu-HungarianyFlag.gif"));
                _imageList.Images.Add(_tpsRM.GetImage("tpu-RomanianFlag.gif"));
                _imageList.Images.Add(_tpsRM.GetImage("tpu-PolishFlag.gif"));
                _imageList.Images.Add(_tpsRM.GetImage("tpu-SloveniaFlag.gif"));
                _listView.SmallImageList = _imageList;
            }
            catch (GeneralException generalException)
            {
                ExceptionHelp.ReThrowException(this, "_createImageList", generalException);
            }
            catch (Exception ex)
            {
                ExceptionHelp.GenerateException(this, "_createImageList", ex);
            }
        }

        /// <summary>
        /// Maps an English language name to its flag position in _imageList. Any name not listed,
        /// including null, returns 0, so an unknown language shows the image at index 0.
        /// </summary>
        private int _getImageIndex(string englishName)
        {
            try
            {
                switch (englishName)
                {
                    case TpsControlPanelLanguage._ENGLISH:
                        return 0;
                    case TpsControlPanelLanguage._FRENCH:
                        return 1;
                    case TpsControlPanelLanguage._GERMAN:
                        return 2;
                    case TpsControlPanelLanguage._SPANISH:
                        return 3;
                    case TpsControlPanelLanguage._ITALIAN:
                        return 4;
                    case TpsControlPanelLanguage._SWEDISH:
                        return 5;
                    case TpsControlPanelLanguage._DANISH:
                        return 6;
                    case TpsControlPanelLanguage._DUTCH:
                        return 7;
                    case TpsControlPanelLanguage._PORTUGUESE:
                        return 8;
                    case TpsControlPanelLanguage._JAPANESE:
                        return 9;
                    case TpsControlPanelLanguage._CZECH:
                        return 10;
                    case TpsControlPanelLanguage._FINNISH:
                        return 11;
                    case TpsControlPanelLanguage._CHINESE:
                        return 12;
                    case TpsControlPanelLanguage._KOREAN:
                        return 13;
                    case TpsControlPanelLanguage._RUSSIAN:
                        return 14;
                    case TpsControlPanelLanguage._TURKISH:
                        return 15;
                    case TpsControlPanelLanguage._HUNGARIAN:
                        return 16;
                    case TpsControlPanelLanguage._ROMANIAN:
                        return 17;
                    case TpsControlPanelLanguage._POLISH:
                        return 18;
                    case TpsControlPanelLanguage._SLOVENIAN:
                        return 19;
                    default:
                        return 0;
                }
            }
            catch (GeneralException generalException)
            {
                ExceptionHelp.ReThrowException(this, "_getImageIndex", generalException);
                return 0;
            }
            catch (Exception ex)
	        {
                ExceptionHelp.GenerateException(this, "_getImageIndex", ex);
                return 0;
	        }
        }
        #endregion

        #region Overrides from TPUMasterDialog
        /// <summary>
        /// The IsDisposed check keeps a second call from disposing again. The image list and the
        /// picture box are released only on an explicit dispose, while base.Dispose runs on both
        /// paths. The fields are nulled so later null checks skip them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!IsDisposed)
                {
                    if (disposing)
                    {
                        if (_imageList != null)
                        {
                            _imageList.Images.Clear();
                            _imageList.Dispose();
                            _imageList = null;
                        }
                        if (_currLangPBox != null)
                        {
                            _currLangPBox.Dispose();
                            _currLangPBox = null;
                        }
                    }
                    base.Dispose(disposing);
                }
            }
            catch (GeneralException generalException)
            {
                ExceptionHelp.ReThrowException(this, "Dispose", generalException);
            }
            catch (Exception ex)
            {
                ExceptionHelp.GenerateException(this, "Dispose", ex);
            }
        }
        #endregion

        #region ITacSetup Members
        /// <summary>
        /// Has no body; nothing is undone when the panel is uninstalled.
        /// </summary>
        public void Uninstall()
        {

        }

        /// <summary>
        /// Stores the site and init data and always reports success; the site reference is used
        /// later when items are restarted.
        /// </summary>
        public bool Install(object tafSite, object initData)
        {
            _initData = initData;
            _itafSite = tafSite as ITafSite;
            return true;
        }
        #endregion
    }
}
