namespace APP_pro
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class Form1 : System.Windows.Forms.Form
    {

        // Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        [System.Runtime.CompilerServices.AccessedThroughProperty("ListBox1")]
        private System.Windows.Forms.ListBox _ListBox1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("TextBox1")]
        private System.Windows.Forms.TextBox _TextBox1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button1")]
        private System.Windows.Forms.Button _Button1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button2")]
        private System.Windows.Forms.Button _Button2;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button3")]
        private System.Windows.Forms.Button _Button3;

        public Form1()
        {
            Load += new System.EventHandler(Form1_Load);
            InitializeComponent();
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            ListBox1 = new System.Windows.Forms.ListBox();
            TextBox1 = new System.Windows.Forms.TextBox();
            Button1 = new System.Windows.Forms.Button();
            Button2 = new System.Windows.Forms.Button();
            Button3 = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // ListBox1
            // 
            ListBox1.FormattingEnabled = true;
            ListBox1.Location = new System.Drawing.Point(24, 24);
            ListBox1.Name = "ListBox1";
            ListBox1.Size = new System.Drawing.Size(180, 160);
            ListBox1.TabIndex = 0;
            // 
            // TextBox1
            // 
            TextBox1.Location = new System.Drawing.Point(24, 200);
            TextBox1.Name = "TextBox1";
            TextBox1.Size = new System.Drawing.Size(180, 20);
            TextBox1.TabIndex = 1;
            // 
            // Button1
            // 
            Button1.Location = new System.Drawing.Point(220, 198);
            Button1.Name = "Button1";
            Button1.Size = new System.Drawing.Size(75, 23);
            Button1.TabIndex = 2;
            Button1.Text = "Add";
            Button1.UseVisualStyleBackColor = true;
            // 
            // Button2
            // 
            Button2.Location = new System.Drawing.Point(220, 24);
            Button2.Name = "Button2";
            Button2.Size = new System.Drawing.Size(75, 23);
            Button2.TabIndex = 3;
            Button2.Text = "Remove";
            Button2.UseVisualStyleBackColor = true;
            // 
            // Button3
            // 
            Button3.Location = new System.Drawing.Point(220, 240);
            Button3.Name = "Button3";
            Button3.Size = new System.Drawing.Size(75, 23);
            Button3.TabIndex = 4;
            Button3.Text = "Settings";
            Button3.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(320, 285);
            Controls.Add(Button3);
            Controls.Add(Button2);
            Controls.Add(Button1);
            Controls.Add(TextBox1);
            Controls.Add(ListBox1);
            Name = "Form1";
            Text = "Application Protector";
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual System.Windows.Forms.ListBox ListBox1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ListBox1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ListBox1 = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox TextBox1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TextBox1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TextBox1 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = Button1_Click;
                if (_Button1 is object)
                {
                    _Button1.Click -= handler;
                }

                _Button1 = value;
                if (_Button1 is object)
                {
                    _Button1.Click += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Button2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button2;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = Button2_Click;
                if (_Button2 is object)
                {
                    _Button2.Click -= handler;
                }

                _Button2 = value;
                if (_Button2 is object)
                {
                    _Button2.Click += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Button3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button3;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = Button3_Click;
                if (_Button3 is object)
                {
                    _Button3.Click -= handler;
                }

                _Button3 = value;
                if (_Button3 is object)
                {
                    _Button3.Click += handler;
                }
            }
        }

        private void Form1_Load(object sender, System.EventArgs e)
        {
            Microsoft.Win32.RegistryKey reg_key;
            reg_key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\AppPro");
            pass = reg_key.GetValue("Password", "0").ToString();
            ListBox1.Items.AddRange((string[])reg_key.GetValue("List", new string[] { }));
            reg_key.Close();
        }

        // Add: the typed process name joins the protected list.
        private void Button1_Click(object sender, System.EventArgs e)
        {
            if (TextBox1.Text != "")
            {
                ListBox1.Items.Add(TextBox1.Text);
                TextBox1.Text = "";
                SaveList();
            }
        }

        // Remove: the selected process name leaves the protected list.
        private void Button2_Click(object sender, System.EventArgs e)
        {
            if (ListBox1.SelectedIndex >= 0)
            {
                ListBox1.Items.RemoveAt(ListBox1.SelectedIndex);
                SaveList();
            }
        }

        private void Button3_Click(object sender, System.EventArgs e)
        {
            My.MyProject.Forms.Form2.Show();
        }

        private void SaveList()
        {
            var list = new string[ListBox1.Items.Count];
            ListBox1.Items.CopyTo(list, 0);
            Microsoft.Win32.RegistryKey reg_key;
            reg_key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\AppPro", true);
            reg_key.SetValue("List", list, Microsoft.Win32.RegistryValueKind.MultiString);
            reg_key.Close();
        }

        public string pass;
    }
}
