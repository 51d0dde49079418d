using FastColoredTextBoxNS;
using FontAwesome.Sharp;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BriraLia.Forms
{
    public class NotePadForm : Form
    {
        private IContainer components;
        private Panel panel1;
        private IconButton NewBtn;
        private IconButton Open;
        private TabControl TabController;
        private IconButton Save;

        public NotePadForm()
        {
            this.InitializeComponent();
        }

        private void NewBtn_Click(object sender, EventArgs e)
        {
            TabPage tabPage = new TabPage("Document " + (this.TabController.TabCount + 1));
            tabPage.Font = new Font("Century Gothic", 10f);

            this.TabController.TabPages.Add(tabPage);
            FastColoredTextBox fastColoredTextBox = new FastColoredTextBox();
            fastColoredTextBox.Parent = tabPage;
            fastColoredTextBox.Name = "Document";
            fastColoredTextBox.Size = tabPage.Size;
            fastColoredTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
            fastColoredTextBox.AutoSize = true;
            fastColoredTextBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fastColoredTextBox.Dock = DockStyle.Fill;

            fastColoredTextBox.BackColor = Color.FromArgb(84, 84, 84);
            fastColoredTextBox.IndentBackColor = Color.FromArgb(61, 61, 61);
            fastColoredTextBox.ForeColor = Color.Gainsboro;

            fastColoredTextBox.Font = new Font("Consolas", 10f);
        }

        private FastColoredTextBox GetScriptBox()
        {
            FastColoredTextBox result = null;

            TabPage selectedTab = this.TabController.SelectedTab;
            if (selectedTab != null)
            {
                result = (selectedTab.Controls[0] as FastColoredTextBox);
            }

            return result;
        }

        private void NotePadForm_Load(object sender, EventArgs e)
        {
            TabPage tabPage = new TabPage("Document " + (this.TabController.TabCount + 1));
            tabPage.Font = new Font("Century Gothic", 10f);

            this.TabController.TabPages.Add(tabPage);
            FastColoredTextBox fastColoredTextBox = new FastColoredTextBox();
            fastColoredTextBox.Parent = tabPage;
            fastColoredTextBox.Name = "Document";
            fastColoredTextBox.Size = tabPage.Size;
            fastColoredTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
            fastColoredTextBox.AutoSize = true;
            fastColoredTextBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fastColoredTextBox.Dock = DockStyle.Fill;

            fastColoredTextBox.BackColor = Color.FromArgb(84, 84, 84);
            fastColoredTextBox.IndentBackColor = Color.FromArgb(61, 61, 61);
            fastColoredTextBox.ForeColor = Color.Gainsboro;

            fastColoredTextBox.Font = new Font("Consolas", 10f);
        }

        private void Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Txt Files (*.txt)|*.txt|Python Files (*.py)|*.py|C# Files (*.cs)|*.cs|C++ Files (*.cpp)|*.cpp|JavaScript Files (*.js)|*.js|Java Files (*.java)|*.java|Lua Files (*.lua)|*.lua|All Files (*.*)|*.*";
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                TabPage tabPage = new TabPage(openFileDialog.SafeFileName);
                tabPage.Font = new Font("Century Gothic", 10f);
                this.TabController.TabPages.Add(tabPage);

                FastColoredTextBox fastColoredTextBox = new FastColoredTextBox();

                fastColoredTextBox.Parent = tabPage;
                fastColoredTextBox.Name = "Document";
                fastColoredTextBox.Size = tabPage.Size;
                fastColoredTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
                fastColoredTextBox.AutoSize = true;
                fastColoredTextBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                fastColoredTextBox.Dock = DockStyle.Fill;
                fastColoredTextBox.Font = new Font("Consolas", 10f);

                fastColoredTextBox.BackColor = Color.FromArgb(84, 84, 84);
                fastColoredTextBox.IndentBackColor = Color.FromArgb(61, 61, 61);
                fastColoredTextBox.ForeColor = Color.Gainsboro;

                fastColoredTextBox.Text = "";
                Stream stream = openFileDialog.OpenFile();
                if (stream == null)
                {
                    return;
                }
                using (stream)
                {
                    fastColoredTextBox.Text = File.ReadAllText(openFileDialog.FileName);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("An unexpected error has occured", "OOF!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void Save_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Txt Files (*.txt)|*.txt|Python Files (*.py)|*.py|C# Files (*.cs)|*.cs|C++ Files (*.cpp)|*.cpp|JavaScript Files (*.js)|*.js|Java Files (*.java)|*.java|Lua Files (*.lua)|*.lua|All Files (*.*)|*.*";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                var fastColoredTextBox = GetScriptBox();
                using (StreamWriter streamWriter = new StreamWriter(saveFileDialog.OpenFile()))
                {
                    streamWriter.Write(fastColoredTextBox.Text);
                    streamWriter.Close();
                }
            }
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.Save = new FontAwesome.Sharp.IconButton();
            this.Open = new FontAwesome.Sharp.IconButton();
            this.NewBtn = new FontAwesome.Sharp.IconButton();
            this.TabController = new TabControl();
            this.panel1.SuspendLayout();
            SuspendLayout();

            this.panel1.BackColor = Color.FromArgb(61, 61, 61);
            this.panel1.Controls.Add(this.Save);
            this.panel1.Controls.Add(this.Open);
            this.panel1.Controls.Add(this.NewBtn);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(745, 40);
            this.panel1.TabIndex = 0;

            this.Save.BackColor = Color.FromArgb(61, 61, 61);
            this.Save.Dock = DockStyle.Left;
            this.Save.FlatAppearance.BorderSize = 0;
            this.Save.FlatStyle = FlatStyle.Flat;
            this.Save.Flip = FontAwesome.Sharp.FlipOrientation.Normal;
            this.Save.Font = new Font("Century Gothic", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Save.ForeColor = Color.Gainsboro;
            this.Save.IconChar = FontAwesome.Sharp.IconChar.Save;
            this.Save.IconColor = Color.Gainsboro;
            this.Save.IconSize = 32;
            this.Save.ImageAlign = ContentAlignment.MiddleLeft;
            this.Save.Location = new Point(224, 0);
            this.Save.Name = "Save";
            this.Save.Rotation = 0.0;
            this.Save.Size = new Size(112, 40);
            this.Save.TabIndex = 4;
            this.Save.Text = "Save";
            this.Save.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.Save.UseVisualStyleBackColor = false;
            this.Save.Click += new EventHandler(this.Save_Click);

            this.Open.BackColor = Color.FromArgb(61, 61, 61);
            this.Open.Dock = DockStyle.Left;
            this.Open.FlatAppearance.BorderSize = 0;
            this.Open.FlatStyle = FlatStyle.Flat;
            this.Open.Flip = FontAwesome.Sharp.FlipOrientation.Normal;
            this.Open.Font = new Font("Century Gothic", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Open.ForeColor = Color.Gainsboro;
            this.Open.IconChar = FontAwesome.Sharp.IconChar.FolderOpen;
            this.Open.IconColor = Color.Gainsboro;
            this.Open.IconSize = 32;
            this.Open.ImageAlign = ContentAlignment.MiddleLeft;
            this.Open.Location = new Point(112, 0);
            this.Open.Name = "Open";
            this.Open.Rotation = 0.0;
            this.Open.Size = new Size(112, 40);
            this.Open.TabIndex = 3;
            this.Open.Text = "Open";
            this.Open.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.Open.UseVisualStyleBackColor = false;
            this.Open.Click += new EventHandler(this.Open_Click);

            this.NewBtn.BackColor = Color.FromArgb(61, 61, 61);
            this.NewBtn.Dock = DockStyle.Left;
            this.NewBtn.FlatAppearance.BorderSize = 0;
            this.NewBtn.FlatStyle = FlatStyle.Flat;
            this.NewBtn.Flip = FontAwesome.Sharp.FlipOrientation.Normal;
            this.NewBtn.Font = new Font("Century Gothic", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.NewBtn.ForeColor = Color.Gainsboro;
            this.NewBtn.IconChar = FontAwesome.Sharp.IconChar.File;
            this.NewBtn.IconColor = Color.Gainsboro;
            this.NewBtn.IconSize = 32;
            this.NewBtn.ImageAlign = ContentAlignment.MiddleLeft;
            this.NewBtn.Location = new Point(0, 0);
            this.NewBtn.Name = "NewBtn";
            this.NewBtn.Padding = new Padding(10, 0, 0, 0);
            this.NewBtn.Rotation = 0.0;
            this.NewBtn.Size = new Size(112, 40);
            this.NewBtn.TabIndex = 2;
            this.NewBtn.Text = "New File";
            this.NewBtn.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.NewBtn.UseVisualStyleBackColor = false;
            this.NewBtn.Click += new EventHandler(this.NewBtn_Click);

            this.TabController.Dock = DockStyle.Fill;
            this.TabController.Location = new Point(0, 40);
            this.TabController.Name = "TabController";
            this.TabController.SelectedIndex = 0;
            this.TabController.Size = new Size(745, 462);
            this.TabController.TabIndex = 1;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(58, 58, 58);
            ClientSize = new Size(745, 502);
            Controls.Add(this.TabController);
            Controls.Add(this.panel1);
            Name = "NotePadForm";
            Text = "NotePad";
            Load += new EventHandler(this.NotePadForm_Load);
            this.panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
