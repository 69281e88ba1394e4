using System.Drawing;
using System.Windows.Forms;

namespace protector2
{
    /// <summary>
    /// The break screen: a borderless, top-most window over the whole screen with the time left.
    /// Cancel is there only when cancelling is allowed, and Postpone only while postpones are left.
    /// </summary>
    class ScreenSaver2 : Form
    {
        private readonly Label timeLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(FontFamily.GenericSansSerif, 48) };
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 60, FlowDirection = FlowDirection.RightToLeft };
        public event evento cancelar;
        public event evento aplazar;

        public ScreenSaver2(BreakScheduling.BreakPeriod breakPeriod, BreakScheduling.ScreenSaverConfig config)
        {
            BackColor = Color.Black;
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Bounds = Screen.PrimaryScreen.Bounds;
            TopMost = true;
            Controls.Add(timeLabel);
            Controls.Add(new Label { Text = breakPeriod.IsLong ? Resources.Texts.LongBreakTitle : Resources.Texts.BreakTitle, Dock = DockStyle.Top, Height = 120, TextAlign = ContentAlignment.BottomCenter, Font = new Font(FontFamily.GenericSansSerif, 24) });
            Controls.Add(buttons);
            if (config.CanCancel)
            {
                AddButton("cancelButton", Resources.Texts.Cancel).Click += (s, e) => cancelar();
            }
            if (config.CanPostpone)
            {
                AddButton("postponeButton", Resources.Texts.Postpone).Click += (s, e) => aplazar();
            }
        }

        public void mostrar_tiempo(string tiempo)
        {
            timeLabel.Text = tiempo;
        }

        private Button AddButton(string name, string text)
        {
            Button button = new Button { Name = name, Text = text, AutoSize = true, BackColor = SystemColors.Control, ForeColor = SystemColors.ControlText };
            buttons.Controls.Add(button);
            return button;
        }
    }
}
