using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using NSpeechKitLib;

namespace SpeechKit {
    public partial class NCommandTable {
        /// <summary>
        /// Walks the form's controls, into their containers, and binds a click command to each
        /// button, check box and radio button with text, the types doClick clicks. As ParseMenuBar
        /// does for menu items, each text goes into the vocabulary nVocabID.
        /// </summary>
        private void GetChildControls(Component aForm, int nVocabID, ArrayList alChildren) {
            ArrayList alControls = new ArrayList(((Control)aForm).Controls);
            for (int i = 0; i < alControls.Count; i++) {
                Control control = (Control)alControls[i];
                alControls.AddRange(control.Controls);
                Type cType = control.GetType();
                if ((cType == typeof(Button) || cType == typeof(CheckBox) || cType == typeof(RadioButton)) && control.Text.Length > 0) {
                    NCTArg cItem = AddCommand(ChantSpeechResource.CSRCommand, control.Text, ChantResourceFunction.CRFClickButton, 0);
                    if (cItem != null) {
                        cItem.ChantControl = new NChantControl(control, aForm);
                        alChildren.Add(cItem.ResourceID);
                        if (m_nChantSR != null) {
                            m_nChantSR.AddResource(ChantSpeechResource.CSRVocabPhrase, nVocabID, control.Text);
                        }
                    }
                }
            }
        }
    }
}
