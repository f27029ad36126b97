namespace Solitare
{
    partial class optionsmode
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.colorbutton = new System.Windows.Forms.Button();
            this.soundsbox = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.drawone = new System.Windows.Forms.RadioButton();
            this.drawthree = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.unlimited = new System.Windows.Forms.RadioButton();
            this.limited = new System.Windows.Forms.RadioButton();
            this.passes = new System.Windows.Forms.NumericUpDown();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.seconds = new System.Windows.Forms.RadioButton();
            this.hms = new System.Windows.Forms.RadioButton();
            this.okbutton = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.passes)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // colorbutton
            // 
            this.colorbutton.Location = new System.Drawing.Point(12, 12);
            this.colorbutton.Name = "colorbutton";
            this.colorbutton.Size = new System.Drawing.Size(120, 23);
            this.colorbutton.TabIndex = 0;
            this.colorbutton.Text = "Table colour...";
            this.colorbutton.UseVisualStyleBackColor = false;
            this.colorbutton.Click += new System.EventHandler(this.colorbutton_Click);
            // 
            // soundsbox
            // 
            this.soundsbox.AutoSize = true;
            this.soundsbox.Location = new System.Drawing.Point(150, 16);
            this.soundsbox.Name = "soundsbox";
            this.soundsbox.Size = new System.Drawing.Size(62, 17);
            this.soundsbox.TabIndex = 1;
            this.soundsbox.Text = "Sounds";
            this.soundsbox.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.drawone);
            this.groupBox1.Controls.Add(this.drawthree);
            this.groupBox1.Location = new System.Drawing.Point(12, 45);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(230, 45);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Draw";
            // 
            // drawone
            // 
            this.drawone.AutoSize = true;
            this.drawone.Location = new System.Drawing.Point(6, 19);
            this.drawone.Name = "drawone";
            this.drawone.Size = new System.Drawing.Size(70, 17);
            this.drawone.TabIndex = 0;
            this.drawone.Text = "One card";
            this.drawone.UseVisualStyleBackColor = true;
            // 
            // drawthree
            // 
            this.drawthree.AutoSize = true;
            this.drawthree.Location = new System.Drawing.Point(110, 19);
            this.drawthree.Name = "drawthree";
            this.drawthree.Size = new System.Drawing.Size(80, 17);
            this.drawthree.TabIndex = 1;
            this.drawthree.Text = "Three cards";
            this.drawthree.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.unlimited);
            this.groupBox2.Controls.Add(this.limited);
            this.groupBox2.Controls.Add(this.passes);
            this.groupBox2.Location = new System.Drawing.Point(12, 96);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(230, 45);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Passes through the stock";
            // 
            // unlimited
            // 
            this.unlimited.AutoSize = true;
            this.unlimited.Location = new System.Drawing.Point(6, 19);
            this.unlimited.Name = "unlimited";
            this.unlimited.Size = new System.Drawing.Size(68, 17);
            this.unlimited.TabIndex = 0;
            this.unlimited.Text = "Unlimited";
            this.unlimited.UseVisualStyleBackColor = true;
            // 
            // limited
            // 
            this.limited.AutoSize = true;
            this.limited.Location = new System.Drawing.Point(110, 19);
            this.limited.Name = "limited";
            this.limited.Size = new System.Drawing.Size(58, 17);
            this.limited.TabIndex = 1;
            this.limited.Text = "Limited";
            this.limited.UseVisualStyleBackColor = true;
            // 
            // passes
            // 
            this.passes.Location = new System.Drawing.Point(174, 17);
            this.passes.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.passes.Name = "passes";
            this.passes.Size = new System.Drawing.Size(48, 20);
            this.passes.TabIndex = 2;
            this.passes.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.seconds);
            this.groupBox3.Controls.Add(this.hms);
            this.groupBox3.Location = new System.Drawing.Point(12, 147);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(230, 45);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Time";
            // 
            // seconds
            // 
            this.seconds.AutoSize = true;
            this.seconds.Location = new System.Drawing.Point(6, 19);
            this.seconds.Name = "seconds";
            this.seconds.Size = new System.Drawing.Size(67, 17);
            this.seconds.TabIndex = 0;
            this.seconds.Text = "Seconds";
            this.seconds.UseVisualStyleBackColor = true;
            // 
            // hms
            // 
            this.hms.AutoSize = true;
            this.hms.Location = new System.Drawing.Point(110, 19);
            this.hms.Name = "hms";
            this.hms.Size = new System.Drawing.Size(51, 17);
            this.hms.TabIndex = 1;
            this.hms.Text = "h:m:s";
            this.hms.UseVisualStyleBackColor = true;
            // 
            // okbutton
            // 
            this.okbutton.Location = new System.Drawing.Point(167, 202);
            this.okbutton.Name = "okbutton";
            this.okbutton.Size = new System.Drawing.Size(75, 23);
            this.okbutton.TabIndex = 5;
            this.okbutton.Text = "OK";
            this.okbutton.UseVisualStyleBackColor = true;
            this.okbutton.Click += new System.EventHandler(this.okbutton_Click);
            // 
            // optionsmode
            // 
            this.AcceptButton = this.okbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(254, 237);
            this.Controls.Add(this.colorbutton);
            this.Controls.Add(this.soundsbox);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.okbutton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "optionsmode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options";
            this.VisibleChanged += new System.EventHandler(this.optionsmode_VisibleChanged);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.passes)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button colorbutton;
        private System.Windows.Forms.CheckBox soundsbox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton drawone;
        private System.Windows.Forms.RadioButton drawthree;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton unlimited;
        private System.Windows.Forms.RadioButton limited;
        private System.Windows.Forms.NumericUpDown passes;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton seconds;
        private System.Windows.Forms.RadioButton hms;
        private System.Windows.Forms.Button okbutton;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}
