// Stand-in for the SAPI speech COM interop (SpeechLib), for its one caller
// (launder.launder_class.voiceclass): SpVoice/SpVoiceClass with GetVoices, Voice, Rate, Volume,
// Speak, Resume; ISpeechObjectToken.GetDescription; SpeechVoiceSpeakFlags. The voices are those
// of Debian's espeak-ng and speaking runs espeak-ng; without espeak-ng there are no voices and
// Speak does nothing. Not part of the program.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace SpeechLib
{
    [Flags]
    public enum SpeechVoiceSpeakFlags
    {
        SVSFDefault = 0,
        SVSFlagsAsync = 1,
    }

    public interface ISpeechObjectToken
    {
        string GetDescription(int Locale);
    }

    /// <summary>A voice: its espeak-ng voice file (Id) and name (description).</summary>
    public class SpObjectToken : ISpeechObjectToken
    {
        private readonly string id, description;
        internal SpObjectToken(string id, string description) { this.id = id; this.description = description; }
        public string Id { get { return id; } }
        public string GetDescription(int Locale) { return description; }
    }

    public interface ISpeechObjectTokens : IEnumerable
    {
        SpObjectToken Item(int Index);
    }

    internal class ObjectTokens : ISpeechObjectTokens
    {
        private readonly List<SpObjectToken> items;
        public ObjectTokens(List<SpObjectToken> items) { this.items = items; }
        public SpObjectToken Item(int Index) { return items[Index]; }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public interface SpVoice
    {
        int Rate { get; set; }
        int Volume { get; set; }
        SpObjectToken Voice { get; set; }
        ISpeechObjectTokens GetVoices(string RequiredAttributes, string OptionalAttributes);
        int Speak(string Text, SpeechVoiceSpeakFlags Flags);
        void Resume();
    }

    public class SpVoiceClass : SpVoice
    {
        private int rate;
        private int volume = 100;

        /// <summary>Speaking rate, -10 (slowest) to 10 (fastest).</summary>
        public int Rate
        {
            get { return rate; }
            set { rate = Math.Max(-10, Math.Min(10, value)); }
        }

        /// <summary>Volume, 0 to 100.</summary>
        public int Volume
        {
            get { return volume; }
            set { volume = Math.Max(0, Math.Min(100, value)); }
        }

        public SpObjectToken Voice { get; set; }

        /// <summary>The voices espeak-ng lists (none without espeak-ng). The attribute filters are not applied.</summary>
        public ISpeechObjectTokens GetVoices(string RequiredAttributes, string OptionalAttributes)
        {
            var list = new List<SpObjectToken>();
            string output = Run("--voices", null, true);
            if (output != null)
            {
                // Columns: Pty Language Age/Gender VoiceName File Other-languages
                string[] lines = output.Split('\n');
                for (int i = 1; i < lines.Length; i++)
                {
                    string[] cols = lines[i].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (cols.Length >= 5) list.Add(new SpObjectToken(cols[4], cols[3].Replace('_', ' ')));
                }
            }
            return new ObjectTokens(list);
        }

        /// <summary>Speaks the text with espeak-ng; waits unless SVSFlagsAsync is given. Answers a stream number (1), or 0 when espeak-ng could not run (or, when waited for, failed).</summary>
        public int Speak(string Text, SpeechVoiceSpeakFlags Flags)
        {
            if (string.IsNullOrEmpty(Text)) return 0;
            var args = new StringBuilder();
            if (Voice != null) args.Append("-v ").Append(Voice.Id).Append(' ');
            args.Append("-s ").Append((int)(175 * Math.Pow(3.0, rate / 10.0))).Append(' ');
            args.Append("-a ").Append(volume);
            bool async = (Flags & SpeechVoiceSpeakFlags.SVSFlagsAsync) != 0;
            return Run(args.ToString(), Text, !async) != null ? 1 : 0;
        }

        /// <summary>Nothing is ever paused here, so there is nothing to resume.</summary>
        public void Resume()
        {
        }

        /// <summary>Runs espeak-ng with the arguments, feeding text on stdin; answers its output (empty when not waited for), or null when espeak-ng cannot run or fails. Its error output is dropped.</summary>
        private static string Run(string arguments, string stdin, bool wait)
        {
            try
            {
                var psi = new ProcessStartInfo("espeak-ng", arguments);
                psi.UseShellExecute = false;
                psi.RedirectStandardInput = stdin != null;
                psi.RedirectStandardOutput = wait;
                psi.RedirectStandardError = true;
                psi.CreateNoWindow = true;
                Process p = Process.Start(psi);
                if (p == null) return null;
                p.ErrorDataReceived += delegate { };
                p.BeginErrorReadLine();
                if (stdin != null)
                {
                    byte[] bytes = new UTF8Encoding(false).GetBytes(stdin);
                    p.StandardInput.BaseStream.Write(bytes, 0, bytes.Length);
                    p.StandardInput.Close();
                }
                if (!wait) return "";
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return p.ExitCode == 0 ? output : null;
            }
            catch (System.ComponentModel.Win32Exception) { return null; }
            catch (IOException) { return null; }
        }
    }
}
