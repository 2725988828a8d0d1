// Stand-in for CoolSoft.UI (CoolSoft's NumericUpDownEx control), which no package registry serves:
// only the members the project uses. The original looks for .NET's internal
// UpDownEdit child, which Mono does not have, so the edit box is found as a TextBox here.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace CoolSoft.UI
{
    public class NumericUpDownEx : NumericUpDown
    {
        public enum InterceptMouseWheelMode
        {
            Always,
            Never
        }

        // Raised before a step up/down: handlers may change Increment/DecimalPlaces for this step, or Cancel it.
        public event CancelEventHandler BeforeValueIncrement;
        public event CancelEventHandler BeforeValueDecrement;

        private InterceptMouseWheelMode _interceptMouseWheel = InterceptMouseWheelMode.Always;

        [DefaultValue(InterceptMouseWheelMode.Always)]
        public InterceptMouseWheelMode InterceptMouseWheel
        {
            get { return _interceptMouseWheel; }
            set { _interceptMouseWheel = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectionLength
        {
            get { return EditBox.SelectionLength; }
            set { EditBox.SelectionLength = value; }
        }

        private TextBox EditBox
        {
            get { return Controls.OfType<TextBox>().First(); }
        }

        public override void UpButton()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (BeforeValueIncrement != null)
                BeforeValueIncrement(this, e);
            if (!e.Cancel)
                base.UpButton();
        }

        public override void DownButton()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (BeforeValueDecrement != null)
                BeforeValueDecrement(this, e);
            if (!e.Cancel)
                base.DownButton();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (_interceptMouseWheel != InterceptMouseWheelMode.Never)
                base.OnMouseWheel(e);
        }
    }
}
