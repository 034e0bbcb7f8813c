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
            // A component that is not a Control, such as a menu, has no handle. Reading Handle
            // forces the window handle to be created.
            m_hWnd = m_component is Control ? ((Control)m_component).Handle : IntPtr.Zero;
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
