/*
 * Builds a form with a menu, a button, an edit box and a list box, and lets the recogniser drive
 * them from a text file of utterances named by the first argument. The main thread pumps the
 * form's messages until the recogniser has logged one event per utterance, then prints what each
 * control holds. Last, the synthesiser speaks the edit box's text into the WAV file named by the
 * second argument.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NSpeechKitLib;

namespace SpeechKit.Example
{
    /// <summary>
    /// A form voice-enabled by SpeechKit hears the utterances of a text file, one a line, prints
    /// what its controls show, and speaks one line to a WAV file.
    /// Usage: Example.exe utterances.txt out.wav
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            Form form = new Form();
            MenuItem open = new MenuItem("Open");
            MenuItem close = new MenuItem("Close");
            form.Menu = new MainMenu(new MenuItem[] { new MenuItem("File", new MenuItem[] { open, close }) });
            Button ok = new Button();
            ok.Text = "OK";
            TextBox notes = new TextBox();
            notes.Top = 30;
            ListBox colours = new ListBox();
            colours.Top = 60;
            colours.Items.AddRange(new object[] { "red", "green", "blue" });
            form.Controls.AddRange(new Control[] { ok, notes, colours });
            // The handlers only count or record, so the printed results show which controls the
            // recogniser actually reached.
            int nClicks = 0;
            string sMenus = "";
            ok.Click += delegate { nClicks++; };
            open.Click += delegate { sMenus += " Open"; };
            close.Click += delegate { sMenus += " Close"; };
            form.Show();

            NChantSR sr = new NChantSR(form);
            // Each resource is enabled as soon as it is defined, because the recogniser skips
            // disabled resources when it matches an utterance.
            sr.EnableResource(ChantSpeechResource.CSRWindow, sr.DefineResource(ChantSpeechResource.CSRWindow, "main", 0, null, form, 0, 0));
            sr.EnableResource(ChantSpeechResource.CSREdit, sr.DefineResource(ChantSpeechResource.CSREdit, "notes", ChantResourceFunction.CRFAppendText, notes, form, 0, 0));
            sr.EnableResource(ChantSpeechResource.CSRListBox, sr.DefineResource(ChantSpeechResource.CSRListBox, "colours", ChantResourceFunction.CRFSelectListBoxItem, colours, form, 1, 0));
            // An utterance matching no enabled command vocabulary falls to this dictation
            // vocabulary and is raised as a phrase through ClientFocusControlEvent instead of a
            // false recognition.
            sr.EnableResource(ChantSpeechResource.CSRDictationVocab, sr.DefineResource(ChantSpeechResource.CSRDictationVocab, "dictation"));
            sr.StartRecording(args[0]);
            // The engine hears one utterance after another, and what it heard reaches the form
            // through its message loop.
            int nUtterances = File.ReadAllText(args[0]).Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
            // The split matches the recogniser's own, and it logs exactly one event per such line,
            // matched or not; a file holding 'open', a blank line and 'OK' gives 2, so the loop
            // ends after the second event.
            while (sr.GetResourceCount(ChantSpeechResource.CSREvent, 0, 0) < nUtterances)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Hear logs its event only after calling the sinks, so the count can be reached before
            // the form has handled what the last utterance set off; a further 300 ms of pumping
            // lets that settle before the controls are read.
            DateTime end = DateTime.Now.AddMilliseconds(300);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Console.WriteLine("Button OK clicked: " + nClicks);
            Console.WriteLine("Menu items clicked:" + sMenus);
            Console.WriteLine("Edit box: " + notes.Text);
            Console.WriteLine("List selection: " + colours.SelectedItem);

            NChantTTS tts = new NChantTTS(form);
            // The edit box text is read after all utterances are heard, so the spoken line
            // includes anything dictated into it.
            tts.StartPlayback("The edit box says " + notes.Text, ChantPlaybackObject.CPOText, args[1], ChantPlaybackResult.CPRFile,
                ChantAudioFormat.CAFDefault, ChantPlaybackStyle.CPSSynchronous);
            Console.WriteLine("Spoken to " + args[1]);
            tts.Dispose();
            sr.Dispose();
        }
    }
}
