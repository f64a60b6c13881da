namespace Alvilix.Controls
{
    partial class ImageNumericUpDown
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox = new System.Windows.Forms.TextBox();
            this.numDown = new System.Windows.Forms.Button();
            this.numUp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox.BackColor = System.Drawing.Color.White;
            this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBox.Location = new System.Drawing.Point(0, 0);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(53, 16);
            this.textBox.TabIndex = 0;
            this.textBox.Text = "0";
            this.textBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            // 
            // numDown
            // 
            this.numDown.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numDown.FlatAppearance.BorderSize = 0;
            this.numDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.numDown.Location = new System.Drawing.Point(50, 10);
            this.numDown.Name = "numDown";
            this.numDown.Size = new System.Drawing.Size(22, 11);
            this.numDown.TabIndex = 2;
            this.numDown.UseVisualStyleBackColor = true;
            this.numDown.MouseLeave += new System.EventHandler(this.numDown_MouseLeave);
            this.numDown.Click += new System.EventHandler(this.numDown_Click);
            this.numDown.MouseHover += new System.EventHandler(this.numDown_MouseHover);
            // 
            // numUp
            // 
            this.numUp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numUp.FlatAppearance.BorderSize = 0;
            this.numUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.numUp.Location = new System.Drawing.Point(50, -1);
            this.numUp.Name = "numUp";
            this.numUp.Size = new System.Drawing.Size(22, 11);
            this.numUp.TabIndex = 1;
            this.numUp.UseVisualStyleBackColor = true;
            this.numUp.MouseLeave += new System.EventHandler(this.numUp_MouseLeave);
            this.numUp.Click += new System.EventHandler(this.numUp_Click);
            this.numUp.MouseHover += new System.EventHandler(this.numUp_MouseHover);
            // 
            // ImageNumericUpDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.numDown);
            this.Controls.Add(this.numUp);
            this.Controls.Add(this.textBox);
            this.Name = "ImageNumericUpDown";
            this.Size = new System.Drawing.Size(73, 21);
            this.Resize += new System.EventHandler(this.ImageNumericUpDownControl_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private System.Windows.Forms.TextBox textBox;
        private System.Windows.Forms.Button numUp;
        private System.Windows.Forms.Button numDown;
        #endregion
    }
}
