namespace APP_pro
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class Form3 : System.Windows.Forms.Form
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

        [System.Runtime.CompilerServices.AccessedThroughProperty("TextBox1")]
        private System.Windows.Forms.TextBox _TextBox1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button1")]
        private System.Windows.Forms.Button _Button1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label1")]
        private System.Windows.Forms.Label _Label1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label2")]
        private System.Windows.Forms.Label _Label2;

        public Form3()
        {
            Load += new System.EventHandler(Form3_Load);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(Form3_FormClosing);
            canClose = 0;
            InitializeComponent();
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form3));
            TextBox1 = new System.Windows.Forms.TextBox();
            Button1 = new System.Windows.Forms.Button();
            Label1 = new System.Windows.Forms.Label();
            Label2 = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // TextBox1
            // 
            TextBox1.Location = new System.Drawing.Point(136, 59);
            TextBox1.Name = "TextBox1";
            TextBox1.PasswordChar = '*';
            TextBox1.Size = new System.Drawing.Size(100, 20);
            TextBox1.TabIndex = 0;
            // 
            // Button1
            // 
            Button1.Location = new System.Drawing.Point(119, 115);
            Button1.Name = "Button1";
            Button1.Size = new System.Drawing.Size(76, 25);
            Button1.TabIndex = 1;
            Button1.Text = "OK";
            Button1.UseVisualStyleBackColor = true;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(54, 59);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(53, 13);
            Label1.TabIndex = 2;
            Label1.Text = "Password";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new System.Drawing.Point(97, 175);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(129, 13);
            Label2.TabIndex = 3;
            Label2.Text = "(Default Password:12345)";
            // 
            // Form3
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(323, 228);
            Controls.Add(Label2);
            Controls.Add(Label1);
            Controls.Add(Button1);
            Controls.Add(TextBox1);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "Form3";
            Text = "Enter Password";
            ResumeLayout(false);
            PerformLayout();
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

        internal virtual System.Windows.Forms.Label Label1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label2;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        private void Button1_Click(object sender, System.EventArgs e)
        {
            if (Mymodule.CheckPassword(TextBox1.Text, pass ?? ""))
            {
                canClose = 1;
                TextBox1.Text = "";
                Hide();
                My.MyProject.Forms.Form1.Show();
            }
            else
            {
                canClose = 1;
                Hide();
                Mymodule.killList();
            }
        }

        private void Form3_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (canClose == 0)
                e.Cancel = true;
        }

        private void Form3_Load(object sender, System.EventArgs e)
        {
            string processname;
            int processcount = 0;
            processname = ProductName;
            foreach (System.Diagnostics.Process process in System.Diagnostics.Process.GetProcesses())
            {
                if (process.ProcessName == processname)
                    processcount += 1;
            }

            if (processcount < 2)
            {
                if (!Mymodule.IsAdmin())
                {
                    if (!Mymodule.Is7())
                        Mymodule.RestartElevated();
                }

                Microsoft.Win32.RegistryKey reg_key;
                reg_key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\AppPro", true);
                if (reg_key is null)
                {
                    reg_key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software", true);
                    reg_key.CreateSubKey("AppPro").Close();
                    reg_key.Close();
                    reg_key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\AppPro", true);
                    reg_key.SetValue("AppName", "Application Protector");
                    reg_key.SetValue("first", "0");
                    reg_key.SetValue("Password", Mymodule.HashPassword("12345"));
                    reg_key.SetValue("keys1", "s");
                    reg_key.SetValue("keys2", "q");
                    reg_key.Close();
                    pass = "12345";
                }
                else
                {
                    pass = reg_key.GetValue("Password", "0").ToString();
                }

                reg_key.Close();
            }
            else
            {
                Microsoft.VisualBasic.Interaction.MsgBox("Already Running use Key combination to unhide \n (Default: Shift+Q");
                canClose = 1;
                Close();
            }
        }

        private int canClose;
        internal string pass;
    }
}
