namespace APP_pro
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class Form2 : System.Windows.Forms.Form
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

        [System.Runtime.CompilerServices.AccessedThroughProperty("Label1")]
        private System.Windows.Forms.Label _Label1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label2")]
        private System.Windows.Forms.Label _Label2;
        [System.Runtime.CompilerServices.AccessedThroughProperty("TextBox1")]
        private System.Windows.Forms.TextBox _TextBox1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("TextBox2")]
        private System.Windows.Forms.TextBox _TextBox2;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button1")]
        private System.Windows.Forms.Button _Button1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("ComboBox1")]
        private System.Windows.Forms.ComboBox _ComboBox1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label3")]
        private System.Windows.Forms.Label _Label3;
        [System.Runtime.CompilerServices.AccessedThroughProperty("TextBox3")]
        private System.Windows.Forms.TextBox _TextBox3;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label4")]
        private System.Windows.Forms.Label _Label4;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label5")]
        private System.Windows.Forms.Label _Label5;
        [System.Runtime.CompilerServices.AccessedThroughProperty("TextBox4")]
        private System.Windows.Forms.TextBox _TextBox4;
        [System.Runtime.CompilerServices.AccessedThroughProperty("CheckBox1")]
        private System.Windows.Forms.CheckBox _CheckBox1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label6")]
        private System.Windows.Forms.Label _Label6;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button2")]
        private System.Windows.Forms.Button _Button2;

        public Form2()
        {
            windir = System.Environment.GetEnvironmentVariable("windir");
            InitializeComponent();
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
            Label1 = new System.Windows.Forms.Label();
            Label2 = new System.Windows.Forms.Label();
            TextBox1 = new System.Windows.Forms.TextBox();
            TextBox2 = new System.Windows.Forms.TextBox();
            Button1 = new System.Windows.Forms.Button();
            ComboBox1 = new System.Windows.Forms.ComboBox();
            Label3 = new System.Windows.Forms.Label();
            TextBox3 = new System.Windows.Forms.TextBox();
            Label4 = new System.Windows.Forms.Label();
            Label5 = new System.Windows.Forms.Label();
            TextBox4 = new System.Windows.Forms.TextBox();
            CheckBox1 = new System.Windows.Forms.CheckBox();
            Label6 = new System.Windows.Forms.Label();
            Button2 = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.BackColor = System.Drawing.SystemColors.Control;
            Label1.Location = new System.Drawing.Point(80, 118);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(78, 13);
            Label1.TabIndex = 0;
            Label1.Text = "New Password";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new System.Drawing.Point(67, 154);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(91, 13);
            Label2.TabIndex = 1;
            Label2.Text = "Confirm Password";
            // 
            // TextBox1
            // 
            TextBox1.Location = new System.Drawing.Point(170, 115);
            TextBox1.Name = "TextBox1";
            TextBox1.PasswordChar = '*';
            TextBox1.Size = new System.Drawing.Size(100, 20);
            TextBox1.TabIndex = 2;
            // 
            // TextBox2
            // 
            TextBox2.Location = new System.Drawing.Point(170, 151);
            TextBox2.Name = "TextBox2";
            TextBox2.PasswordChar = '*';
            TextBox2.Size = new System.Drawing.Size(100, 20);
            TextBox2.TabIndex = 3;
            // 
            // Button1
            // 
            Button1.Location = new System.Drawing.Point(130, 305);
            Button1.Name = "Button1";
            Button1.Size = new System.Drawing.Size(75, 23);
            Button1.TabIndex = 4;
            Button1.Text = "Update";
            Button1.UseVisualStyleBackColor = true;
            // 
            // ComboBox1
            // 
            ComboBox1.FormattingEnabled = true;
            ComboBox1.Items.AddRange(new object[] { "Ctrl", "Shift" });
            ComboBox1.Location = new System.Drawing.Point(110, 222);
            ComboBox1.Name = "ComboBox1";
            ComboBox1.Size = new System.Drawing.Size(65, 21);
            ComboBox1.TabIndex = 5;
            ComboBox1.Text = "Shift";
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new System.Drawing.Point(80, 84);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(72, 13);
            Label3.TabIndex = 6;
            Label3.Text = "Old Password";
            // 
            // TextBox3
            // 
            TextBox3.Location = new System.Drawing.Point(170, 81);
            TextBox3.Name = "TextBox3";
            TextBox3.PasswordChar = '*';
            TextBox3.Size = new System.Drawing.Size(100, 20);
            TextBox3.TabIndex = 7;
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new System.Drawing.Point(116, 35);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(129, 13);
            Label4.TabIndex = 8;
            Label4.Text = "(Default Password:12345)";
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Location = new System.Drawing.Point(107, 196);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(141, 13);
            Label5.TabIndex = 9;
            Label5.Text = "Key Combinations to unhide:";
            // 
            // TextBox4
            // 
            TextBox4.Location = new System.Drawing.Point(197, 222);
            TextBox4.MaxLength = 1;
            TextBox4.Name = "TextBox4";
            TextBox4.Size = new System.Drawing.Size(21, 20);
            TextBox4.TabIndex = 10;
            TextBox4.Text = "q";
            // 
            // CheckBox1
            // 
            CheckBox1.AutoSize = true;
            CheckBox1.Location = new System.Drawing.Point(130, 259);
            CheckBox1.Name = "CheckBox1";
            CheckBox1.Size = new System.Drawing.Size(99, 17);
            CheckBox1.TabIndex = 11;
            CheckBox1.Text = "Run at startup?";
            CheckBox1.UseVisualStyleBackColor = true;
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.Location = new System.Drawing.Point(248, 226);
            Label6.Name = "Label6";
            Label6.Size = new System.Drawing.Size(84, 13);
            Label6.TabIndex = 12;
            Label6.Text = "(Only Alphabets)";
            // 
            // Button2
            // 
            Button2.Location = new System.Drawing.Point(226, 305);
            Button2.Name = "Button2";
            Button2.Size = new System.Drawing.Size(75, 23);
            Button2.TabIndex = 13;
            Button2.Text = "Close";
            Button2.UseVisualStyleBackColor = true;
            // 
            // Form2
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(381, 362);
            Controls.Add(Button2);
            Controls.Add(Label6);
            Controls.Add(CheckBox1);
            Controls.Add(TextBox4);
            Controls.Add(Label5);
            Controls.Add(Label4);
            Controls.Add(TextBox3);
            Controls.Add(Label3);
            Controls.Add(ComboBox1);
            Controls.Add(Button1);
            Controls.Add(TextBox2);
            Controls.Add(TextBox1);
            Controls.Add(Label2);
            Controls.Add(Label1);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "Form2";
            Text = "SETTINGS";
            ResumeLayout(false);
            PerformLayout();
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

        internal virtual System.Windows.Forms.TextBox TextBox2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TextBox2;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TextBox2 = value;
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

        internal virtual System.Windows.Forms.ComboBox ComboBox1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ComboBox1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ComboBox1 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label3;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox TextBox3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TextBox3;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TextBox3 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label4
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label4;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label4 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label5
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label5;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label5 = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox TextBox4
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TextBox4;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TextBox4 = value;
            }
        }

        internal virtual System.Windows.Forms.CheckBox CheckBox1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _CheckBox1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _CheckBox1 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label6
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label6;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label6 = value;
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

        private void Button1_Click(object sender, System.EventArgs e)
        {
            int success = 0;
            string keyvalue = "";
            var startup_path = "";
            string exepath, dirpath, exename;
            dirpath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            exename = ProductName;
            exepath = System.IO.Path.Combine(dirpath, exename + ".exe");
            switch (ComboBox1.Text)
            {
                case "Shift":
                    {
                        keyvalue = "s";
                        break;
                    }

                case "Ctrl":
                    {
                        keyvalue = "c";
                        break;
                    }

                case "Alt":
                    {
                        keyvalue = "a";
                        break;
                    }
            }

            Microsoft.Win32.RegistryKey reg_key1, startup_reg;
            reg_key1 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\AppPro", true);
            if (TextBox1.Text != "")
            {
                if (TextBox2.Text != "")
                {
                    if (TextBox3.Text != "")
                    {
                        if (Mymodule.CheckPassword(TextBox3.Text, My.MyProject.Forms.Form1.pass ?? ""))
                        {
                            if (TextBox1.Text == TextBox2.Text)
                            {
                                My.MyProject.Forms.Form1.pass = Mymodule.HashPassword(TextBox2.Text);
                                reg_key1.SetValue("Password", My.MyProject.Forms.Form1.pass);
                                My.MyProject.Forms.Form3.pass = My.MyProject.Forms.Form1.pass;
                                Microsoft.VisualBasic.Interaction.MsgBox("Suceesfully Updated");
                                success = 1;
                            }
                            else
                            {
                                Microsoft.VisualBasic.Interaction.MsgBox("passwords do not match");
                            }
                        }
                        else
                        {
                            Microsoft.VisualBasic.Interaction.MsgBox("old password is wrong");
                        }
                    }
                }
            }

            reg_key1.SetValue("keys1", keyvalue);
            reg_key1.SetValue("keys2", TextBox4.Text);
            reg_key1.Close();
            startup_reg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
            startup_path = startup_reg.GetValue("APPprotect", "0").ToString();
            if (CheckBox1.Checked)
            {
                if (startup_path == "0")
                    startup_reg.SetValue("APPprotect", exepath);
            }
            else if (startup_path != "0")
                startup_reg.DeleteValue("APPprotect", true);
            startup_reg.Close();
            if (success == 0)
                Microsoft.VisualBasic.Interaction.MsgBox("Key combinations and startup settings changed");
        }

        private void Button2_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        public string windir;
    }
}
