/*
 * Shows the strings held in ClassAsciiHex in a tool window: each checkbox click refills or clears
 * its pane. The hex pane gets ssHex as it stands, and the ASCII pane gets the numeric code of each
 * byte of ssAscii. Panes change only on clicks, not when the strings change. Escape and the exit
 * button hide the form instead of closing it, so the instance and its text remain for the next
 * show.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SerialComm
{
    public class fValores : Form
    {
        private IContainer components;

        public CheckBox checkBox1;
        public GroupBox groupBox6;
        public TextBox tbxHex;
        private Button btnSalir;
        public CheckBox checkBox3;
        public GroupBox groupBox1;
        public TextBox tbxSymbols;

        public static string textoHexAux;
        public static string textoAsciiAux;

        /// <summary>
        /// Sender and arguments of the latest checkbox click handled here.
        /// </summary>
        internal object passobj;
        internal EventArgs passeargs;

        public int intIdioma = 1;
        public int intEmpresa = 1;

        public fValores()
        {
            this.InitializeComponent();

            // intIdioma is still 1 when this runs, so the Spanish captions apply.
            switch (intIdioma)
            {
                case 1:
                    this.Text = "Valores ASCII/Hex";
                    btnSalir.Text = "&Salir";
                    break;

                case 2:
                    this.Text = "Values ASCII/Hex";
                    btnSalir.Text = "&Exit";
                    break;

                case 3:
                    this.Text = "Valores ASCII/Hex";
                    btnSalir.Text = "&Partida";
                    break;

                default:
                    break;
            }
        }

        internal void checkBox1_Click(object sender, EventArgs e)
        {
            passobj = sender;
            passeargs = e;

            if (this.checkBox1.Checked)
            {
                this.tbxHex.Text = ClassAsciiHex.ssHex;
                this.tbxHex.AppendText(Environment.NewLine);
            }
            else
            {
                this.tbxHex.Clear();
            }
            // Moves the caret to the end and scrolls so the newest text is visible.
            this.tbxHex.SelectionStart = this.tbxHex.Text.Length;
            this.tbxHex.ScrollToCaret();
        }

        private void fValores_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Hiding keeps the instance, so a later show reuses it without rebuilding the
                // panes.
                this.Visible = false;
            }
        }

        internal void checkBox3_Click(object sender, EventArgs e)
        {
            passobj = sender;
            passeargs = e;
            if (this.checkBox3.Checked)
            {
                this.tbxSymbols.Clear();
                // Encoding.ASCII turns each character outside 0 to 127 into '?', code 63; for
                // example, 'A1' gives '[65] [49] '.
                foreach (byte b in Encoding.ASCII.GetBytes(ClassAsciiHex.ssAscii))
                {
                    this.tbxSymbols.Text += "[" + b.ToString() + "] ";
                }
                this.tbxSymbols.AppendText(Environment.NewLine);
            }
            else
            {
                this.tbxSymbols.Clear();
            }
            this.tbxSymbols.SelectionStart = this.tbxSymbols.Text.Length;
            this.tbxSymbols.ScrollToCaret();
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fValores));
            this.checkBox1 = new CheckBox();
            this.groupBox6 = new GroupBox();
            this.tbxHex = new TextBox();
            this.btnSalir = new Button();
            this.checkBox3 = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.tbxSymbols = new TextBox();
            this.groupBox6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(10, 123);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(15, 14);
            this.checkBox1.TabIndex = 39;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Click += new EventHandler(this.checkBox1_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.tbxHex);
            this.groupBox6.Location = new Point(30, 120);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(380, 104);
            this.groupBox6.TabIndex = 38;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "HEX";
            // 
            // tbxHex
            // 
            this.tbxHex.Dock = DockStyle.Fill;
            this.tbxHex.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbxHex.Location = new Point(3, 16);
            this.tbxHex.Multiline = true;
            this.tbxHex.Name = "tbxHex";
            this.tbxHex.ReadOnly = true;
            this.tbxHex.Size = new Size(374, 85);
            this.tbxHex.TabIndex = 23;
            // 
            // btnSalir
            // 
            this.btnSalir.Location = new Point(158, 227);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new Size(91, 33);
            this.btnSalir.TabIndex = 41;
            this.btnSalir.Text = "&Salir";
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new EventHandler(this.btnSalir_Click);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new Point(10, 13);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(15, 14);
            this.checkBox3.TabIndex = 43;
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.Click += new EventHandler(this.checkBox3_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbxSymbols);
            this.groupBox1.Location = new Point(30, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(380, 104);
            this.groupBox1.TabIndex = 42;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ASCII";
            // 
            // tbxSymbols
            // 
            this.tbxSymbols.Dock = DockStyle.Fill;
            this.tbxSymbols.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbxSymbols.Location = new Point(3, 16);
            this.tbxSymbols.Multiline = true;
            this.tbxSymbols.Name = "tbxSymbols";
            this.tbxSymbols.ReadOnly = true;
            this.tbxSymbols.Size = new Size(374, 85);
            this.tbxSymbols.TabIndex = 23;
            // 
            // fValores
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(426, 277);
            this.ControlBox = false;
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.groupBox6);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fValores";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Valores ASCII/Hex";
            this.KeyDown += new KeyEventHandler(this.fValores_KeyDown);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
