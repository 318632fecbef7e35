/*
 * A settings dialog that copies an AppSession's config into its controls, lets the user edit
 * login, wait intervals, blocked URLs and a phone-prefix filter, and writes everything back on OK.
 * Phone format, prefix filter and the save-only-with-phone flag are written to Session.Cfg at once
 * by their change handlers. Load snapshots those three values, and the FormClosed handler restores
 * them unless the dialog ends with OK. SdhInit stays false until Load has filled the controls, so
 * change events raised while loading don't rebuild the prefix preview.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmTgLoozapComSetting : UIEditForm
    {
        private AppSession Session;
        /// <summary>
        /// Becomes true at the end of Load; until then the change handlers skip
        /// SetFilterPhoneInitial.
        /// </summary>
        private bool SdhInit = false;

        private System.ComponentModel.IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel LblDash1;
        private UITextBox IntervalListMax;
        private UILabel LblDash2;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel LblDash3;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        /// <summary>
        /// Tab pages get the form's background colour, and translated captions are applied at
        /// construction.
        /// </summary>
        public FrmTgLoozapComSetting(AppSession session)
        {
            InitializeComponent();

            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;

            this.Session = session;
            App.TranslateForms.Add(this);

            TranslateForm();
        }

        /// <summary>
        /// Writes the selected format straight into the shared config, not only on OK, and then
        /// refreshes the preview once loading is done.
        /// </summary>
        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }

        private void FrmTgLoozapComSetting_Load(object sender, EventArgs e)
        {
            //// The handlers write to the config at once, so closing without OK puts their values back
            var cfg = Session.Cfg;
            // Taken before SetCfg runs, so the snapshot holds the config as it was when the dialog
            // opened, even if Reset is pressed later.
            var saved = (cfg.PhoneFormat, cfg.FilterPhoneInitial, cfg.IsSaveOnlyHasPhone);
            this.FormClosed += (s, a) => { if (this.DialogResult != DialogResult.OK) (cfg.PhoneFormat, cfg.FilterPhoneInitial, cfg.IsSaveOnlyHasPhone) = saved; };

            //// Setup options from config
            SetCfg(Session.Cfg);



            //// Startup selections

            this.SdhInit = true;

            // Called once explicitly here, because the handlers fired by SetCfg ran while SdhInit
            // was still false.
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Fills the controls from a fresh AppSettings. Intervals, login and URLs reach
            // Session.Cfg only on OK, but the combo, filter and checkbox handlers push their new
            // values into the config at once.
            var cfg = new AppSettings();
            SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Records how far the method got (0, 2 or 3), so the log line reads as ERR[3] when an
            // interval fails to convert.
            var f = 0;
            try
            {

                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                f = 2;

                // Only an empty field gets a default; text of only spaces is kept and then fails
                // conversion.
                if (IntervalListMin.Text == "") IntervalListMin.Text = "10";
                if (IntervalListMax.Text == "") IntervalListMax.Text = "60";
                if (IntervalNextPageMin.Text == "") IntervalNextPageMin.Text = "4";
                if (IntervalNextPageMax.Text == "") IntervalNextPageMax.Text = "13";
                if (IntervalDetailMin.Text == "") IntervalDetailMin.Text = "8";
                if (IntervalDetailMax.Text == "") IntervalDetailMax.Text = "25";

                // Removes one trailing comma, so "a,b," becomes "a,b" but "a,b,," becomes "a,b,".
                if (FilterUrls.Text.Right(1) == ",")
                    FilterUrls.Text = FilterUrls.Text.Left(FilterUrls.Text.Length - 1);

                // The loop below throws FormatException or OverflowException on any bad interval,
                // so none of the assignments after it run. The phone format and prefix assignments
                // above have already happened by then.
                f = 3;

                //// Check every interval before anything is saved
                foreach (var interval in new[] { IntervalListMin, IntervalListMax, IntervalNextPageMin, IntervalNextPageMax, IntervalDetailMin, IntervalDetailMax }) Convert.ToInt32(interval.Text);

                Session.Cfg.Username = Username.Text;
                // Stored as EncryptRSA output; SetCfg reverses this with DecryptRSA when it shows
                // the value again.
                Session.Cfg.Password = Password.Text.EncryptRSA("");
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;
                // Stamped in UTC only after every assignment has succeeded.
                Session.LastUpdate = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                App.Debug($"ERR[{f}] {ex.Message}", "FrmTgLoozapComSetting.btnOK_Click");
                // Setting None stops a modal dialog from closing, so the user can correct the
                // input. If the form is closed later without OK, the snapshot taken in Load is
                // restored.
                this.DialogResult = DialogResult.None;
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Like the combo handler, this does nothing until Load has finished.
        /// </summary>
        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        /// <summary>
        /// Set local values based on config
        /// </summary>
        /// <param name="cfg"></param>
        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 when the stored format isn't in the list, which leaves
            // the combo with no selection.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            // An empty stored password leaves the box blank from the line above instead of
            // attempting to decrypt.
            if (!string.IsNullOrEmpty(cfg.Password)) Password.Text = cfg.Password.DecryptRSA("");

            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }

        /// <summary>
        /// Translate form, last is needed to translate whole form
        /// </summary>
        public void TranslateForm()
        {
            var t = CT.Current;

            // The title and the options tab share one caption. The label for the phone-prefix
            // preview is set in SetFilterPhoneInitial instead.
            this.Text = t.Options;
            TabOptions.Text = t.Options;
            TabFilters.Text = t.Filters;

            LblLogin.Text = t.Login;
            LblUsername.Text = t.Username;
            LblPassword.Text = t.Password;
            LblOptions.Text = t.Options;
            IsSaveOnlyHasPhone.Text = t.IsSaveOnlyHasPhone;
            LblInterval.Text = t.Interval;
            LblIntervalList.Text = t.GetList;
            LblIntervalNextPage.Text = t.NextPage;
            LblIntervalDetail.Text = t.GetDetail;
            LblSecond1.Text = t.Seconds;
            LblSecond2.Text = t.Seconds;
            LblSecond3.Text = t.Seconds;
            LblFilterUrls.Text = t.FilterBlockedUrls;
            BtnReset.Text = t.ResetDefault;
        }

        /// <summary>
        /// Strips spaces from the prefix list, saves it to the config and builds the preview label.
        /// The caret is kept at the same distance from the end of the text: with "12, 34" and the
        /// caret at 6 the offset is 0, and after trimming to "12,34" it lands at 5.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            string filterPhoneInitialInfo = "";
            try
            {
                var caret = FilterPhoneInitial.SelectionStart - FilterPhoneInitial.Text.Length;
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace(" ", "");
                // Math.Max keeps the caret from going negative when more characters were removed
                // than stood after it.
                FilterPhoneInitial.SelectionStart = Math.Max(0, FilterPhoneInitial.Text.Length + caret);

                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    //// Get mask
                    string mask = PhoneFormat.Text.GetBetween("-", "");

                    //// Read items
                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        var contents = FilterPhoneInitial.Text.Split(",", StringSplitOptions.None);

                        var list = new List<string>();
                        foreach (var item in contents) list.Add(mask + item + ")");

                        filterPhoneInitialInfo = String.Join(", ", list);
                    }
                }

            }
            catch (Exception ex)
            {
                // A failure is only logged; the label below is still written, with an empty
                // preview.
                App.Debug("Problems formatting phone initials: " + ex.Message, "FrmTgLoozapComSetting.FilterPhoneInitial");
            }

            // The ". " separator and the translated hint are always appended, even when the
            // preview is empty.
            FilterPhoneInitialInfo.Text = filterPhoneInitialInfo + ". " + CT.Current.PhoneInitial;
        }

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
