namespace SerialComm
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using SerialComm.Properties;

    partial class fMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fMain));
            this.sfdScript = new System.Windows.Forms.SaveFileDialog();
            this.ofdScript = new System.Windows.Forms.OpenFileDialog();
            this.btnAsciiHex = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnConfigSendControl = new System.Windows.Forms.Button();
            this.btnConfigSerialPort = new System.Windows.Forms.Button();
            this.btnConectar = new System.Windows.Forms.Button();
            this.lblConectar = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lbltest = new System.Windows.Forms.Label();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.lblPathSaveFile = new System.Windows.Forms.Label();
            this.chkEnableSaveAs = new System.Windows.Forms.CheckBox();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblLog1 = new System.Windows.Forms.Label();
            this.lblLog2 = new System.Windows.Forms.Label();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ofdScript
            // 
            this.ofdScript.FileName = "openFileDialog1";
            // 
            // btnAsciiHex
            // 
            this.btnAsciiHex.BackColor = System.Drawing.Color.Transparent;
            this.btnAsciiHex.BackgroundImage = global::SerialComm.Properties.Resources.boton4_noClick;
            this.btnAsciiHex.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAsciiHex.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAsciiHex.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAsciiHex.Location = new System.Drawing.Point(740, 481);
            this.btnAsciiHex.Name = "btnAsciiHex";
            this.btnAsciiHex.Size = new System.Drawing.Size(191, 70);
            this.btnAsciiHex.TabIndex = 37;
            this.btnAsciiHex.UseVisualStyleBackColor = false;
            this.btnAsciiHex.Click += new System.EventHandler(this.btnAsciiHex_Click);
            // 
            // btnSend
            // 
            this.btnSend.BackColor = System.Drawing.Color.Transparent;
            this.btnSend.BackgroundImage = global::SerialComm.Properties.Resources.boton3_noClick_noEnabled;
            this.btnSend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSend.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSend.Enabled = false;
            this.btnSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSend.Location = new System.Drawing.Point(523, 481);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(192, 70);
            this.btnSend.TabIndex = 36;
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnConfigSendControl
            // 
            this.btnConfigSendControl.BackColor = System.Drawing.Color.Transparent;
            this.btnConfigSendControl.BackgroundImage = global::SerialComm.Properties.Resources.boton2_noClick_noEnabled;
            this.btnConfigSendControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConfigSendControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfigSendControl.Enabled = false;
            this.btnConfigSendControl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfigSendControl.Location = new System.Drawing.Point(223, 481);
            this.btnConfigSendControl.Name = "btnConfigSendControl";
            this.btnConfigSendControl.Size = new System.Drawing.Size(192, 70);
            this.btnConfigSendControl.TabIndex = 35;
            this.btnConfigSendControl.UseVisualStyleBackColor = false;
            this.btnConfigSendControl.Click += new System.EventHandler(this.btnConfigSendControl_Click);
            // 
            // btnConfigSerialPort
            // 
            this.btnConfigSerialPort.BackColor = System.Drawing.Color.Transparent;
            this.btnConfigSerialPort.BackgroundImage = global::SerialComm.Properties.Resources.boton1_noClick1;
            this.btnConfigSerialPort.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConfigSerialPort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfigSerialPort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfigSerialPort.Location = new System.Drawing.Point(68, 481);
            this.btnConfigSerialPort.Name = "btnConfigSerialPort";
            this.btnConfigSerialPort.Size = new System.Drawing.Size(130, 70);
            this.btnConfigSerialPort.TabIndex = 34;
            this.btnConfigSerialPort.UseVisualStyleBackColor = false;
            this.btnConfigSerialPort.Click += new System.EventHandler(this.btnConfigSerialPort_Click);
            // 
            // btnConectar
            // 
            this.btnConectar.BackColor = System.Drawing.Color.Transparent;
            this.btnConectar.BackgroundImage = global::SerialComm.Properties.Resources.botonC_noEnabled;
            this.btnConectar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConectar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConectar.Enabled = false;
            this.btnConectar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConectar.Location = new System.Drawing.Point(440, 481);
            this.btnConectar.Name = "btnConectar";
            this.btnConectar.Size = new System.Drawing.Size(58, 70);
            this.btnConectar.TabIndex = 38;
            this.btnConectar.UseVisualStyleBackColor = false;
            this.btnConectar.Click += new System.EventHandler(this.btnConectar_Click);
            this.btnConectar.MouseHover += new System.EventHandler(this.btnConectar_MouseHover);
            // 
            // lblConectar
            // 
            this.lblConectar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblConectar.BackColor = System.Drawing.Color.Transparent;
            this.lblConectar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblConectar.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold);
            this.lblConectar.ForeColor = System.Drawing.Color.White;
            this.lblConectar.Location = new System.Drawing.Point(410, 553);
            this.lblConectar.Margin = new System.Windows.Forms.Padding(0);
            this.lblConectar.Name = "lblConectar";
            this.lblConectar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblConectar.Size = new System.Drawing.Size(119, 17);
            this.lblConectar.TabIndex = 50;
            this.lblConectar.Text = "Conectar";
            this.lblConectar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 32F);
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblTitle.Location = new System.Drawing.Point(45, 33);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(247, 51);
            this.lblTitle.TabIndex = 51;
            this.lblTitle.Text = "Viewer v1.1";
            this.lblTitle.Click += new System.EventHandler(this.lblTitle_Click);
            // 
            // lbltest
            // 
            this.lbltest.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbltest.BackColor = System.Drawing.Color.Transparent;
            this.lbltest.Font = new System.Drawing.Font("Arial monospaced for SAP", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltest.ForeColor = System.Drawing.Color.White;
            this.lbltest.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbltest.Location = new System.Drawing.Point(65, 110);
            this.lbltest.Name = "lbltest";
            this.lbltest.Size = new System.Drawing.Size(863, 334);
            this.lbltest.TabIndex = 53;
            this.lbltest.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Location = new System.Drawing.Point(306, 39);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(135, 23);
            this.btnSaveAs.TabIndex = 54;
            this.btnSaveAs.Text = "Guardar Archivo Como...";
            this.btnSaveAs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // lblPathSaveFile
            // 
            this.lblPathSaveFile.BackColor = System.Drawing.Color.White;
            this.lblPathSaveFile.Location = new System.Drawing.Point(306, 66);
            this.lblPathSaveFile.Name = "lblPathSaveFile";
            this.lblPathSaveFile.Size = new System.Drawing.Size(392, 23);
            this.lblPathSaveFile.TabIndex = 55;
            this.lblPathSaveFile.Text = "Ruta Archivo....";
            this.lblPathSaveFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkEnableSaveAs
            // 
            this.chkEnableSaveAs.AutoSize = true;
            this.chkEnableSaveAs.BackColor = System.Drawing.Color.Transparent;
            this.chkEnableSaveAs.ForeColor = System.Drawing.Color.White;
            this.chkEnableSaveAs.Location = new System.Drawing.Point(306, 18);
            this.chkEnableSaveAs.Name = "chkEnableSaveAs";
            this.chkEnableSaveAs.Size = new System.Drawing.Size(100, 17);
            this.chkEnableSaveAs.TabIndex = 56;
            this.chkEnableSaveAs.Text = "Habilitar Logger";
            this.chkEnableSaveAs.UseVisualStyleBackColor = false;
            this.chkEnableSaveAs.Visible = false;
            this.chkEnableSaveAs.CheckedChanged += new System.EventHandler(this.chkEnableSaveAs_CheckedChanged);
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(79, 17);
            this.lblStatus.Text = "No conectado";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(0, 17);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3});
            this.statusStrip1.Location = new System.Drawing.Point(0, 590);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1000, 22);
            this.statusStrip1.TabIndex = 11;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblLog1
            // 
            this.lblLog1.AutoSize = true;
            this.lblLog1.BackColor = System.Drawing.Color.Gainsboro;
            this.lblLog1.Location = new System.Drawing.Point(103, 594);
            this.lblLog1.Name = "lblLog1";
            this.lblLog1.Size = new System.Drawing.Size(41, 13);
            this.lblLog1.TabIndex = 57;
            this.lblLog1.Text = "lblLog1";
            // 
            // lblLog2
            // 
            this.lblLog2.AutoSize = true;
            this.lblLog2.BackColor = System.Drawing.Color.Gainsboro;
            this.lblLog2.Location = new System.Drawing.Point(152, 594);
            this.lblLog2.Name = "lblLog2";
            this.lblLog2.Size = new System.Drawing.Size(41, 13);
            this.lblLog2.TabIndex = 58;
            this.lblLog2.Text = "lblLog2";
            this.lblLog2.Visible = false;
            // 
            // fMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::SerialComm.Properties.Resources.fondo1bitmap1;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1000, 612);
            this.Controls.Add(this.lblLog2);
            this.Controls.Add(this.lblLog1);
            this.Controls.Add(this.chkEnableSaveAs);
            this.Controls.Add(this.lblPathSaveFile);
            this.Controls.Add(this.btnSaveAs);
            this.Controls.Add(this.lbltest);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblConectar);
            this.Controls.Add(this.btnConectar);
            this.Controls.Add(this.btnAsciiHex);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnConfigSendControl);
            this.Controls.Add(this.btnConfigSerialPort);
            this.Controls.Add(this.statusStrip1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "fMain";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Viewer 1.1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fMain_FormClosing);
            this.Load += new System.EventHandler(this.fMain_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public SaveFileDialog sfdScript;
        public OpenFileDialog ofdScript;
        public Button btnAsciiHex;
        public Button btnSend;
        public Button btnConfigSendControl;
        public Button btnConfigSerialPort;
        private Button btnConectar;
        public Label lblConectar;
        private Label lblTitle;
        private Label lbltest;
        private Button btnSaveAs;
        private Label lblPathSaveFile;
        private CheckBox chkEnableSaveAs;
        public ToolStripStatusLabel lblStatus;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel3;
        public StatusStrip statusStrip1;
        private Label lblLog1;
        private Label lblLog2;
    }
}
