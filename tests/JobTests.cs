/*
 * Runs the speech wrapper through whole jobs the way a program would. Most facts build an NChantSR
 * or NChantTTS over the base class's m_Form, define resources and enable them, then feed phrases
 * through Hear or a text file through StartRecording. Results are read off the WinForms controls,
 * off the lines the wrapper writes to Output for calls it only logs, or off GetLastError. A
 * resource must be defined first, because only DefineResource hands out the ID that enabling,
 * invoking and removing take. Checks after a heard phrase wait through Pump, while InvokeResource
 * and a CRSSynchronous StartRecording are checked as soon as they return.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using NSpeechKitLib;
using Xunit;

namespace SpeechKit.Tests
{
    /// <summary>
    /// One test for each job of the library, as a program uses it.
    /// </summary>
    public class JobTests : SpeechTest
    {
        /// <summary>
        /// A recogniser made with a null owner still reports one engine, so no form is needed just
        /// to start it.
        /// </summary>
        [Fact]
        public void Job01_StartAndStop()
        {
            NChantSR sr = new NChantSR(null);
            Assert.Equal(1, sr.GetResourceCount(ChantSpeechResource.CSREngine, 0, 0));
            // After Dispose, calls do not throw: DefineResource answers 0 and leaves its failure
            // code for GetLastError to read.
            sr.Dispose();
            Assert.Equal(0, sr.DefineResource(ChantSpeechResource.CSRCommandVocab, "after"));
            Assert.Equal(0x80004002u, sr.GetLastError());
        }

        [Fact]
        public void Job02_VoiceClickButton()
        {
            Button button = Add(new Button(), "OK");
            int nClicks = 0;
            button.Click += delegate { nClicks++; };
            NChantSR sr = new NChantSR(m_Form);
            // The last two arguments are the option and the chained command, both 0 here, so the
            // phrase does nothing but click the button.
            int nID = sr.DefineResource(ChantSpeechResource.CSRCommand, "press ok", ChantResourceFunction.CRFClickButton, button, m_Form, 0, 0);
            sr.EnableResource(ChantSpeechResource.CSRCommand, nID);
            // Enabling the same command twice must still give a single click when the phrase is
            // heard once.
            sr.EnableResource(ChantSpeechResource.CSRCommand, nID);
            // The phrase is heard with capitals against the lower-case "press ok", so matching has
            // to ignore case.
            Hear(sr, "Press OK");
            Assert.True(Pump(() => nClicks == 1));
            sr.DisableResource(ChantSpeechResource.CSRCommand, nID);
            Assert.False(sr.IsResourceEnabled(ChantSpeechResource.CSRCommand, nID));
            Hear(sr, "press ok");
            // Pump on a condition that never holds runs for the full 300, which gives a late click
            // time to arrive before the count is checked.
            Pump(() => false, 300);
            Assert.Equal(1, nClicks);
            // Removing a command that is disabled succeeds and leaves no error behind.
            sr.RemoveResource(ChantSpeechResource.CSRCommand, nID, "");
            Assert.Equal(0u, sr.GetLastError());
        }

        [Fact]
        public void Job03_KeyMouseAndScrollCommands()
        {
            Panel panel = Add(new Panel(), "");
            NChantSR sr = new NChantSR(m_Form);
            // The Ctrl variant of key input logs key 67 with 17 as its second value, where plain
            // CRFKeyInput logs 0 (see Job04).
            sr.EnableResource(ChantSpeechResource.CSRCommand, sr.DefineResource(ChantSpeechResource.CSRCommand, "copy", ChantResourceFunction.CRFKeyInputCtrl, null, null, 67, 0));
            // The three numbers 10, 20 and 1 come back in that order in the logged
            // PostVirtualMouseEvent line.
            sr.EnableResource(ChantSpeechResource.CSRCommand, sr.DefineResource(ChantSpeechResource.CSRCommand, "click", ChantResourceFunction.CRFMouseLeftClick, 10, 20, 1, 0));
            // The vertical scroll command logs a PostMessage to the panel's handle with message
            // 277, followed by the 1 given here.
            sr.EnableResource(ChantSpeechResource.CSRCommand, sr.DefineResource(ChantSpeechResource.CSRCommand, "down", ChantResourceFunction.CRFScrollV, panel, m_Form, 1, 0));
            Hear(sr, "copy", "click", "down");
            string sScroll = "PostMessage(" + panel.Handle.ToInt32() + ", 277, 1, 0)";
            // Only the last heard phrase, "down", is waited for. The key and mouse lines are then
            // checked at once, which holds only if the three phrases are handled in the order they
            // were heard.
            Assert.True(Pump(() => Output.Contains(sScroll)));
            Assert.Contains("PostVirtualKeyEvent(67, 17)", Output);
            Assert.Contains("PostVirtualMouseEvent(CRFMouseLeftClick, 10, 20, 1)", Output);
        }

        [Fact]
        public void Job04_CommandChainRunsEachCommandOnce()
        {
            NChantSR sr = new NChantSR(m_Form);
            int nB = sr.DefineResource(ChantSpeechResource.CSRCommand, "b", ChantResourceFunction.CRFKeyInput, null, null, 66, 0);
            // The last argument chains a to b, so invoking a runs a's key and then b's.
            int nA = sr.DefineResource(ChantSpeechResource.CSRCommand, "a", ChantResourceFunction.CRFKeyInput, null, null, 65, nB);
            sr.EnableResource(ChantSpeechResource.CSRCommand, nA);
            sr.EnableResource(ChantSpeechResource.CSRCommand, nB);
            // InvokeResource acts before it returns, so Output is checked without Pump. The exact
            // text shows that b ran once, even though b is also enabled in its own right.
            sr.InvokeResource(ChantSpeechResource.CSRCommand, nA);
            Assert.Equal("PostVirtualKeyEvent(65, 0)" + Environment.NewLine + "PostVirtualKeyEvent(66, 0)" + Environment.NewLine, Output);
        }

        [Fact]
        public void Job05_DictationIntoEditBox()
        {
            TextBox notes = Add(new TextBox(), "");
            NChantSR sr = new NChantSR(m_Form);
            // Hearing the edit's name focuses the box. Option 0 of CRFAppendText joins new
            // dictation to the text with a space (RuleTests tries all three options).
            sr.EnableResource(ChantSpeechResource.CSREdit, sr.DefineResource(ChantSpeechResource.CSREdit, "notes", ChantResourceFunction.CRFAppendText, notes, m_Form, 0, 0));
            // The dictation vocabulary is what lets free words such as "hello world" be heard and
            // appended to the focused box.
            sr.EnableResource(ChantSpeechResource.CSRDictationVocab, sr.DefineResource(ChantSpeechResource.CSRDictationVocab, "dictation"));
            Hear(sr, "notes");
            Assert.True(Pump(() => notes.Focused));
            Hear(sr, "hello world");
            Assert.True(Pump(() => notes.Text == "hello world"));
            Hear(sr, "again");
            // "again" goes after a space, giving "hello world again".
            Assert.True(Pump(() => notes.Text == "hello world again"));
            Button ok = Add(new Button(), "OK");
            ok.Top = 30;
            int nClicks = 0;
            ok.Click += delegate { nClicks++; };
            sr.EnableResource(ChantSpeechResource.CSRCommand, sr.DefineResource(ChantSpeechResource.CSRCommand, "press ok", ChantResourceFunction.CRFClickButton, ok, m_Form, 0, 0));
            string sWords = "a b c d e f g h i j k l m n o p q r s t";
            // The file puts "press ok" between each pair of letters: "a\npress ok\nb…t" makes 20
            // letter lines and 19 command lines, so the button should be clicked 19 times.
            string sFile = TempFile(sWords.Replace(" ", "\npress ok\n"));
            // The synchronous recording runs on its own thread, so the test thread stays free to
            // Pump while the file is worked through.
            new System.Threading.Thread(() => sr.StartRecording(sFile, null, ChantRecordingResult.CRRText, ChantAudioFormat.CAFDefault, ChantRecordingStyle.CRSSynchronous)).Start();
            // The clicks must not pull dictation away from notes: every letter still has to land
            // there, each after a space.
            Assert.True(Pump(() => nClicks == 19 && notes.Text == "hello world again " + sWords));
        }

        [Fact]
        public void Job06_PickListItemByVoice()
        {
            ListBox colours = Add(new ListBox(), "");
            colours.Items.AddRange(new object[] { "red", "green", "blue" });
            NChantSR sr = new NChantSR(m_Form);
            // With option 1, hearing the list's name focuses it, and hearing an item's text then
            // selects that item.
            sr.EnableResource(ChantSpeechResource.CSRListBox, sr.DefineResource(ChantSpeechResource.CSRListBox, "colours", ChantResourceFunction.CRFSelectListBoxItem, colours, m_Form, 1, 0));
            Hear(sr, "colours");
            Assert.True(Pump(() => colours.Focused));
            // "Green" matches the item "green" regardless of case and selects index 1.
            Hear(sr, "Green");
            Assert.True(Pump(() => colours.SelectedIndex == 1));
        }

        [Fact]
        public void Job07_SetFocusSwitchesVocabulary()
        {
            TextBox notes = Add(new TextBox(), "");
            Button other = Add(new Button(), "Other");
            NChantSR sr = new NChantSR(m_Form);
            int nVocab = sr.DefineResource(ChantSpeechResource.CSRDictationVocab, "dictation");
            // The option argument carries the dictation vocabulary's ID, which CRFSetFocus
            // switches on together with the focus.
            sr.EnableResource(ChantSpeechResource.CSRCommand, sr.DefineResource(ChantSpeechResource.CSRCommand, "go notes", ChantResourceFunction.CRFSetFocus, notes, m_Form, nVocab, 0));
            // Defining the vocabulary leaves it disabled; only the focus command turns it on.
            Assert.False(sr.IsResourceEnabled(ChantSpeechResource.CSRDictationVocab, nVocab));
            Hear(sr, "go notes");
            Assert.True(Pump(() => notes.Focused && sr.IsResourceEnabled(ChantSpeechResource.CSRDictationVocab, nVocab)));
            other.Focus();
            // Moving the focus to another control switches the vocabulary off again.
            Assert.True(Pump(() => !sr.IsResourceEnabled(ChantSpeechResource.CSRDictationVocab, nVocab)));
        }

        [Fact]
        public void Job08_MenuByVoice()
        {
            MenuItem open = new MenuItem("Open");
            MenuItem recent = new MenuItem("Recent", new MenuItem[] { new MenuItem("One") });
            MenuItem file = new MenuItem("File", new MenuItem[] { open, recent });
            int nOpen = 0, nFile = 0;
            open.Click += delegate { nOpen++; };
            file.Click += delegate { nFile++; };
            m_Form.Menu = new MainMenu(new MenuItem[] { file });
            NChantSR sr = new NChantSR(m_Form);
            // The menu resource uses function 0. Hearing the text of one of File's items, "open",
            // raises that item's Click.
            sr.EnableResource(ChantSpeechResource.CSRMenu, sr.DefineResource(ChantSpeechResource.CSRMenu, "file menu", 0, file, m_Form, 0, 0));
            Hear(sr, "open");
            Assert.True(Pump(() => nOpen == 1));
            // Hearing "recent", an item that has its own submenu, must bring File's Click count to
            // 1.
            Hear(sr, "recent");
            Assert.True(Pump(() => nFile == 1));
        }

        [Fact]
        public void Job09_WindowByVoice()
        {
            MenuItem file = new MenuItem("File", new MenuItem[] { new MenuItem("Open") });
            int nFile = 0;
            file.Click += delegate { nFile++; };
            m_Form.Menu = new MainMenu(new MenuItem[] { file });
            Panel panel = Add(new Panel(), "");
            CheckBox bold = new CheckBox();
            bold.Text = "Bold";
            panel.Controls.Add(bold);
            NChantSR sr = new NChantSR(m_Form);
            // A window resource with no control and no function covers the whole form, reaching
            // both a CheckBox nested in a panel and the main menu.
            int nWindow = sr.DefineResource(ChantSpeechResource.CSRWindow, "main", 0, null, m_Form, 0, 0);
            sr.EnableResource(ChantSpeechResource.CSRWindow, nWindow);
            // No command was defined by hand, yet enabling the window is enough for command ID 1
            // to report enabled.
            Assert.True(sr.IsResourceEnabled(ChantSpeechResource.CSRCommand, 1));
            Hear(sr, "bold");
            // "bold" checks the CheckBox inside the panel, so controls nested in containers are
            // reached.
            Assert.True(Pump(() => bold.Checked));
            Hear(sr, "file");
            Assert.True(Pump(() => nFile == 1));
        }

        [Fact]
        public void Job10_EngineVocabulary()
        {
            NChantSR sr = new NChantSR(m_Form);
            string sHeard = null;
            // The handler receives the phrase as it was added, "red", rather than as heard, "RED",
            // together with the vocabulary's ID.
            sr.ClientCommandTableEvent += delegate(string sCommand, int nVocabID) { sHeard = sCommand + "/" + nVocabID; return true; };
            int nVocab = sr.DefineResource(ChantSpeechResource.CSRCommandVocab, "colours");
            sr.AddResource(ChantSpeechResource.CSRVocabPhrase, nVocab, "red");
            sr.EnableResource(ChantSpeechResource.CSRCommandVocab, nVocab);
            Assert.True(sr.IsResourceEnabled(ChantSpeechResource.CSRCommandVocab, nVocab));
            Hear(sr, "RED");
            Assert.True(Pump(() => sHeard == "red/" + nVocab));
            string sFile = Path.GetTempFileName();
            sr.ExportResource(ChantSpeechResource.CSRCommandVocab, sFile, "colours", "", 0);
            // Exporting and then importing under the name "copy" makes a second vocabulary whose
            // ID is one past nVocab and which holds the one phrase.
            sr.ImportResource(ChantSpeechResource.CSRCommandVocab, sFile, "copy");
            // RetainResource on a live vocabulary gives back its own ID.
            Assert.Equal(nVocab, sr.RetainResource(ChantSpeechResource.CSRCommandVocab, nVocab));
            Assert.Equal(1, sr.GetResourceCount(ChantSpeechResource.CSRCommandVocab, nVocab + 1, 0));
            // Invoking a vocabulary is only logged, with its resource type and ID.
            sr.InvokeResource(ChantSpeechResource.CSRCommandVocab, nVocab);
            Assert.Contains("InvokeResource(CSRCommandVocab, " + nVocab + ")", Output);
        }

        [Fact]
        public void Job11_GrammarElements()
        {
            NChantSR sr = new NChantSR(m_Form);
            NChantGrammarElement grammar = sr.CreateGrammarElement(ChantGrammarElement.CGESAPIGrammarElement, "");
            NChantGrammarElement rule = sr.CreateGrammarElement(ChantGrammarElement.CGESAPIRuleElement, "");
            NChantGrammarElement second = sr.CreateGrammarElement(ChantGrammarElement.CGESAPIPhraseElement, "close door");
            rule.SetAttribute("NAME", "doors");
            grammar.AddChild(rule);
            rule.AddChild(second);
            // InsertBefore places "open door" ahead of "close door". The saved XML keeps that
            // order under GRAMMAR and the RULE named by SetAttribute.
            rule.InsertBefore(sr.CreateGrammarElement(ChantGrammarElement.CGESAPIPhraseElement, "open door"), second);
            Assert.Equal("doors", rule.GetAttribute("NAME"));
            string sFile = Path.GetTempFileName();
            grammar.Save(sFile);
            Assert.Matches("<GRAMMAR>\\s*<RULE NAME=\"doors\">\\s*<PHRASE>open door</PHRASE>\\s*<PHRASE>close door</PHRASE>", File.ReadAllText(sFile));
        }

        [Fact]
        public void Job12_RecogniseFromFileWithResult()
        {
            NChantSR sr = new NChantSR(m_Form);
            string sResult = Path.GetTempFileName();
            // Each line of the text file is taken as one heard phrase. With CRRFile the phrases
            // are written to sResult one per line, and the two phrases leave two events.
            sr.StartRecording(TempFile("one\ntwo\n"), sResult, ChantRecordingResult.CRRFile, ChantAudioFormat.CAFDefault, ChantRecordingStyle.CRSSynchronous);
            Assert.Equal(new string[] { "one", "two" }, File.ReadAllLines(sResult));
            Assert.Equal(2, sr.GetResourceCount(ChantSpeechResource.CSREvent, 0, 0));
            // The no-argument StartRecording and the calls after it are only logged. Because the
            // expected Output holds just these five lines, the file recording above logged
            // nothing.
            sr.StartRecording();
            sr.PauseRecording();
            sr.ResumeRecording();
            sr.StopRecording();
            sr.SetMicOn(false);
            Assert.Equal(string.Join(Environment.NewLine, "StartRecording(CROMultiMedia, )", "PauseRecording()", "ResumeRecording()", "StopRecording()", "SetMicOn(False)", ""), Output);
        }

        [Fact]
        public void Job13_RecognitionEvents()
        {
            NChantSR sr = new NChantSR(m_Form);
            HasEventArgs args = null;
            sr.HasEvent += delegate(object source, HasEventArgs e) { args = e; };
            // Only a registered callback raises HasEvent. Its args then carry the two values given
            // to SetCallbackParms.
            sr.RegisterCallback(ChantCallback.CCSRHasPhrase);
            sr.SetCallbackParms("form", 7);
            int nVocab = sr.DefineResource(ChantSpeechResource.CSRDictationVocab, "dictation");
            sr.EnableResource(ChantSpeechResource.CSRDictationVocab, nVocab);
            Hear(sr, "good morning");
            Assert.True(Pump(() => args != null));
            Assert.Equal("form", args.parm1);
            Assert.Equal(7, args.parm2);
            // Events, words and alternates are counted from 1. Event 1 is the phrase just heard,
            // and it names the dictation vocabulary as its resource.
            NChantSREvent chantEvent = sr.GetChantSREvent(1);
            Assert.Equal(ChantCallback.CCSRHasPhrase, chantEvent.ChantCallback);
            Assert.Equal(nVocab, chantEvent.ResourceID);
            Assert.Equal("morning", chantEvent.GetChantWord(2).LexicalText);
            Assert.Equal("good morning", chantEvent.GetChantAlternate(1).Phrase);
            sr.CorrectWords(1, 1, "good evening", 0);
            // After CorrectWords, alternate 1 of chantEvent, fetched before the call, must read
            // "evening" as its second word. So the correction has to reach the event object
            // already handed out.
            Assert.Equal("evening", chantEvent.GetChantAlternate(1).GetChantWord(2).DisplayText);
            sr.PlaybackWords(1);
            Assert.Contains("PlaybackWords(1)", Output);
            NSpeechKitLib.NChantSR engine = new NSpeechKitLib.NChantSR();
            _INChantSREvents_ClientHasEventEventHandler handler = delegate { };
            // The raw engine's ClientHasEvent must accept removing a handler that was never added,
            // and removing one twice, without throwing.
            engine.ClientHasEvent -= handler;
            engine.ClientHasEvent += handler;
            engine.ClientHasEvent -= handler;
            engine.ClientHasEvent -= handler;
        }

        [Fact]
        public void Job14_EnumerateSpeakersAndMore()
        {
            NChantSR sr = new NChantSR(m_Form);
            // The engine's product name is the full type name of the underlying engine class.
            Assert.Equal("NSpeechKitLib.NChantSR", sr.GetChantSREngine(1).EngineProductName);
            int nSpeaker = sr.DefineResource(ChantSpeechResource.CSRSpeaker, "alice");
            // Enrollments and template fields are added to the resource whose ID DefineResource
            // returned, and they are read back by 1-based index.
            sr.AddResource(ChantSpeechResource.CSRSpeakerEnrollment, nSpeaker, "morning");
            NChantSpeaker speaker = sr.GetChantSpeaker(nSpeaker);
            Assert.Equal("alice", speaker.Speaker);
            Assert.Equal(1, speaker.GetResourceCount(ChantSpeechResource.CSRSpeakerEnrollment));
            Assert.Equal("morning", speaker.GetChantSpeakerEnrollment(1).EnrollID);
            int nTemplate = sr.DefineResource(ChantSpeechResource.CSRDictationTemplate, "letter");
            sr.AddResource(ChantSpeechResource.CSRDictationTemplateField, nTemplate, "name");
            Assert.Equal("letter", sr.GetChantDictationTemplate(nTemplate).Name);
            Assert.Equal("name", sr.GetChantDictationTemplate(nTemplate).GetChantDictationTemplateField(1).Prompt);
            Assert.Equal("law", sr.GetChantDomain(sr.DefineResource(ChantSpeechResource.CSRDomain, "law")).Domain);
            // The one domain defined gives a domain count of 1.
            Assert.Equal(1, sr.GetResourceCount(ChantSpeechResource.CSRDomain, 0, 0));
        }

        [Fact]
        public void Job15_PropertiesAndCapabilities()
        {
            NChantSR sr = new NChantSR(m_Form);
            sr.SetNumberProperty(ChantNumberProperty.CNPVolume, 80);
            Assert.Equal(80, sr.GetNumberProperty(ChantNumberProperty.CNPVolume));
            // String property 1 has no named constant here; it round-trips the value it was given.
            sr.SetStringProperty((ChantStringProperty)1, "en");
            Assert.Equal("en", sr.GetStringProperty((ChantStringProperty)1));
            // IsSupported answers true for the has-command callback and the right-click function,
            // and false for dialog 0.
            Assert.True(sr.IsSupported(ChantEnumeration.CENChantCallback, (int)ChantCallback.CCSRHasCommand));
            Assert.False(sr.IsSupported(ChantEnumeration.CENChantDialog, 0));
            Assert.True(sr.IsSupported(ChantEnumeration.CENChantResourceFunction, (int)ChantResourceFunction.CRFMouseRightClick));
            Assert.Contains("l", sr.GeneratePhonemes("hello", 0, 0));
            // GetChantSR exposes the underlying engine object rather than the wrapper.
            Assert.IsType<NSpeechKitLib.NChantSR>(sr.GetChantSR());
        }

        [Fact]
        public void Job16_DialogsAndTelephony()
        {
            NChantSR sr = new NChantSR(m_Form);
            // ShowDialog given only the dialog logs a default 0 and two empty fields. The
            // telephony calls and PostMessage log their handles as plain numbers.
            sr.ShowDialog(ChantDialog.CDAbout);
            sr.AnswerCall(new IntPtr(5));
            sr.DisconnectCall(new IntPtr(5));
            sr.PostMessage(new IntPtr(9), 16, 1, 2);
            Assert.Equal(string.Join(Environment.NewLine, "ShowDialog(CDAbout, 0, , )", "AnswerCall(5)", "DisconnectCall(5)", "PostMessage(9, 16, 1, 2)", ""), Output);
        }

        [Fact]
        public void Job17_SynthesiserStartAndStop()
        {
            NChantTTS tts = new NChantTTS(m_Form);
            Assert.Equal(1, tts.GetResourceCount(ChantSpeechResource.CSREngine, 0));
            tts.Dispose();
            // After Dispose, StopPlayback fails quietly and leaves the same code the recogniser
            // leaves in Job01.
            tts.StopPlayback();
            Assert.Equal(0x80004002u, tts.GetLastError());
        }

        [Fact]
        public void Job18_SpeakToWaveFile()
        {
            NChantTTS tts = new NChantTTS(m_Form);
            string sWave = Path.GetTempFileName();
            // With CPRFile the speech goes to sWave. More than 1000 bytes and the RIFF tag that
            // opens a WAV file show that real audio was written.
            tts.StartPlayback("Hello there", ChantPlaybackObject.CPOText, sWave, ChantPlaybackResult.CPRFile, ChantAudioFormat.CAFDefault, ChantPlaybackStyle.CPSSynchronous);
            byte[] abWave = File.ReadAllBytes(sWave);
            Assert.True(abWave.Length > 1000);
            Assert.Equal("RIFF", Encoding.ASCII.GetString(abWave, 0, 4));
            tts.PausePlayback();
            tts.ResumePlayback();
            tts.SetMuteOn(true);
            // Speaking to a file logs nothing; only the pause, resume and mute calls appear.
            Assert.Equal(string.Join(Environment.NewLine, "PausePlayback()", "ResumePlayback()", "SetMuteOn(True)", ""), Output);
        }

        [Fact]
        public void Job19_SynthesisEvents()
        {
            NChantTTS tts = new NChantTTS(m_Form);
            int nEvents = 0;
            tts.HasEvent += delegate { nEvents++; };
            // Only word-position events are registered. Of the four events "speak two" makes
            // (started, two words, done), HasEvent fires for the two word events.
            tts.RegisterCallback(ChantCallback.CCTTSWordPosition);
            string sWave = Path.GetTempFileName();
            tts.StartPlayback("speak two", ChantPlaybackObject.CPOText, sWave, ChantPlaybackResult.CPRFileNew, ChantAudioFormat.CAFDefault, ChantPlaybackStyle.CPSSynchronous);
            Assert.True(Pump(() => nEvents == 2));
            // Event 3 is the second word: "two" starts at index 6 of "speak two", since "speak "
            // is six characters, and it is 3 long. Event 4, done, carries the wave file's path.
            NChantTTSEvent word = tts.GetChantTTSEvent(3);
            Assert.Equal(ChantCallback.CCTTSWordPosition, word.ChantCallback);
            Assert.Equal(6, word.Position);
            Assert.Equal(3, word.Length);
            Assert.Equal(sWave, tts.GetChantTTSEvent(4).File);
            NSpeechKitLib.NChantTTS engine = new NSpeechKitLib.NChantTTS();
            _INChantTTSEvents_ClientHasEventEventHandler handler = delegate { };
            engine.ClientHasEvent -= handler;
            engine.ClientHasEvent += handler;
            engine.ClientHasEvent -= handler;
        }

        [Fact]
        public void Job20_SynthesiserEnginePropertiesAndResources()
        {
            NChantTTS tts = new NChantTTS(m_Form);
            Assert.Equal("NSpeechKitLib.NChantTTS", tts.GetChantTTSEngine(1).Engine);
            tts.SetNumberProperty(ChantNumberProperty.CNPSpeed, 3);
            Assert.Equal(3, tts.GetNumberProperty(ChantNumberProperty.CNPSpeed));
            Assert.True(tts.IsSupported(ChantEnumeration.CENChantPlaybackResult, (int)ChantPlaybackResult.CPRTextXML));
            // The synthesiser keeps resources the same way the recogniser does: define gives an ID
            // that can then be enabled and queried.
            int nLexicon = tts.DefineResource(ChantSpeechResource.CSRUserLexicon, "words", 0, null, null, 0, 0);
            tts.EnableResource(ChantSpeechResource.CSRUserLexicon, nLexicon);
            Assert.True(tts.IsResourceEnabled(ChantSpeechResource.CSRUserLexicon, nLexicon));
            tts.RemoveResource(ChantSpeechResource.CSRUserLexicon, nLexicon);
            // Once an ID has been removed, RetainResource gives 0 for it.
            Assert.Equal(0, tts.RetainResource(ChantSpeechResource.CSRUserLexicon, nLexicon));
            tts.ShowDialog(ChantDialog.CDEngineProperties);
            // The synthesiser's ShowDialog logs three fields, one fewer than the recogniser's in
            // Job16.
            Assert.Equal("ShowDialog(CDEngineProperties, 0, )" + Environment.NewLine, Output);
        }

        [Fact]
        public void Job21_SynthesiserCommands()
        {
            NChantTTS tts = new NChantTTS(m_Form);
            // The synthesiser holds commands too. Key 86 with Ctrl is logged with 17, as in Job03.
            int nPaste = tts.DefineResource(ChantSpeechResource.CSRCommand, "paste", ChantResourceFunction.CRFKeyInputCtrl, null, null, 86, 0);
            tts.EnableResource(ChantSpeechResource.CSRCommand, nPaste);
            Assert.True(tts.IsResourceEnabled(ChantSpeechResource.CSRCommand, nPaste));
            tts.InvokeResource(ChantSpeechResource.CSRCommand, nPaste);
            tts.DisableResource(ChantSpeechResource.CSRCommand, nPaste);
            // Invoking a disabled command does nothing, so Output holds only the first
            // invocation's line.
            tts.InvokeResource(ChantSpeechResource.CSRCommand, nPaste);
            Assert.Equal("PostVirtualKeyEvent(86, 17)" + Environment.NewLine, Output);
        }
    }
}
