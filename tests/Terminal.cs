/*
 * Runs the program with its output captured into screen by a background thread. WaitFor searches
 * that text only after the previous match, so the tests read the output in order through seen.
 * Send and Answer type keys, and Write and Read reach the data files in the terminal's own folder.
 * Dispose kills the process if it is still running and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

namespace Ломбард_проект
{
    /// <summary>
    /// Starts the built Lombard.exe under Mono in a pseudo-terminal (script), in a fresh folder,
    /// with Russian regional settings, so that its menus read keys as they do for a user.
    /// </summary>
    sealed class Terminal : IDisposable
    {
        /// <summary>
        /// Each terminal gets its own folder, so data files never carry over between tests.
        /// </summary>
        readonly string Folder = Path.Combine(Path.GetTempPath(), "lombard-" + Guid.NewGuid());
        readonly Process process;
        readonly StringBuilder screen = new StringBuilder();
        /// <summary>
        /// Index in screen just past the last text WaitFor matched.
        /// </summary>
        int seen;

        public Terminal(params string[] files)
        {
            Directory.CreateDirectory(Folder);
            // Arguments come in pairs: a file name, then its text.
            for (int i = 0; i < files.Length; i += 2)
            {
                Write(files[i], files[i + 1]);
            }
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lombard.exe");
            // For script, -q keeps its own messages out of the output and -f flushes after each
            // write. With -e the program's exit code becomes script's exit code, which WaitForExit
            // returns. Its typescript file is /dev/null.
            var info = new ProcessStartInfo("script", "-qfec \"mono '" + exe + "'\" /dev/null")
            {
                WorkingDirectory = Folder,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8,
            };
            info.EnvironmentVariables["TERM"] = "xterm";
            // The Russian locale makes the program accept and print numbers with a decimal comma
            // and dates as day.month.year.
            info.EnvironmentVariables["LANG"] = "ru_RU.UTF-8";
            process = Process.Start(info);
            // A background thread does not keep the test process alive if the program never closes
            // its output.
            new Thread(() =>
            {
                var buffer = new char[4096];
                int n;
                while ((n = process.StandardOutput.Read(buffer, 0, buffer.Length)) > 0)
                {
                    lock (screen)
                    {
                        screen.Append(buffer, 0, n);
                    }
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Waits until the text is printed after what was waited for last, and returns what was
        /// printed in between.
        /// </summary>
        public string WaitFor(string text)
        {
            // Gives the program 20 seconds to print the text before the test fails.
            var deadline = DateTime.Now.AddSeconds(20);
            while (true)
            {
                lock (screen)
                {
                    string all = screen.ToString();
                    int at = all.IndexOf(text, seen, StringComparison.Ordinal);
                    if (at >= 0)
                    {
                        string between = all.Substring(seen, at - seen);
                        // Moving seen past the match stops the same text from being found twice.
                        seen = at + text.Length;
                        return between;
                    }
                    // Fails with everything printed since the last match, to show what the screen
                    // held instead.
                    Assert.True(DateTime.Now < deadline, "Не дождались \"" + text + "\" в:\n" + all.Substring(seen));
                }
                Thread.Sleep(50);
            }
        }

        public void Send(string keys)
        {
            // Keys are encoded as UTF-8 and flushed at once, so Cyrillic answers arrive whole and
            // without delay.
            byte[] bytes = Encoding.UTF8.GetBytes(keys);
            process.StandardInput.BaseStream.Write(bytes, 0, bytes.Length);
            process.StandardInput.BaseStream.Flush();
        }

        public void Answer(string prompt, string line)
        {
            WaitFor(prompt);
            // "\r" is the Enter key as a terminal sends it.
            Send(line + "\r");
        }

        public int WaitForExit()
        {
            Assert.True(process.WaitForExit(30000), "Программа не завершилась");
            return process.ExitCode;
        }

        public void Write(string file, string text)
        {
            File.WriteAllText(Path.Combine(Folder, file), text);
        }

        public string Read(string file)
        {
            return File.ReadAllText(Path.Combine(Folder, file));
        }

        public void Dispose()
        {
            // Kills the program if it is still waiting for input, before its folder is deleted.
            if (!process.HasExited)
            {
                process.Kill();
                process.WaitForExit();
            }
            Directory.Delete(Folder, true);
        }
    }
}
