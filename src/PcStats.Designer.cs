using JDragControl;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace BriraLia.Forms
{
    public class PcStats : Form
    {
        private struct RGBCOLORS
        {
            public static Color Blue = Color.FromArgb(48, 191, 227);
            public static Color Orange = Color.FromArgb(247, 154, 54);
            public static Color Dark = Color.FromArgb(31, 31, 31);
            public static Color Transparent = Color.FromArgb(255, 255, 255);
        }

        private IContainer components;
        private Timer Timer;
        private Timer Network;
        private Label MemText;
        private Panel TopBar;
        private Label CPUText;

        PerformanceCounter perfCpuCounter = new PerformanceCounter("Processor Information", "% Processor Time", "_Total");
        PerformanceCounter MemCounter = new PerformanceCounter("Memory", "% Committed Bytes In Use");
        
        public PcStats()
        {
            InitializeComponent();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            this.CPUText.Text = "Cpu: " + ((int)this.perfCpuCounter.NextValue()).ToString() + "%";
            this.MemText.Text = "Mem: " + ((int)this.MemCounter.NextValue()).ToString() + "%";
        }

        private void PcStats_Load(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.PcStatsStyle == "Blue")
            {
                this.TopBar.BackColor = RGBCOLORS.Blue;
                this.TransparencyKey = RGBCOLORS.Transparent;
            }
            if (Properties.Settings.Default.PcStatsStyle == "Orange")
            {
                this.TopBar.BackColor = RGBCOLORS.Orange;
                this.TransparencyKey = RGBCOLORS.Transparent;
            }
            if (Properties.Settings.Default.PcStatsStyle == "Dark")
            {
                this.TopBar.BackColor = RGBCOLORS.Dark;
                this.TransparencyKey = RGBCOLORS.Transparent;
            }
            if (Properties.Settings.Default.PcStatsStyle == "Transparent")
            {
                this.TopBar.BackColor = Color.FromArgb(10, 255, 255, 255);
                this.TransparencyKey = Color.FromArgb(61, 61, 61);
            }
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
                perfCpuCounter.Dispose();
                MemCounter.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.Timer = new Timer(this.components);
            Network = new Timer(this.components);
            MemText = new Label();
            TopBar = new Panel();
            CPUText = new Label();
            JDragControl.JDragControl jdragcontrol = new JDragControl.JDragControl(this.components);
            SuspendLayout();
            jdragcontrol.GetForm = this;
            jdragcontrol.TargetControl = TopBar;
            Timer.Enabled = true;
            Timer.Interval = 1000;
            Timer.Tick += new EventHandler(Timer_Tick);
            Network.Enabled = true;
            Network.Interval = 1000;
            MemText.AutoSize = true;
            MemText.Font = new Font("Consolas", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            MemText.ForeColor = Color.Gainsboro;
            MemText.Location = new Point(62, 21);
            MemText.Name = "MemText";
            MemText.Size = new Size(56, 14);
            MemText.TabIndex = 5;
            MemText.Text = "Mem: 0%";
            TopBar.BackColor = Color.FromArgb(48, 191, 227);
            TopBar.Dock = DockStyle.Top;
            TopBar.Location = new Point(0, 0);
            TopBar.Name = "TopBar";
            TopBar.Size = new Size(125, 16);
            TopBar.TabIndex = 3;
            CPUText.AutoSize = true;
            CPUText.Font = new Font("Consolas", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            CPUText.ForeColor = Color.Gainsboro;
            CPUText.Location = new Point(0, 21);
            CPUText.Name = "CPUText";
            CPUText.Size = new Size(56, 14);
            CPUText.TabIndex = 4;
            CPUText.Text = "CPU: 0%";
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(61, 61, 61);
            ClientSize = new Size(125, 44);
            Controls.Add(MemText);
            Controls.Add(TopBar);
            Controls.Add(CPUText);
            FormBorderStyle = FormBorderStyle.None;
            Name = "PcStats";
            StartPosition = FormStartPosition.Manual;
            Text = "PcStats";
            TopMost = true;
            Load += new EventHandler(PcStats_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
