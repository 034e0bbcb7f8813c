/*
 * Pins down the rules the jobs rest on. These cover how resource IDs are handed out, how each
 * CRFAppendText option treats existing text, and what an unmatched phrase leaves behind. They also
 * cover how chains, menus, list and combo boxes and grammar rules act when enabled, disabled,
 * removed or deactivated, and how HasEvent and IsSupported behave without a form or with an
 * unsupported function. Most facts drive a recogniser over m_Form through Hear or StartRecording,
 * then check controls, the event list, Output or GetLastError. Events pile up in order across
 * every phrase and recording of one recogniser, so facts read them by running count and index.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NSpeechKitLib;
using Xunit;

namespace SpeechKit.Tests
{
    /// <summary>
    /// The rules and branches the jobs rest on.
    /// </summary>
    public class RuleTests : SpeechTest
    {
        /// <summary>
        /// Commands and edit boxes take their IDs from one sequence starting at 1: the command gets
        /// 1 and the edit box gets 2.
        /// </summary>
        [Fact]
        public void CommandTableKeepsItsOwnOneBasedIDs()
        {
            TextBox notes = Add(new TextBox(), "");
            NChantSR sr = new NChantSR(m_Form);
            int nOne = sr.DefineResource(ChantSpeechResource.CSRCommand, "one", ChantResourceFunction.CRFKeyInput, null, null, 49, 0);
            Assert.Equal(1, nOne);
            Assert.Equal(2, sr.DefineResource(ChantSpeechResource.CSREdit, "notes", ChantResourceFunction.CRFAppendText, notes, m_Form, 0, 0));
            // Although an edit box was defined, counting CSREdit gives 0, while one dictation
            // vocabulary counts 1.
            Assert.Equal(0, sr.GetResourceCount(ChantSpeechResource.CSREdit, 0, 0));
            sr.DefineResource(ChantSpeechResource.CSRDictationVocab, "dictation");
            Assert.Equal(1, sr.GetResourceCount(ChantSpeechResource.CSRDictationVocab, 0, 0));
            sr.RemoveResource(ChantSpeechResource.CSRCommand, nOne, "");
            // IDs are not reused: after command 1 is removed, the next definition gets 3.
            Assert.Equal(3, sr.DefineResource(ChantSpeechResource.CSRCommand, "three", ChantResourceFunction.CRFKeyInput, null, null, 51, 0));
            // Enabling a removed ID records an error code and leaves the ID reporting disabled.
            sr.EnableResource(ChantSpeechResource.CSRCommand, nOne);
            Assert.Equal(0x80070057u, sr.GetLastError());
            Assert.False(sr.IsResourceEnabled(ChantSpeechResource.CSRCommand, nOne));
        }

        [Fact]
        public void AppendTextOptionsSpaceDirectAndReplace()
        {
            NChantSR sr = new NChantSR(m_Form);
            sr.EnableResource(ChantSpeechResource.CSRDictationVocab, sr.DefineResource(ChantSpeechResource.CSRDictationVocab, "dictation"));
            // Option 0 joins with a space, option 1 appends directly and option 2 replaces, so
            // "ab" plus "cd" gives "ab cd", "abcd" and "cd".
            string[] asExpected = { "ab cd", "abcd", "cd" };
            for (int nOption = 0; nOption < 3; nOption++)
            {
                TextBox box = Add(new TextBox(), "ab");
                box.Top = 30 * nOption;
                sr.EnableResource(ChantSpeechResource.CSREdit, sr.DefineResource(ChantSpeechResource.CSREdit, "box " + nOption, ChantResourceFunction.CRFAppendText, box, m_Form, nOption, 0));
                // Earlier boxes stay defined. Hearing "box n" moves the focus to the new box, so
                // "cd" goes only there.
                Hear(sr, "box " + nOption);
                Assert.True(Pump(() => box.Focused));
                Hear(sr, "cd");
                Assert.True(Pump(() => box.Text == asExpected[nOption]));
            }
        }

        [Fact]
        public void PhraseNothingHoldsDoesNothing()
        {
            Button button = Add(new Button(), "OK");
            int nClicks = 0;
            button.Click += delegate { nClicks++; };
            NChantSR sr = new NChantSR(m_Form);
            sr.EnableResource(ChantSpeechResource.CSRCommand, sr.DefineResource(ChantSpeechResource.CSRCommand, "ok", ChantResourceFunction.CRFClickButton, button, m_Form, 0, 0));
            // "cancel" matches no enabled phrase: it leaves exactly one event, a false
            // recognition, and no click.
            Hear(sr, "cancel");
            Assert.True(Pump(() => sr.GetResourceCount(ChantSpeechResource.CSREvent, 0, 0) == 1));
            Assert.Equal(ChantCallback.CCSRFalseRecognition, sr.GetChantSREvent(1).ChantCallback);
            Pump(() => false, 300);
            Assert.Equal(0, nClicks);
        }

        [Fact]
        public void ClickButtonTogglesCheckBoxesAndChecksRadioButtons()
        {
            CheckBox bold = Add(new CheckBox(), "Bold");
            RadioButton large = Add(new RadioButton(), "Large");
            large.Top = 30;
            NChantSR sr = new NChantSR(m_Form);
            sr.EnableResource(ChantSpeechResource.CSRCommand, sr.DefineResource(ChantSpeechResource.CSRCommand, "bold", ChantResourceFunction.CRFClickButton, bold, m_Form, 0, 0));
            sr.EnableResource(ChantSpeechResource.CSRCommand, sr.DefineResource(ChantSpeechResource.CSRCommand, "large", ChantResourceFunction.CRFClickButton, large, m_Form, 0, 0));
            // The first "bold" checks the CheckBox and "large" checks the RadioButton; a second
            // "bold" clears the CheckBox again.
            Hear(sr, "bold", "large");
            Assert.True(Pump(() => bold.Checked && large.Checked));
            Hear(sr, "bold");
            Assert.True(Pump(() => !bold.Checked));
        }

        [Fact]
        public void HeardChainRunsEachCommandOnce()
        {
            NChantSR sr = new NChantSR(m_Form);
            // c is defined first so that b can name it as its chain, and b likewise before a.
            int nC = sr.DefineResource(ChantSpeechResource.CSRCommand, "c", ChantResourceFunction.CRFKeyInput, null, null, 67, 0);
            int nB = sr.DefineResource(ChantSpeechResource.CSRCommand, "b", ChantResourceFunction.CRFKeyInput, null, null, 66, nC);
            int nA = sr.DefineResource(ChantSpeechResource.CSRCommand, "a", ChantResourceFunction.CRFKeyInput, null, null, 65, nB);
            foreach (int nID in new int[] { nA, nB, nC })
            {
                sr.EnableResource(ChantSpeechResource.CSRCommand, nID);
            }
            Hear(sr, "a");
            // The test waits for the last key and then gives the extra 300 for any repeat to show.
            // The exact Output proves a, b and c each ran once, in chain order, although b and c
            // are also enabled on their own.
            Assert.True(Pump(() => Output.Contains("PostVirtualKeyEvent(67, 0)")));
            Pump(() => false, 300);
            Assert.Equal(string.Join(Environment.NewLine, "PostVirtualKeyEvent(65, 0)", "PostVirtualKeyEvent(66, 0)", "PostVirtualKeyEvent(67, 0)", ""), Output);
        }

        [Fact]
        public void MenuEnablesAndDisablesItsItemsAndVocabulary()
        {
            MenuItem open = new MenuItem("Open");
            int nOpen = 0;
            open.Click += delegate { nOpen++; };
            MenuItem file = new MenuItem("File", new MenuItem[] { open });
            m_Form.Menu = new MainMenu(new MenuItem[] { file });
            NChantSR sr = new NChantSR(m_Form);
            // The menu resource has an empty name; the phrases come from its items.
            int nMenu = sr.DefineResource(ChantSpeechResource.CSRMenu, "", 0, file, m_Form, 0, 0);
            sr.EnableResource(ChantSpeechResource.CSRMenu, nMenu);
            // Disabled right after being enabled, the menu's items are not heard, so "open" gives
            // a false recognition.
            sr.DisableResource(ChantSpeechResource.CSRMenu, nMenu);
            Hear(sr, "open");
            Assert.True(Pump(() => sr.GetResourceCount(ChantSpeechResource.CSREvent, 0, 0) == 1));
            Assert.Equal(ChantCallback.CCSRFalseRecognition, sr.GetChantSREvent(1).ChantCallback);
            sr.EnableResource(ChantSpeechResource.CSRMenu, nMenu);
            Hear(sr, "open");
            Assert.True(Pump(() => nOpen == 1));
            sr.RemoveResource(ChantSpeechResource.CSRMenu, nMenu, "");
            // Once the menu is removed, ID 1 no longer reports enabled.
            Assert.False(sr.IsResourceEnabled(ChantSpeechResource.CSRCommand, 1));
        }

        [Fact]
        public void DeactivatedWindowForgetsOpenDropdown()
        {
            // The base form is swapped for one whose deactivation the test can trigger by hand.
            m_Form.Dispose();
            m_Form = new DeactivatingForm();
            m_Form.Show();
            MenuItem file = new MenuItem("File", new MenuItem[] { new MenuItem("Open") });
            int nFile = 0;
            file.Click += delegate { nFile++; };
            m_Form.Menu = new MainMenu(new MenuItem[] { file });
            NChantSR sr = new NChantSR(m_Form);
            sr.EnableResource(ChantSpeechResource.CSRWindow, sr.DefineResource(ChantSpeechResource.CSRWindow, "main", 0, null, m_Form, 0, 0));
            // By these counts, "file" and then "open" each raise File's Click, bringing it to 2,
            // and the next "file" brings it to 3.
            Hear(sr, "file", "open");
            Assert.True(Pump(() => nFile == 2));
            Hear(sr, "file");
            Assert.True(Pump(() => nFile == 3));
            ((DeactivatingForm)m_Form).Deactivated();
            // After deactivation, "open" still leaves an event (the fourth) but must not reach the
            // menu, so File's count stays at 3.
            Hear(sr, "open");
            Assert.True(Pump(() => sr.GetResourceCount(ChantSpeechResource.CSREvent, 0, 0) == 4));
            Pump(() => false, 300);
            Assert.Equal(3, nFile);
        }

        /// <summary>
        /// Xvfb has no window manager to deactivate a form, so the test does what it would.
        /// </summary>
        private class DeactivatingForm : Form
        {
            public void Deactivated()
            {
                // OnDeactivate raises the form's Deactivate event just as a real deactivation
                // would.
                OnDeactivate(EventArgs.Empty);
            }
        }

        [Fact]
        public void ListAndComboBoxVocabularies()
        {
            ComboBox fruit = Add(new ComboBox(), "");
            fruit.Items.AddRange(new object[] { "apple", "pear" });
            ListBox colours = Add(new ListBox(), "");
            colours.Top = 30;
            colours.Items.AddRange(new object[] { "red", "green" });
            NChantSR sr = new NChantSR(m_Form);
            // With option 1, hearing the combo's name drops its list down, and hearing an item's
            // text selects it and closes the list.
            sr.EnableResource(ChantSpeechResource.CSRComboBox, sr.DefineResource(ChantSpeechResource.CSRComboBox, "fruit", ChantResourceFunction.CRFSelectComboBoxItem, fruit, m_Form, 1, 0));
            int nList = sr.DefineResource(ChantSpeechResource.CSRListBox, "colours", ChantResourceFunction.CRFSelectListBoxItem, colours, m_Form, 1, 0);
            sr.EnableResource(ChantSpeechResource.CSRListBox, nList);
            Hear(sr, "fruit");
            Assert.True(Pump(() => fruit.DroppedDown));
            Hear(sr, "pear");
            Assert.True(Pump(() => fruit.Text == "pear" && !fruit.DroppedDown));
            // After removal, the list box's name and items are no longer heard. Event 4, for
            // "green", is a false recognition, and nothing is selected.
            sr.RemoveResource(ChantSpeechResource.CSRListBox, nList, "");
            Hear(sr, "colours", "green");
            Assert.True(Pump(() => sr.GetResourceCount(ChantSpeechResource.CSREvent, 0, 0) == 4));
            Assert.Equal(ChantCallback.CCSRFalseRecognition, sr.GetChantSREvent(4).ChantCallback);
            Assert.Equal(-1, colours.SelectedIndex);
        }

        [Fact]
        public void GrammarRulesSwitchTheirPhrases()
        {
            NChantSR sr = new NChantSR(m_Form);
            NChantGrammarElement grammar = sr.CreateGrammarElement(ChantGrammarElement.CGESAPIGrammarElement, "");
            foreach (string sName in new string[] { "doors", "lights" })
            {
                NChantGrammarElement rule = sr.CreateGrammarElement(ChantGrammarElement.CGESAPIRuleElement, "");
                rule.SetAttribute("NAME", sName);
                rule.AddChild(sr.CreateGrammarElement(ChantGrammarElement.CGESAPIPhraseElement, "open " + sName));
                grammar.AddChild(rule);
            }
            string sFile = Path.GetTempFileName();
            grammar.Save(sFile);
            int nGrammar = sr.DefineResource(ChantSpeechResource.CSRGrammarVocab, sFile);
            sr.EnableResource(ChantSpeechResource.CSRGrammarVocab, nGrammar);
            // With rule doors disabled only lights is left: "open doors" gives event 1, a false
            // recognition, and "open lights" gives event 2, a command.
            sr.DisableRule("doors", nGrammar);
            sr.StartRecording(TempFile("open doors\nopen lights"), null, ChantRecordingResult.CRRText, ChantAudioFormat.CAFDefault, ChantRecordingStyle.CRSSynchronous);
            // Once the rule is re-enabled, "open doors" gives event 3, which names the grammar
            // vocabulary. Event numbers carry on across both recordings.
            sr.EnableRule("doors", nGrammar);
            sr.StartRecording(TempFile("open doors"), null, ChantRecordingResult.CRRText, ChantAudioFormat.CAFDefault, ChantRecordingStyle.CRSSynchronous);
            Assert.Equal(ChantCallback.CCSRFalseRecognition, sr.GetChantSREvent(1).ChantCallback);
            Assert.Equal(ChantCallback.CCSRHasCommand, sr.GetChantSREvent(2).ChantCallback);
            Assert.Equal(nGrammar, sr.GetChantSREvent(3).ResourceID);
        }

        [Fact]
        public void HasEventWithoutOwnerRunsOnWorker()
        {
            // With no owner form to hand events to, a registered callback must still reach the
            // HasEvent handler.
            NChantSR sr = new NChantSR(null);
            bool bHeard = false;
            sr.HasEvent += delegate { bHeard = true; };
            sr.RegisterCallback(ChantCallback.CCSRFalseRecognition);
            Hear(sr, "anything");
            Assert.True(Pump(() => bHeard));
        }

        [Fact]
        public void IsSupportedAnswersResourceFunctionsItself()
        {
            NChantSR sr = new NChantSR(m_Form);
            // An unsupported function answers false and records an error. A later supported query
            // resets the error to 0, so GetLastError reflects only the latest call.
            Assert.False(sr.IsSupported(ChantEnumeration.CENChantResourceFunction, (int)ChantResourceFunction.CRFPlayAudioFile));
            Assert.Equal(0x80070057u, sr.GetLastError());
            Assert.True(sr.IsSupported(ChantEnumeration.CENChantResourceFunction, (int)ChantResourceFunction.CRFKeyInput));
            Assert.Equal(0u, sr.GetLastError());
        }
    }
}
