using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SpeechKit
{
    /// <summary>
    /// Records a form control and its owner, with the window handle captured once at construction.
    /// </summary>
    public class NChantControl
    {
        // Internal representation of a control we are using
        private Component m_component;
        private Component m_componentOwner;
        private IntPtr m_hWnd;

        /// <summary>
        /// Leaves every field at its default, so Component is null and Handle is IntPtr.Zero.
        /// </summary>
        public NChantControl()
        {
        }

        public NChantControl(Component component, Component componentOwner)
        {
            m_component = component;
            m_componentOwner = componentOwner;
            // The cast throws if a non-null component is not a Control, and reading Handle forces
            // the window handle to be created.
            m_hWnd = m_component == null ? IntPtr.Zero : ((Control)m_component).Handle;
        }

        // Accessors
        public Component Component
        {
            get { return m_component; }
        }

        /// <summary>
        /// Returns the same object as Component.
        /// </summary>
        public Component FocusComponent
        {
            get { return m_component; }
        }

        public Object ComponentOwner
        {
            get { return m_componentOwner; }
        }

        public IntPtr Handle
        {
            get { return m_hWnd; }
        }
    }
}
