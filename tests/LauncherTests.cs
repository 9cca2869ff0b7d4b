/*
 * These tests drive the launcher form against files written into a fresh temporary folder that
 * becomes the process's current directory, so the relative names setting.txt and the .conf files
 * resolve there. Each test writes setting.txt and the configs it needs, builds the form or a
 * conf_edit, then checks controls looked up by name or fields of form.conf. The start test also
 * copies in a stub dosbox.exe and spots the process it launches by reading /proc. It kills that
 * process before asserting, so a failed assertion leaves nothing running.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DOS_Game_Launch_App.Tests
{
    // One class, so the tests run one at a time: each sets the process's current folder.
    public class LauncherTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder; the "N"
        /// format gives 32 hex digits with no hyphens.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "dgl-" + Guid.NewGuid().ToString("N"));

        public LauncherTests()
        {
            Directory.CreateDirectory(folder);
            // The launcher and the tests name their files relatively, so this must happen before
            // any file is written or any form is built.
            Environment.CurrentDirectory = folder;
        }

        public void Dispose()
        {
            // Moves the current directory off the folder first, so the recursive delete is not
            // removing the working directory.
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Each line pairs language A with language B, split on spaces; the fourth line, "2", is
        /// the 1-based selected language, and the tests rewrite it to "1" to start on A.
        /// </summary>
        static readonly string[] TwoLanguages =
        {
            "a.conf b.conf", "Game_A Game_B", "START_A START_B", "2", "A B", "Lang_A Lang_B",
            "Note_A Note_B", "Res_A Res_B", "Language_A Language_B", "Adv_A Adv_B", "Cyc_A Cyc_B",
        };

        void Write(string name, params string[] lines) => File.WriteAllLines(Path.Combine(folder, name), lines);

        // A config of 210 lines holding the three values the launcher edits, amid filler.
        void WriteConf(string name, string resolution, string output, string cycles, int lines = 210)
        {
            var text = new[] { "[sdl]", "windowresolution=" + resolution, "output=" + output, "[cpu]", "cycles=" + cycles };
            // Pads the five real lines with filler up to the requested count: for 210 lines that
            // is filler 0 through 204, which is why the start test expects "# filler 204" last.
            Write(name, text.Concat(Enumerable.Range(0, lines - text.Length).Select(i => "# filler " + i)).ToArray());
        }

        // The ids of the dosbox processes running on b.conf, read from /proc.
        static int[] DosboxRuns() => Directory.GetDirectories("/proc")
            .Where(dir => CommandLine(dir) == "dosbox -userconf -noconsole -conf b.conf")
            .Select(dir => int.Parse(Path.GetFileName(dir))).ToArray();

        static string CommandLine(string dir)
        {
            // cmdline separates arguments with NUL characters, so replacing them with spaces and
            // trimming the trailing one yields a plain command string to compare.
            try { return File.ReadAllText(dir + "/cmdline").Replace('\0', ' ').Trim(); }
            catch (IOException) { return ""; } // not a process, or it ended meanwhile
        }

        /// <summary>
        /// Searches nested containers too; Single throws if no control or more than one control has
        /// the name, and the cast throws on the wrong control type.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        static void AssertValues(Form form, string resolution, string output, decimal cycles)
        {
            Assert.Equal(resolution, Find<ListBox>(form, "listBox_Resolution").SelectedItem);
            Assert.Equal(output, Find<ListBox>(form, "listBox_Video").SelectedItem);
            // NumericUpDown.Value is a decimal, so the integer arguments are widened to match.
            Assert.Equal(cycles, Find<NumericUpDown>(form, "numericUpDown_Cycles").Value);
        }

        [Fact]
        public void OpensWithTheSavedLanguageAndItsConfig()
        {
            Write("setting.txt", TwoLanguages);
            WriteConf("a.conf", "640x480", "ddraw", "auto 15000 50% limit 50000");
            WriteConf("b.conf", "1280x960", "opengl", "auto 30000 50% limit 50000");

            using (var form = new DOSGameLaunch())
            {
                form.Show();
                Assert.Equal("Game_B", form.Text);
                Assert.Equal("START_B", Find<Button>(form, "button_START").Text);
                Assert.Equal("Language_B", Find<GroupBox>(form, "groupBox_Lang").Text);
                Assert.Equal("Res_B", Find<Label>(form, "label_Resolution").Text);
                Assert.Equal("Adv_B", Find<GroupBox>(form, "groupBox_Advanced").Text);
                // Only the bracketed part comes from setting.txt; the rest of the label is fixed.
                Assert.Equal("CPU cycles(Cyc_B)", Find<Label>(form, "label_Cycles").Text);
                Assert.True(Find<RadioButton>(form, "radioButton2").Checked);
                Assert.Equal("Lang_A", Find<RadioButton>(form, "radioButton1").Text);
                // Only as many of the five language buttons are visible as there are languages in
                // setting.txt.
                Assert.Equal(new[] { true, true, false, false, false },
                    Enumerable.Range(1, 5).Select(i => Find<RadioButton>(form, "radioButton" + i).Visible));
                // 1280x960 is not among the built-in sizes: it is appended and selected.
                AssertValues(form, "1280x960", "opengl", 30000);
            }
        }

        [Fact]
        public void OpensWithOneLanguageWithoutTheLanguageGroup()
        {
            Write("setting.txt", "solo.conf", "Solo_Game", "PLAY");
            WriteConf("solo.conf", "800x600", "ddraw", "auto 25000 50% limit 50000");

            using (var form = new DOSGameLaunch())
            {
                form.Show();
                Assert.False(Find<GroupBox>(form, "groupBox_Lang").Visible);
                Assert.Equal("Solo_Game", form.Text);
                Assert.Equal("PLAY", Find<Button>(form, "button_START").Text);
                AssertValues(form, "800x600", "ddraw", 25000);
            }
        }

        /// <summary>
        /// The shown values imply a 10000 to 50000 range: 5000 is raised to 10000 and 80000 is
        /// lowered to 50000. The form is never shown here, so these values must be in place once
        /// the constructor returns.
        /// </summary>
        [Theory]
        [InlineData("fixed 5000 50% limit 50000", 10000)]
        [InlineData("auto 80000 50% limit 50000", 50000)]
        public void OpensWithSavedCyclesOutsideTheRangeClamped(string cycles, int shown)
        {
            Write("setting.txt", "solo.conf", "Solo_Game", "PLAY");
            WriteConf("solo.conf", "800x600", "ddraw", cycles);

            using (var form = new DOSGameLaunch())
                AssertValues(form, "800x600", "ddraw", shown);
        }

        [Fact]
        public void SwitchingLanguageLoadsItsConfigAndTexts()
        {
            Write("setting.txt", TwoLanguages.Select((line, i) => i == 3 ? "1" : line).ToArray());
            WriteConf("a.conf", "640x480", "ddraw", "auto 15000 50% limit 50000");
            WriteConf("b.conf", "1024x768", "opengl", "auto 30000 50% limit 50000");

            using (var form = new DOSGameLaunch())
            {
                form.Show();
                AssertValues(form, "640x480", "ddraw", 15000);

                // A's config is not reloaded on the way to B: only B's resolution gets selected.
                var resolution = Find<ListBox>(form, "listBox_Resolution");
                resolution.SelectedItem = "800x600";
                var selected = new List<object>();
                // The handler is attached after 800x600 is chosen, so it records only the
                // selections made by the language switch; exactly one entry means A's resolution
                // was not selected again on the way.
                resolution.SelectedIndexChanged += (sender, e) => selected.Add(resolution.SelectedItem);
                Find<RadioButton>(form, "radioButton2").Checked = true;

                Assert.Equal(new object[] { "1024x768" }, selected);

                Assert.Equal(2, form.conf.LangSelect);
                Assert.Equal("Game_B", form.Text);
                Assert.Equal("START_B", Find<Button>(form, "button_START").Text);
                Assert.Equal("Note_B", Find<TextBox>(form, "textBox_Note").Text);
                Assert.Equal("Res_B", Find<Label>(form, "label_Resolution").Text);
                Assert.Equal("CPU cycles(Cyc_B)", Find<Label>(form, "label_Cycles").Text);
                AssertValues(form, "1024x768", "opengl", 30000);
            }
        }

        /// <summary>
        /// Cases: no setting.txt at all, a setting.txt of two lines, a setting file naming an
        /// absent config, and a config of only 199 lines.
        /// </summary>
        [Theory]
        [InlineData(null, "Could not find file")]
        [InlineData("a.conf\nGame_A", "setting.txt error!")]
        [InlineData("missing.conf\nGame_A\nSTART_A", "missing.conf")]
        [InlineData("short.conf\nGame_A\nSTART_A", "short.conf error!")]
        public void RefusesABadSetup(string setting, string error)
        {
            if (setting != null)
                Write("setting.txt", setting.Split('\n'));
            // Written in every case, but only the last case's setting.txt names it.
            WriteConf("short.conf", "800x600", "ddraw", "auto", 199);

            // Not shown: the Load handler would open a modal error box.
            using (var form = new DOSGameLaunch())
            {
                Assert.Contains(error, form.conf.error);
                // The designer's title stays, showing that a failed setup applies no texts.
                Assert.Equal("Form1", form.Text);
                Assert.Null(Find<ListBox>(form, "listBox_Resolution").SelectedItem);
            }
        }

        /// <summary>
        /// A fixed value is kept unchanged; a bare number is clamped into 10000 to 50000 and framed
        /// as auto; "auto" alone becomes 20000.
        /// </summary>
        [Theory]
        [InlineData("fixed 5000 50% limit 50000", "fixed 5000 50% limit 50000")]
        [InlineData("80000", "auto 50000 50% limit 50000")]
        [InlineData("3000", "auto 10000 50% limit 50000")]
        [InlineData("auto", "auto 20000 50% limit 50000")]
        public void LoadConfNormalisesCycles(string cycles, string expected)
        {
            Write("setting.txt", "a.conf", "Game_A", "START_A");
            WriteConf("a.conf", "800x600", "ddraw", cycles);

            var conf = new DOS_Game_Launch.conf_edit();
            // init reads setting.txt and the selected config without building a form; an empty
            // error means both were accepted.
            conf.init();

            Assert.Equal("", conf.error);
            Assert.Equal(expected, string.Join(" ", conf.cyclesList));
        }

        [Fact]
        public void StartWritesTheChoicesAndStartsDosboxOnThatConfig()
        {
            // Starts on language A so the test can prove that START saves the switch to B.
            Write("setting.txt", TwoLanguages.Select((line, i) => i == 3 ? "1" : line).ToArray());
            WriteConf("a.conf", "640x480", "ddraw", "auto 15000 50% limit 50000");
            // Bare "auto" cycles are normalised to 20000 on load, and the 20500 set below replaces
            // that value when saved.
            WriteConf("b.conf", "800x600", "ddraw", "auto");
            var stub = Path.Combine(folder, "dosbox.exe");
            // The stub sits four directory levels above the test binary's base directory.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/dosbox.exe"), stub);

            // Snapshot first, so dosbox runs on b.conf that were already alive are not counted as
            // started by this test.
            var before = DosboxRuns();
            using (var form = new DOSGameLaunch())
            {
                form.Show();
                Find<RadioButton>(form, "radioButton2").Checked = true;
                Find<ListBox>(form, "listBox_Resolution").SelectedItem = "1024x768";
                Find<ListBox>(form, "listBox_Video").SelectedItem = "opengl";
                Find<NumericUpDown>(form, "numericUpDown_Cycles").Value = 20500;
                Find<Button>(form, "button_START").PerformClick();
            }

            var dosbox = DosboxRuns().Except(before).ToList();
            // Killed before the assertions, so a failure does not leave the stub running.
            dosbox.ForEach(pid => Process.GetProcessById(pid).Kill());
            Assert.Single(dosbox);

            // Only the fourth line, the language, changes: from 1 to 2.
            Assert.Equal(TwoLanguages, File.ReadAllLines(Path.Combine(folder, "setting.txt")));
            // Only the first five lines change; the length and the filler stay the same through to
            // the last line.
            var conf = File.ReadAllLines(Path.Combine(folder, "b.conf"));
            Assert.Equal(new[] { "[sdl]", "windowresolution=1024x768", "output=opengl", "[cpu]", "cycles=auto 20500 50% limit 50000" },
                conf.Take(5));
            Assert.Equal(210, conf.Length);
            Assert.Equal("# filler 204", conf.Last());
        }
    }
}
