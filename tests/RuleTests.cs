/*
 * Calls Program's static members inside the test process to check the rules no screen shows. The
 * MusicShow cases set the shared static Program.music before each call and read the track back
 * from Program.player. The AllSell test points the current directory at a fresh temporary folder.
 * There it writes records through Sell.WriteInFile, reads them back, and restores the directory in
 * finally.
 */
using System;
using System.IO;
using Xunit;

namespace Ломбард_проект
{
    /// <summary>
    /// The rules that the jobs rest on and that no screen shows, run inside the test process.
    /// </summary>
    public class RuleTests
    {
        [Theory]
        [InlineData('\0', @"Sounds\default.mp3")]
        [InlineData('1', @"Sounds\dog.mp3")]
        [InlineData('2', @"Sounds\main.mp3")]
        [InlineData('3', @"Sounds\never.mp3")]
        public void MusicShow_opens_the_track_chosen_in_the_settings(char music, string track)
        {
            // Program.music is shared static state, so each case sets it before calling. '\0' is
            // the default value of a char.
            Program.music = music;
            Program.MusicShow();
            // OriginalString gives the path as passed in, backslashes included.
            Assert.Equal(track, Program.player.Source.OriginalString);
        }

        [Fact]
        public void AllSell_reads_empty_return_dates_and_descriptions_as_values()
        {
            string before = Environment.CurrentDirectory;
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "lombard-" + Guid.NewGuid())).FullName;
            Environment.CurrentDirectory = folder;
            try
            {
                var date = new DateTime(2026, 12, 13);
                // Writing through Sell makes the file format come from the program itself. The
                // first record has an empty return date, the second an empty description.
                new Sell("Золото", 17, "Кольцо", date, "", 5000.5, 250).WriteInFile();
                new Sell("Серебро", 18, "", date, "13.01.2027", 100, 10).WriteInFile();

                var sells = Program.AllSell(null);

                Assert.Equal(2, sells.Count);
                // Comiss was passed as 250 but must read back as 250.0. Equal compares each object
                // with Equals, so an int would not match.
                Assert.Equal(new object[] { "Золото", 17, "Кольцо", date, "", 5000.5, 250.0 },
                    new object[] { sells[0].Prod_category, sells[0].ClientId, sells[0].Comments, sells[0].DateD, sells[0].DateR, sells[0].Summ, sells[0].Comiss });
                Assert.Equal(new object[] { "Серебро", 18, "", "13.01.2027", 100.0 },
                    new object[] { sells[1].Prod_category, sells[1].ClientId, sells[1].Comments, sells[1].DateR, sells[1].Summ });
            }
            finally
            {
                // The directory is restored before the folder is deleted, so later tests do not
                // run in a removed folder.
                Environment.CurrentDirectory = before;
                Directory.Delete(folder, true);
            }
        }
    }
}
