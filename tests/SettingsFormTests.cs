/*
 * Drives the settings dialog through its named controls, as a user would, and checks what reaches
 * the shared AppSettings. xUnit builds a fresh instance per test, so each test gets its own cfg,
 * session and shown form, and the form is disposed afterwards. Some fields reach cfg as soon as
 * they change, while others reach it only on OK. Parallel runs are turned off because tests swap
 * Console.Out and read Application.OpenForms and App.TranslateForms, which all tests share.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obsalin.Tests
{
    public class SettingsFormTests : IDisposable
    {
        /// <summary>
        /// The session keeps this same object as Cfg, so whatever the form writes through the
        /// session is visible here.
        /// </summary>
        private readonly AppSettings cfg = new AppSettings();
        private readonly AppSession session;
        private readonly FrmTgLoozapComSetting form;

        public SettingsFormTests()
        {
            cfg.Username = "ani";
            // The password is kept encrypted with the default key container, yet the opening test
            // expects the plain text in the box.
            cfg.Password = "rahasia".EncryptRSA("");
            cfg.PhoneFormat = "Local-0(";
            cfg.IntervalListMin = 7;
            session = new AppSession("loozap", "Loozap", cfg);
            form = new FrmTgLoozapComSetting(session);
            // Shown modelessly, so the test thread keeps control and can set and read controls
            // directly.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private T Get<T>(string name) where T : Control
        {
            // The search includes nested containers, and Single throws if the name is missing or
            // repeated, so a renamed control fails the test at once.
            return (T)form.Controls.Find(name, true).Single();
        }

        private void PressOK()
        {
            // The OK button comes from UIEditForm and carries DialogResult.OK, so a successful
            // click leaves the form's result as OK.
            Get<Button>("btnOK").PerformClick();
        }

        [Fact]
        public void OpeningFillsFieldsFromSessionAndTranslatesLabels()
        {
            Assert.Equal("ani", Get<TextBox>("Username").Text);
            Assert.Equal("rahasia", Get<TextBox>("Password").Text);
            Assert.Equal("Local-0(", Get<ComboBox>("PhoneFormat").Text);
            Assert.Equal("7", Get<TextBox>("IntervalListMin").Text);
            Assert.Equal(CT.Current.Login, Get<Label>("LblLogin").Text);
            Assert.Equal(CT.Current.ResetDefault, Get<Button>("BtnReset").Text);
            Assert.Contains(form, App.TranslateForms);
        }

        [Fact]
        public void PhoneFormatAndTypedInitialsFollowAtOnceAsAList()
        {
            Get<ComboBox>("PhoneFormat").SelectedItem = "International-+62(";
            var initials = Get<TextBox>("FilterPhoneInitial");
            initials.Text = "";
            // Setting SelectedText inserts each character at the caret, like typing "8, 1" key by
            // key. The stored value drops the space, giving "8,1", and each initial is wrapped in
            // the format's prefix: "+62(" + "8" + ")".
            foreach (var key in "8, 1") initials.SelectedText = key.ToString();

            // These are checked without pressing OK, so phone format and initials must reach cfg
            // on change.
            Assert.Equal("International-+62(", cfg.PhoneFormat);
            Assert.Equal("8,1", cfg.FilterPhoneInitial);
            Assert.Equal("+62(8), +62(1). " + CT.Current.PhoneInitial, Get<Label>("FilterPhoneInitialInfo").Text);
        }

        [Fact]
        public void TickingSaveOnlyHasPhoneFollowsAtOnce()
        {
            Get<CheckBox>("IsSaveOnlyHasPhone").Checked = true;

            Assert.True(cfg.IsSaveOnlyHasPhone);
        }

        [Fact]
        public void ResetShowsDefaults()
        {
            // Only the visible fields are checked here; Username and Password empty and
            // IntervalListMin "1".
            Get<Button>("BtnReset").PerformClick();

            Assert.Equal("", Get<TextBox>("Username").Text);
            Assert.Equal("", Get<TextBox>("Password").Text);
            Assert.Equal("1", Get<TextBox>("IntervalListMin").Text);
        }

        [Fact]
        public void OKSavesFieldsWithFallbacksForEmptyIntervals()
        {
            Get<TextBox>("Username").Text = "budi";
            Get<TextBox>("Password").Text = "baru";
            // All six interval boxes are emptied first so that each one falls back on OK, except
            // the DetailMax value typed next.
            foreach (var name in new[] { "IntervalListMin", "IntervalListMax", "IntervalNextPageMin", "IntervalNextPageMax", "IntervalDetailMin", "IntervalDetailMax" })
                Get<TextBox>(name).Text = "";
            Get<TextBox>("IntervalDetailMax").Text = "30";
            // The trailing comma is expected to be dropped, so cfg gets "a.com,b.com".
            Get<TextBox>("FilterUrls").Text = "a.com,b.com,";
            var before = DateTime.UtcNow;

            PressOK();

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("budi", cfg.Username);
            // The saved password is encrypted again, so it is read back through the same default
            // container.
            Assert.Equal("baru", cfg.Password.DecryptRSA(""));
            // Empty boxes fall back to ListMin 10, ListMax 60, NextPageMin 4, NextPageMax 13 and
            // DetailMin 8, while the typed 30 is kept for DetailMax.
            Assert.Equal(new[] { 10, 60, 4, 13, 8, 30 }, new[] { cfg.IntervalListMin, cfg.IntervalListMax, cfg.IntervalNextPageMin, cfg.IntervalNextPageMax, cfg.IntervalDetailMin, cfg.IntervalDetailMax });
            Assert.Equal("a.com,b.com", cfg.FilterUrls);
            Assert.Equal(DateTimeKind.Utc, session.LastUpdate.Kind);
            // OK must restamp the session in UTC within the window that began just before the
            // click.
            Assert.InRange(session.LastUpdate, before, DateTime.UtcNow);
        }

        [Fact]
        public void OKWithNonNumberIntervalShowsErrorKeepsDialogOpenAndSavesNothing()
        {
            Get<TextBox>("Username").Text = "budi";
            Get<TextBox>("IntervalListMax").Text = "99";
            Get<TextBox>("IntervalDetailMax").Text = "abc";
            var password = cfg.Password;
            // Console output is captured because App.Debug writes "[source] message" there, and
            // the error's source and code are asserted below.
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            string shown = null;
            // A Windows Forms timer ticks on the UI thread even while the error box's modal loop
            // runs. Every 200 ms it looks for any open form other than the settings form, records
            // its caption and closes it, which lets PressOK return.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, a) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                if (box == null) return;
                shown = box.Text;
                box.Close();
            };
            timer.Start();
            try
            {
                PressOK();
            }
            finally
            {
                // Runs even if the click throws, so later tests neither keep the timer nor write
                // into this writer.
                timer.Dispose();
                Console.SetOut(console);
            }

            Assert.Contains("FrmTgLoozapComSetting.btnOK_Click", output.ToString());
            Assert.Contains("ERR[3] ", output.ToString());
            Assert.Equal(form.Text, shown);
            // None keeps the dialog open. The expected 5 instead of the typed 99, and the
            // unchanged name and password, show that no field is written when one interval fails.
            Assert.Equal(DialogResult.None, form.DialogResult);
            Assert.Equal("ani", cfg.Username);
            Assert.Equal(password, cfg.Password);
            Assert.Equal(5, cfg.IntervalListMax);
        }

        [Fact]
        public void EmptyPasswordSavedByOKShowsEmptyOnReopen()
        {
            Get<TextBox>("Password").Text = "";
            PressOK();

            using (var reopened = new FrmTgLoozapComSetting(session))
            {
                reopened.Show();
                // An empty password is still stored encrypted, so cfg is not empty, but a form
                // opened on the same session must show an empty box.
                Assert.NotEqual("", cfg.Password);
                Assert.Equal("", reopened.Controls.Find("Password", true).Single().Text);
            }
        }
    }
}
