/*
 * Shows a small top-most notice that fades in, stays up, then fades out and closes itself. A 10 ms
 * timer started on Load drives it, and each tick adds m_Delta to Opacity.
 */
using System;
using System.Windows.Forms;

namespace BrimeFen
{
    public partial class Toast : Form
    {
        /// <summary>
        /// Stage 0 fades in, stage 1 holds and stage 2 fades out. m_Counter counts the ticks within
        /// the current stage.
        /// </summary>
        private int m_Stage;
        private int m_Counter;
        private double m_Delta = .02;
        public string m_Text;

        public Toast(string Text)
        {
            InitializeComponent();
            m_Text = Text;
        }

        private void Toast_Load(object sender, EventArgs e)
        {
            c_Label.Text = m_Text;
            Timer T_Timer = new Timer()
            {
                Interval = 10
            };
            T_Timer.Tick += new EventHandler(Timer_Tick);
            T_Timer.Start();
        }

        public void Timer_Tick(object sender, EventArgs eArgs)      // Handles Tick Event 
        {
            // Opacity starts at 0 from the designer. Fifty ticks of +0.02 reach 1.0, 150 ticks
            // with zero delta hold it there, and fifty ticks of -0.02 bring it back before Close.
            Opacity += m_Delta;
            m_Counter++;

            switch(m_Stage)
            {
                case 0:
                    if(m_Counter >= 50)
                    {
                        m_Delta = 0;
                        m_Counter = 0;
                        m_Stage = 1;
                    }
                    break;
                case 1:
                    if(m_Counter == 150)
                    {
                        m_Delta = -.02;
                        m_Counter = 0;
                        m_Stage = 2;
                    }
                    break;
                case 2:
                    if(m_Counter >= 50)
                    {
                        ((Timer)sender).Dispose();
                        this.Close();
                    }
                    break;
            }
        }



    }
}
