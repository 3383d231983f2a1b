/*
 * Lets the user pick the port name, baud rate, data bits, parity and handshake for the SerialPort
 * held in ClassSerialPort.SerialPortSetup. The constructor fills each list with the choices,
 * selects the port's current values and then sets the texts for the language in intIdioma.
 * Accepting with no port selected shows a warning and keeps the dialog open. Otherwise the five
 * choices are written into that shared SerialPort and iSaveSetup is set to 1 before closing, so
 * the caller checks the flag after the dialog closes to learn whether anything changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace SerialComm
{
    /// <summary>
    /// Dialog that edits the SerialPort in ClassSerialPort.SerialPortSetup. It opens at iposX/iposY
    /// with the port's current values; Accept writes the chosen ones into that SerialPort and sets
    /// iSaveSetup to 1. Cancel or Esc leaves both as they were.
    /// </summary>
    public class fConfigSerialPort : Form
    {
        /// <summary>
        /// Never assigned in InitializeComponent, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components;

        public GroupBox groupBox1;
        public Label label1;
        public Label label2;
        public Label label3;
        public Label label4;
        public Label label5;
        public ComboBox cbbPuerto;
        public ComboBox cbbBaudRate;
        public ComboBox cbbDataBits;
        public ComboBox cbbParity;
        public ComboBox cbbHandshake;
        public Button btnAceptar;
        public Button btnCancelar;

        /// <summary>
        /// Selects the texts: 1 Spanish, 2 English, 3 Portuguese. The constructor reads it before
        /// any caller can set it, so the dialog always opens with case 1. Any other value keeps the
        /// texts from InitializeComponent and makes the missing-port check return without a
        /// message.
        /// </summary>
        public int intIdioma = 1;
        public int intEmpresa = 1;

        public fConfigSerialPort()
        {
            this.InitializeComponent();

            // Honoured because InitializeComponent sets StartPosition to Manual; iposX and iposY
            // must be set before the dialog is constructed.
            this.Location = new Point(ClassSerialPort.iposX, ClassSerialPort.iposY);

            // Only the ports present at this moment are listed, so a saved port that is gone
            // cannot be selected.
            cbbPuerto.Items.AddRange(SerialPort.GetPortNames());
            foreach (int baud in new int[] { 300, 600, 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 })
            {
                cbbBaudRate.Items.Add(baud);
            }
            for (int bits = 5; bits <= 8; bits++)
            {
                cbbDataBits.Items.Add(bits);
            }
            // The items hold the enum values themselves, not their names, so the selections below
            // match by equality and btnAceptar_Click can cast them straight back.
            foreach (Parity parity in Enum.GetValues(typeof(Parity)))
            {
                cbbParity.Items.Add(parity);
            }
            foreach (Handshake handshake in Enum.GetValues(typeof(Handshake)))
            {
                cbbHandshake.Items.Add(handshake);
            }

            // A port that is no longer listed leaves the port box empty.
            SerialPort port = ClassSerialPort.SerialPortSetup;
            cbbPuerto.SelectedItem = port.PortName;
            // Boxed ints and enums compare by value, so 9600 selects the 9600 item; a value absent
            // from a list leaves that box with no selection.
            cbbBaudRate.SelectedItem = port.BaudRate;
            cbbDataBits.SelectedItem = port.DataBits;
            cbbParity.SelectedItem = port.Parity;
            cbbHandshake.SelectedItem = port.Handshake;

            switch (intIdioma)
            {
                case 1:
                    this.Text = "Configuración Puerto Serie";
                    groupBox1.Text = "Puerto serie";
                    label1.Text = "Puerto";
                    label2.Text = "Baudios";
                    label3.Text = "Bits de datos";
                    label4.Text = "Paridad";
                    label5.Text = "Control de flujo";
                    btnAceptar.Text = "&Aceptar";
                    btnCancelar.Text = "&Cancelar";
                    break;

                case 2:
                    this.Text = "Serial Port Configuration";
                    groupBox1.Text = "Serial port";
                    label1.Text = "Port";
                    label2.Text = "Baud rate";
                    label3.Text = "Data bits";
                    label4.Text = "Parity";
                    label5.Text = "Handshake";
                    btnAceptar.Text = "&Accept";
                    btnCancelar.Text = "&Cancel";
                    break;

                case 3:
                    this.Text = "Configuração da porta serial";
                    groupBox1.Text = "Porta serial";
                    label1.Text = "Porta";
                    label2.Text = "Baud rate";
                    label3.Text = "Bits de dados";
                    label4.Text = "Paridade";
                    label5.Text = "Controle de fluxo";
                    btnAceptar.Text = "&Aceitar";
                    btnCancelar.Text = "&Cancelar";
                    break;

                default:
                    break;
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Only the port is checked; the warning leaves the dialog open and the SerialPort and
            // iSaveSetup untouched.
            if (cbbPuerto.SelectedItem == null)
            {
                switch (intIdioma)
                {
                    case 1:
                        MessageBox.Show("Seleccione un puerto.", "Advertencia",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;

                    case 2:
                        MessageBox.Show("Select a port.", "Warning",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;

                    case 3:
                        MessageBox.Show("Selecione uma porta.", "Aviso",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;

                    default:
                        break;
                }

                return;
            }

            SerialPort port = ClassSerialPort.SerialPortSetup;
            port.PortName = (string)cbbPuerto.SelectedItem;
            port.BaudRate = (int)cbbBaudRate.SelectedItem;
            port.DataBits = (int)cbbDataBits.SelectedItem;
            port.Parity = (Parity)cbbParity.SelectedItem;
            port.Handshake = (Handshake)cbbHandshake.SelectedItem;
            // Set only here, so a value of 1 tells the caller that the port was changed.
            ClassSerialPort.iSaveSetup = 1;
            base.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// KeyPreview is set: Enter accepts and Esc closes like Cancel, from any field.
        /// </summary>
        private void fConfigSerialPort_KeyDown(object sender, KeyEventArgs e)
        {
            // With KeyPreview on, the form sees these keys before the focused combo box. Enter
            // runs the same handler as the button, so Enter with no port selected shows the same
            // warning.
            if (e.KeyCode == Keys.Escape)
            {
                this.btnCancelar_Click(this, new EventArgs());
            }
            if (e.KeyCode == Keys.Return)
            {
                this.btnAceptar_Click(this, new EventArgs());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every list is a DropDownList, so only listed values can be chosen, and ControlBox is
        /// off, so the title bar has no close button.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fConfigSerialPort));
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.cbbPuerto = new ComboBox();
            this.cbbBaudRate = new ComboBox();
            this.cbbDataBits = new ComboBox();
            this.cbbParity = new ComboBox();
            this.cbbHandshake = new ComboBox();
            this.btnAceptar = new Button();
            this.btnCancelar = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cbbPuerto);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbbBaudRate);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cbbDataBits);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cbbParity);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cbbHandshake);
            this.groupBox1.Location = new Point(32, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(300, 180);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Puerto serie";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 27);
            this.label1.Name = "label1";
            this.label1.Size = new Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Puerto";
            // 
            // cbbPuerto
            // 
            this.cbbPuerto.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbPuerto.Location = new Point(130, 24);
            this.cbbPuerto.Name = "cbbPuerto";
            this.cbbPuerto.Size = new Size(150, 21);
            this.cbbPuerto.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 57);
            this.label2.Name = "label2";
            this.label2.Size = new Size(46, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Baudios";
            // 
            // cbbBaudRate
            // 
            this.cbbBaudRate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbBaudRate.Location = new Point(130, 54);
            this.cbbBaudRate.Name = "cbbBaudRate";
            this.cbbBaudRate.Size = new Size(150, 21);
            this.cbbBaudRate.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 87);
            this.label3.Name = "label3";
            this.label3.Size = new Size(70, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Bits de datos";
            // 
            // cbbDataBits
            // 
            this.cbbDataBits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbDataBits.Location = new Point(130, 84);
            this.cbbDataBits.Name = "cbbDataBits";
            this.cbbDataBits.Size = new Size(150, 21);
            this.cbbDataBits.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 117);
            this.label4.Name = "label4";
            this.label4.Size = new Size(45, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Paridad";
            // 
            // cbbParity
            // 
            this.cbbParity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbParity.Location = new Point(130, 114);
            this.cbbParity.Name = "cbbParity";
            this.cbbParity.Size = new Size(150, 21);
            this.cbbParity.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 147);
            this.label5.Name = "label5";
            this.label5.Size = new Size(84, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Control de flujo";
            // 
            // cbbHandshake
            // 
            this.cbbHandshake.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbHandshake.Location = new Point(130, 144);
            this.cbbHandshake.Name = "cbbHandshake";
            this.cbbHandshake.Size = new Size(150, 21);
            this.cbbHandshake.TabIndex = 9;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new Point(42, 205);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(123, 29);
            this.btnAceptar.TabIndex = 1;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new Point(199, 205);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(123, 29);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // fConfigSerialPort
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(364, 250);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fConfigSerialPort";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Configuración Puerto Serie";
            this.KeyDown += new KeyEventHandler(this.fConfigSerialPort_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
