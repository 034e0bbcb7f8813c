using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NSpeechKitLib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SpeechKit.Tests
{
    /// <summary>
    /// Each test gets a shown form and the lines the engine stand-ins print. Events reach the
    /// form's thread through Invoke, so the test pumps its messages while it waits.
    /// </summary>
    public abstract class SpeechTest : IDisposable
    {
        protected Form m_Form = new Form();
        protected StringWriter m_Output = new StringWriter();
        private TextWriter m_OldOut = Console.Out;

        protected SpeechTest()
        {
            Console.SetOut(TextWriter.Synchronized(m_Output));
            m_Form.Show();
        }

        public void Dispose()
        {
            Pump(() => false, 200);
            Console.SetOut(m_OldOut);
            m_Form.Dispose();
        }

        protected T Add<T>(T control, string sText) where T : Control
        {
            control.Text = sText;
            m_Form.Controls.Add(control);
            return control;
        }

        protected string Output
        {
            get { return m_Output.ToString(); }
        }

        /// <summary>
        /// Feeds the utterances, one a line, through the recogniser's buffer overload.
        /// </summary>
        protected static void Hear(NChantSR sr, params string[] asUtterances)
        {
            byte[] b = Encoding.UTF8.GetBytes(string.Join("\n", asUtterances));
            sr.StartRecording(b, b.Length, ChantAudioFormat.CAFText);
        }

        protected static bool Pump(Func<bool> until, int nMilliseconds = 3000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(nMilliseconds);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return until();
        }

        protected static string TempFile(string sText)
        {
            string sFile = Path.GetTempFileName();
            File.WriteAllText(sFile, sText);
            return sFile;
        }
    }
}
