namespace program {
    partial class Form1 {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.connectButton = new System.Windows.Forms.Button();
            this.Port = new System.IO.Ports.SerialPort(this.components);
            this.comBox = new System.Windows.Forms.ComboBox();
            this.ReceivedBox = new System.Windows.Forms.ListBox();
            this.SendBox = new System.Windows.Forms.TextBox();
            this.sendButton = new System.Windows.Forms.Button();
            this.chan1 = new System.Windows.Forms.Label();
            this.chan2 = new System.Windows.Forms.Label();
            this.chan3 = new System.Windows.Forms.Label();
            this.chan4 = new System.Windows.Forms.Label();
            this.chan1div = new System.Windows.Forms.Label();
            this.chan2div = new System.Windows.Forms.Label();
            this.chan3div = new System.Windows.Forms.Label();
            this.chan4div = new System.Windows.Forms.Label();
            this.chan1en = new System.Windows.Forms.Button();
            this.chan2en = new System.Windows.Forms.Button();
            this.div1sel = new System.Windows.Forms.ComboBox();
            this.div2sel = new System.Windows.Forms.ComboBox();
            this.div3sel = new System.Windows.Forms.ComboBox();
            this.div4sel = new System.Windows.Forms.ComboBox();
            this.chan3en = new System.Windows.Forms.Button();
            this.chan4en = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.time1 = new System.Windows.Forms.Label();
            this.time2 = new System.Windows.Forms.Label();
            this.time3 = new System.Windows.Forms.Label();
            this.time4 = new System.Windows.Forms.Label();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // connectButton
            // 
            this.connectButton.Location = new System.Drawing.Point(142, 10);
            this.connectButton.Name = "connectButton";
            this.connectButton.Size = new System.Drawing.Size(75, 23);
            this.connectButton.TabIndex = 0;
            this.connectButton.Text = "Connect";
            this.connectButton.UseVisualStyleBackColor = true;
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
            // 
            // Port
            // 
            this.Port.BaudRate = 28800;
            this.Port.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.Port_DataReceived);
            // 
            // comBox
            // 
            this.comBox.FormattingEnabled = true;
            this.comBox.Location = new System.Drawing.Point(12, 12);
            this.comBox.Name = "comBox";
            this.comBox.Size = new System.Drawing.Size(121, 21);
            this.comBox.TabIndex = 3;
            this.comBox.DropDown += new System.EventHandler(this.comBox_DropDown);
            // 
            // ReceivedBox
            // 
            this.ReceivedBox.FormattingEnabled = true;
            this.ReceivedBox.Location = new System.Drawing.Point(12, 39);
            this.ReceivedBox.Name = "ReceivedBox";
            this.ReceivedBox.Size = new System.Drawing.Size(121, 212);
            this.ReceivedBox.TabIndex = 4;
            // 
            // SendBox
            // 
            this.SendBox.Location = new System.Drawing.Point(299, 12);
            this.SendBox.Name = "SendBox";
            this.SendBox.Size = new System.Drawing.Size(100, 20);
            this.SendBox.TabIndex = 5;
            // 
            // sendButton
            // 
            this.sendButton.Enabled = false;
            this.sendButton.Location = new System.Drawing.Point(405, 11);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new System.Drawing.Size(75, 23);
            this.sendButton.TabIndex = 6;
            this.sendButton.Text = "Send";
            this.sendButton.UseVisualStyleBackColor = true;
            this.sendButton.Click += new System.EventHandler(this.sendButton_Click);
            // 
            // chan1
            // 
            this.chan1.AutoSize = true;
            this.chan1.Location = new System.Drawing.Point(139, 72);
            this.chan1.Name = "chan1";
            this.chan1.Size = new System.Drawing.Size(55, 13);
            this.chan1.TabIndex = 8;
            this.chan1.Text = "Channel1:";
            // 
            // chan2
            // 
            this.chan2.AutoSize = true;
            this.chan2.Location = new System.Drawing.Point(139, 111);
            this.chan2.Name = "chan2";
            this.chan2.Size = new System.Drawing.Size(55, 13);
            this.chan2.TabIndex = 9;
            this.chan2.Text = "Channel2:";
            // 
            // chan3
            // 
            this.chan3.AutoSize = true;
            this.chan3.Location = new System.Drawing.Point(139, 150);
            this.chan3.Name = "chan3";
            this.chan3.Size = new System.Drawing.Size(55, 13);
            this.chan3.TabIndex = 10;
            this.chan3.Text = "Channel3:";
            // 
            // chan4
            // 
            this.chan4.AutoSize = true;
            this.chan4.Location = new System.Drawing.Point(139, 189);
            this.chan4.Name = "chan4";
            this.chan4.Size = new System.Drawing.Size(55, 13);
            this.chan4.TabIndex = 11;
            this.chan4.Text = "Channel4:";
            // 
            // chan1div
            // 
            this.chan1div.AutoSize = true;
            this.chan1div.Location = new System.Drawing.Point(320, 72);
            this.chan1div.Name = "chan1div";
            this.chan1div.Size = new System.Drawing.Size(26, 13);
            this.chan1div.TabIndex = 12;
            this.chan1div.Text = "Div:";
            // 
            // chan2div
            // 
            this.chan2div.AutoSize = true;
            this.chan2div.Location = new System.Drawing.Point(320, 111);
            this.chan2div.Name = "chan2div";
            this.chan2div.Size = new System.Drawing.Size(26, 13);
            this.chan2div.TabIndex = 12;
            this.chan2div.Text = "Div:";
            // 
            // chan3div
            // 
            this.chan3div.AutoSize = true;
            this.chan3div.Location = new System.Drawing.Point(320, 150);
            this.chan3div.Name = "chan3div";
            this.chan3div.Size = new System.Drawing.Size(26, 13);
            this.chan3div.TabIndex = 12;
            this.chan3div.Text = "Div:";
            // 
            // chan4div
            // 
            this.chan4div.AutoSize = true;
            this.chan4div.Location = new System.Drawing.Point(320, 189);
            this.chan4div.Name = "chan4div";
            this.chan4div.Size = new System.Drawing.Size(26, 13);
            this.chan4div.TabIndex = 12;
            this.chan4div.Text = "Div:";
            // 
            // chan1en
            // 
            this.chan1en.Enabled = false;
            this.chan1en.Location = new System.Drawing.Point(405, 67);
            this.chan1en.Name = "chan1en";
            this.chan1en.Size = new System.Drawing.Size(75, 23);
            this.chan1en.TabIndex = 17;
            this.chan1en.Text = "Start";
            this.chan1en.UseVisualStyleBackColor = true;
            this.chan1en.Click += new System.EventHandler(this.chan1en_Click);
            // 
            // chan2en
            // 
            this.chan2en.Enabled = false;
            this.chan2en.Location = new System.Drawing.Point(405, 106);
            this.chan2en.Name = "chan2en";
            this.chan2en.Size = new System.Drawing.Size(75, 23);
            this.chan2en.TabIndex = 22;
            this.chan2en.Text = "Start";
            this.chan2en.UseVisualStyleBackColor = true;
            this.chan2en.Click += new System.EventHandler(this.chan2en_Click);
            // 
            // div1sel
            // 
            this.div1sel.Enabled = false;
            this.div1sel.FormattingEnabled = true;
            this.div1sel.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.div1sel.Location = new System.Drawing.Point(350, 69);
            this.div1sel.Name = "div1sel";
            this.div1sel.Size = new System.Drawing.Size(49, 21);
            this.div1sel.TabIndex = 23;
            this.div1sel.DropDownClosed += new System.EventHandler(this.div1sel_DropDownClosed);
            // 
            // div2sel
            // 
            this.div2sel.Enabled = false;
            this.div2sel.FormattingEnabled = true;
            this.div2sel.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.div2sel.Location = new System.Drawing.Point(350, 108);
            this.div2sel.Name = "div2sel";
            this.div2sel.Size = new System.Drawing.Size(49, 21);
            this.div2sel.TabIndex = 25;
            this.div2sel.DropDownClosed += new System.EventHandler(this.div2sel_DropDownClosed);
            // 
            // div3sel
            // 
            this.div3sel.Enabled = false;
            this.div3sel.FormattingEnabled = true;
            this.div3sel.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.div3sel.Location = new System.Drawing.Point(350, 147);
            this.div3sel.Name = "div3sel";
            this.div3sel.Size = new System.Drawing.Size(49, 21);
            this.div3sel.TabIndex = 26;
            this.div3sel.DropDownClosed += new System.EventHandler(this.div3sel_DropDownClosed);
            // 
            // div4sel
            // 
            this.div4sel.Enabled = false;
            this.div4sel.FormattingEnabled = true;
            this.div4sel.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.div4sel.Location = new System.Drawing.Point(350, 186);
            this.div4sel.Name = "div4sel";
            this.div4sel.Size = new System.Drawing.Size(49, 21);
            this.div4sel.TabIndex = 27;
            this.div4sel.DropDownClosed += new System.EventHandler(this.div4sel_DropDownClosed);
            // 
            // chan3en
            // 
            this.chan3en.Enabled = false;
            this.chan3en.Location = new System.Drawing.Point(405, 145);
            this.chan3en.Name = "chan3en";
            this.chan3en.Size = new System.Drawing.Size(75, 23);
            this.chan3en.TabIndex = 28;
            this.chan3en.Text = "Start";
            this.chan3en.UseVisualStyleBackColor = true;
            this.chan3en.Click += new System.EventHandler(this.chan3en_Click);
            // 
            // chan4en
            // 
            this.chan4en.Enabled = false;
            this.chan4en.Location = new System.Drawing.Point(405, 184);
            this.chan4en.Name = "chan4en";
            this.chan4en.Size = new System.Drawing.Size(75, 23);
            this.chan4en.TabIndex = 29;
            this.chan4en.Text = "Start";
            this.chan4en.UseVisualStyleBackColor = true;
            this.chan4en.Click += new System.EventHandler(this.chan4en_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // time1
            // 
            this.time1.AutoSize = true;
            this.time1.Location = new System.Drawing.Point(486, 72);
            this.time1.Name = "time1";
            this.time1.Size = new System.Drawing.Size(45, 13);
            this.time1.TabIndex = 30;
            this.time1.Text = "Interval:";
            // 
            // time2
            // 
            this.time2.AutoSize = true;
            this.time2.Location = new System.Drawing.Point(486, 111);
            this.time2.Name = "time2";
            this.time2.Size = new System.Drawing.Size(45, 13);
            this.time2.TabIndex = 31;
            this.time2.Text = "Interval:";
            // 
            // time3
            // 
            this.time3.AutoSize = true;
            this.time3.Location = new System.Drawing.Point(486, 150);
            this.time3.Name = "time3";
            this.time3.Size = new System.Drawing.Size(45, 13);
            this.time3.TabIndex = 32;
            this.time3.Text = "Interval:";
            // 
            // time4
            // 
            this.time4.AutoSize = true;
            this.time4.Location = new System.Drawing.Point(486, 189);
            this.time4.Name = "time4";
            this.time4.Size = new System.Drawing.Size(45, 13);
            this.time4.TabIndex = 33;
            this.time4.Text = "Interval:";
            // 
            // timer2
            // 
            this.timer2.Interval = 1;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Interval = 1;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // timer4
            // 
            this.timer4.Interval = 1;
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(586, 262);
            this.Controls.Add(this.time4);
            this.Controls.Add(this.time3);
            this.Controls.Add(this.time2);
            this.Controls.Add(this.time1);
            this.Controls.Add(this.chan4en);
            this.Controls.Add(this.chan3en);
            this.Controls.Add(this.div4sel);
            this.Controls.Add(this.div3sel);
            this.Controls.Add(this.div2sel);
            this.Controls.Add(this.div1sel);
            this.Controls.Add(this.chan2en);
            this.Controls.Add(this.chan1en);
            this.Controls.Add(this.chan4div);
            this.Controls.Add(this.chan3div);
            this.Controls.Add(this.chan2div);
            this.Controls.Add(this.chan1div);
            this.Controls.Add(this.chan4);
            this.Controls.Add(this.chan3);
            this.Controls.Add(this.chan2);
            this.Controls.Add(this.chan1);
            this.Controls.Add(this.sendButton);
            this.Controls.Add(this.SendBox);
            this.Controls.Add(this.ReceivedBox);
            this.Controls.Add(this.comBox);
            this.Controls.Add(this.connectButton);
            this.Name = "Form1";
            this.Text = "Čítač v1.1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button connectButton;
        private System.IO.Ports.SerialPort Port;
        private System.Windows.Forms.ComboBox comBox;
        private System.Windows.Forms.ListBox ReceivedBox;
        private System.Windows.Forms.TextBox SendBox;
        private System.Windows.Forms.Button sendButton;
        private System.Windows.Forms.Label chan1;
        private System.Windows.Forms.Label chan2;
        private System.Windows.Forms.Label chan3;
        private System.Windows.Forms.Label chan4;
        private System.Windows.Forms.Label chan1div;
        private System.Windows.Forms.Label chan2div;
        private System.Windows.Forms.Label chan3div;
        private System.Windows.Forms.Label chan4div;
        private System.Windows.Forms.Button chan1en;
        private System.Windows.Forms.Button chan2en;
        private System.Windows.Forms.ComboBox div1sel;
        private System.Windows.Forms.ComboBox div2sel;
        private System.Windows.Forms.ComboBox div3sel;
        private System.Windows.Forms.ComboBox div4sel;
        private System.Windows.Forms.Button chan3en;
        private System.Windows.Forms.Button chan4en;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label time1;
        private System.Windows.Forms.Label time2;
        private System.Windows.Forms.Label time3;
        private System.Windows.Forms.Label time4;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Timer timer4;
    }
}
