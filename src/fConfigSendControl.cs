/*
 * Edits the send settings kept in static fields of ClassConfigSend: the constructor copies them
 * into the controls, and only a successful accept writes them back before closing. The user picks
 * one of two modes with the radio buttons: a single character, or a character repeated at a number
 * of samples per minute. The CheckedChanged handlers enable only the boxes of the chosen mode. A
 * digit filter on the interval box and the checks on accept keep the stored rate between 1 and
 * 120, while Cancel, Escape and Return all go through the same button handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace SerialComm {
    public class fConfigSendControl : Form {
        private IContainer components;

        public GroupBox groupBox5;
        public Label label10;
        public Label label9;
        public TextBox txIntervalo;
        public TextBox txCaracter;
        public GroupBox groupBox4;
        public TextBox tbxComando1;
        public Button btnAceptar;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        public Label label1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        public Button btnCancelar;
        private GroupBox groupBox1;
        private ComboBox cbbLineas;
        private Label label2;

        /// <summary>
        /// Chooses the language of captions and warnings: 1 Spanish, 2 English, 3 Portuguese. Any
        /// other value takes the default branches, which leave the designer texts and show no
        /// warning, though a failed check still stops the accept.
        /// </summary>
        public int intIdioma = 1;
        public int intEmpresa = 1;

        /// <summary>
        /// Paths of the two images loaded in the constructor; they stay empty when intIdioma
        /// matches no case.
        /// </summary>
        public string _btnPictureBox1 = "";
        public string _btnPictureBox2 = "";

        public fConfigSendControl()
        {
            // The controls must exist before stored values are copied in, and setting Text and
            // Checked below already fires the handlers wired there.
            this.InitializeComponent();

            // Both character boxes start with the same stored character, so switching mode keeps
            // it unless the user edits one of them.
            this.tbxComando1.Text = ClassConfigSend.cCaractercontrol.ToString();

            txCaracter.Text = ClassConfigSend.cCaractercontrol.ToString();
            // This assignment raises txIntervalo_TextChanged, so stored text that is not all
            // digits would be warned about and cleared here too.
            txIntervalo.Text = ClassConfigSend.iTimeSendContinuo.ToString();

            // Indexes the six designer items, 0 for Auto and 1 to 5 for the numbered entries; the
            // ComboBox setter throws ArgumentOutOfRangeException for a stored value below -1 or
            // above 5.
            cbbLineas.SelectedIndex = ClassConfigSend.iLineas;

            // A running continuous send locks the dialog into continuous mode by disabling
            // radioButton1, so only the character, rate and lines can change. Otherwise
            // bSendContinuo decides which radio starts checked, and both stay enabled.
            if (ClassConfigSend.bSendContinuoOn)
            {
                tbxComando1.Enabled = false;
                // Checking this radio raises radioButton2_CheckedChanged_1, which sets the same
                // enabled states as the surrounding lines.
                radioButton2.Checked = true;
                txCaracter.Enabled = true;
                txIntervalo.Enabled = true;
                radioButton2.Enabled = true;
                radioButton1.Enabled = false;
            }
            else
            {
                if (!ClassConfigSend.bSendContinuo)
                {
                    radioButton1.Checked = true;
                    tbxComando1.Enabled = true;
                    radioButton2.Checked = false;
                    txCaracter.Enabled = false;
                    txIntervalo.Enabled = false;
                }
                else
                {
                    tbxComando1.Enabled = false;
                    radioButton2.Checked = true;
                    txCaracter.Enabled = true;
                    txIntervalo.Enabled = true;
                    radioButton2.Enabled = true;
                }
            }

            // Images are resolved next to the entry assembly, not the working directory;
            // Image.FromFile throws if a file is missing and keeps the file open while the image
            // lives.
            string dir = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

            // intIdioma still holds its initializer 1 when the constructor runs, so case 1 is
            // taken here; a value the caller assigns later changes only the warnings shown by the
            // handlers.
            switch (intIdioma)
            {
                case 1:
                    this.Text = "Configuración Envio de Datos";

                    groupBox4.Text = "Envio de datos";
                    label1.Text = "Caracter";

                    groupBox5.Text = "Secuencia de envio";
                    label9.Text = "Caracter";
                    label10.Text = "Muestras por minuto (1 - 120)";

                    groupBox1.Text = "Líneas";
                    label2.Text = "Líneas a Mostrar";

                    btnAceptar.Text = "&Aceptar";
                    btnCancelar.Text = "&Cancelar";

                    _btnPictureBox1 = string.Format("{0}/Resources/ESP/img1.png", dir);
                    _btnPictureBox2 = string.Format("{0}/Resources/ESP/img2.png", dir);

                    pictureBox1.BackgroundImage = Image.FromFile(_btnPictureBox1);
                    pictureBox2.BackgroundImage = Image.FromFile(_btnPictureBox2);

                    break;

                case 2:
                    this.Text = "Data Sending Configuration";

                    groupBox4.Text = "Sending data";
                    label1.Text = "Character";

                    groupBox5.Text = "Sending sequence";
                    label9.Text = "Character";
                    label10.Text = "Samples for minute (1 - 120)";

                    groupBox1.Text = "Lines";
                    label2.Text = "Lines to Show";

                    btnAceptar.Text = "&Accept";
                    btnCancelar.Text = "&Cancel";

                    _btnPictureBox1 = string.Format("{0}/Resources/ING/img1.png", dir);
                    _btnPictureBox2 = string.Format("{0}/Resources/ING/img2.png", dir);

                    pictureBox1.BackgroundImage = Image.FromFile(_btnPictureBox1);
                    pictureBox2.BackgroundImage = Image.FromFile(_btnPictureBox2);

                    break;

                case 3:
                    this.Text = "Configuração de envio de dados";

                    groupBox4.Text = "Enviando dados";
                    label1.Text = "Personagem";

                    groupBox5.Text = "Seqüência de envio";
                    label9.Text = "Personagem";
                    label10.Text = "Amostras por minuto (1 - 120)";

                    groupBox1.Text = "Linhas";
                    label2.Text = "Linhas para mostrar";

                    btnAceptar.Text = "&Aceitar";
                    btnCancelar.Text = "&Cancelar";

                    _btnPictureBox1 = string.Format("{0}/Resources/POR/img1.png", dir);
                    _btnPictureBox2 = string.Format("{0}/Resources/POR/img2.png", dir);

                    pictureBox1.BackgroundImage = Image.FromFile(_btnPictureBox1);
                    pictureBox2.BackgroundImage = Image.FromFile(_btnPictureBox2);

                    break;

                default:
                    break;
            }
        }

        private void radioButton1_Click(object sender, EventArgs e)
        {
            if (!radioButton1.Checked)
            {
                radioButton1.Checked = true;
                radioButton2.Checked = false;
                return;
            }

            if (!radioButton2.Checked)
            {
                radioButton1.Checked = false;
                radioButton2.Checked = true;
            }
        }

        private void radioButton2_Click(object sender, EventArgs e)
        {
            if (!radioButton1.Checked)
            {
                radioButton1.Checked = true;
                radioButton2.Checked = false;
                return;
            }
            if (!radioButton2.Checked)
            {
                radioButton1.Checked = false;
                radioButton2.Checked = true;
            }
        }

        /// <summary>
        /// Keeps the enabled boxes in line with the checked radio: radioButton1 enables only the
        /// single-character box, radioButton2 only the character and rate boxes, and with neither
        /// checked all three are disabled. Clearing the other radio can raise its handler once
        /// more. That call assigns Checked a value it already holds, which raises no further event,
        /// so the pair does not loop.
        /// </summary>
        private void radioButton1_CheckedChanged_1(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                radioButton2.Checked = false;
                tbxComando1.Enabled = true;
                txCaracter.Enabled = false;
                txIntervalo.Enabled = false;
                return;
            }

            if (radioButton2.Checked)
            {
                radioButton1.Checked = false;
                tbxComando1.Enabled = false;
                txCaracter.Enabled = true;
                txIntervalo.Enabled = true;
                return;
            }

            if (radioButton1.Checked == false && radioButton2.Checked == false)
            {
                tbxComando1.Enabled = false;
                txCaracter.Enabled = false;
                txIntervalo.Enabled = false;
            }
        }

        /// <summary>
        /// Same body as radioButton1_CheckedChanged_1, so either radio's event yields one state
        /// from the current pair of Checked values.
        /// </summary>
        private void radioButton2_CheckedChanged_1(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                radioButton2.Checked = false;
                tbxComando1.Enabled = true;
                txCaracter.Enabled = false;
                txIntervalo.Enabled = false;
                return;
            }
            if (radioButton2.Checked)
            {
                radioButton1.Checked = false;
                tbxComando1.Enabled = false;
                txCaracter.Enabled = true;
                txIntervalo.Enabled = true;
                return;
            }
            if (radioButton1.Checked == false && radioButton2.Checked == false)
            {
                tbxComando1.Enabled = false;
                txCaracter.Enabled = false;
                txIntervalo.Enabled = false;
            }
        }

        /// <summary>
        /// Rejects any non-digit; for example, '6a' warns and empties the box. Clear raises this
        /// handler again with an empty string, which matches nothing and stops. An empty box passes
        /// here and is caught on accept.
        /// </summary>
        private void txIntervalo_TextChanged(object sender, EventArgs e)
        {
            if (System.Text.RegularExpressions.Regex.IsMatch(txIntervalo.Text, "[^0-9]"))
            {
                switch (intIdioma)
                {
                    case 1:
                        MessageBox.Show("Ingresar únicamente números.", "Advertencia",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;

                    case 2:
                        MessageBox.Show("Enter only numbers.", "Warning",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;

                    case 3:
                        MessageBox.Show("Insira apenas números.", "Aviso",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;

                    default:
                        break;
                }

                txIntervalo.Clear();
            }
        }

        private void fConfigSendControl_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Validates the active mode, writes its values to ClassConfigSend and closes. Each failed
        /// check shows a warning and returns with the form still open. With neither radio checked,
        /// nothing is written and nothing is shown.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            //Envio de caracteres uno por uno
            if (radioButton1.Checked)
            {
                if (tbxComando1.Text == "")
                {
                    switch (intIdioma)
                    {
                        case 1:
                            MessageBox.Show("Ingresar el caracter a enviar.", "Advertencia",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;

                        case 2:
                            MessageBox.Show("Enter the character to send.", "Warning",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;

                        case 3:
                            MessageBox.Show("Digite o caractere para enviar.", "Aviso",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;

                        default:
                            break;
                    }

                    return;
                }
                ClassConfigSend.bSendContinuo = false;
                // Convert.ToChar needs a string of exactly one character; the box's MaxLength of 1
                // caps the length, and the emptiness check above covers zero. iTimeSendContinuo is
                // left as it was.
                ClassConfigSend.cCaractercontrol = Convert.ToChar(this.tbxComando1.Text);
                ClassConfigSend.iLineas = cbbLineas.SelectedIndex;
                base.Close();
                return;
            }

            //Envio continuo de caracter
            if (this.radioButton2.Checked)
            {
                //Si no se ingreso ningun valor en el textbox visualizar mensaje de advertencia
                if (txIntervalo.Text == "")
                {
                    switch (intIdioma)
                    {
                        case 1:
                            MessageBox.Show("Ingrese el número de lecturas por minuto. Mínimo 1, Máximo 120.", "Advertencia",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;

                        case 2:
                            MessageBox.Show("Enter the number of readings per minute. Minimum 1, Maximum 120.", "Warning",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;

                        case 3:
                            MessageBox.Show("Insira o número de leituras por minuto. Mínimo 1, máximo 120.", "Aviso",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;

                        default:
                            break;
                    }

                    return;
                }

                if (txCaracter.Text == "")
                {
                    switch (intIdioma)
                    {
                        case 1:
                            MessageBox.Show("Ingresar el caracter a enviar.", "Advertencia",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;

                        case 2:
                            MessageBox.Show("Enter the character to send.", "Warning",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;

                        case 3:
                            MessageBox.Show("Digite o caractere para enviar.", "Aviso",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;

                        default:
                            break;
                    }

                    return;
                }

                // Typed text reaching here is one to three digits, because the TextChanged filter
                // clears non-digits and MaxLength is 3. For example, '0' and '121' go to the
                // warning below, while '1' and '120' are accepted.
                int _intValue = Convert.ToInt32(txIntervalo.Text);

                if (_intValue > 0 && _intValue < 121)
                {
                    // The four fields are written together only after every check passes, so a
                    // rejected accept leaves the stored settings as they were.
                    ClassConfigSend.bSendContinuo = true;
                    ClassConfigSend.cCaractercontrol = Convert.ToChar(this.txCaracter.Text);
                    ClassConfigSend.iTimeSendContinuo = _intValue;
                    // Index 0 means the Auto item; SelectedIndex is -1 when no list item is
                    // selected.
                    ClassConfigSend.iLineas = cbbLineas.SelectedIndex;

                    base.Close();
                }
                else
                {
                    switch (intIdioma)
                    {
                        case 1:
                            MessageBox.Show("Número de muestras debe ser un valor entre 1 y 120.", "Advertencia",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;

                        case 2:
                            MessageBox.Show("Number of samples must be a value between 1 and 120.", "Warning",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;

                        case 3:
                            MessageBox.Show("O número de amostras deve ser um valor entre 1 e 120.", "Aviso",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;

                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Closes without writing anything back, so ClassConfigSend keeps the values it had when
        /// the dialog opened.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// KeyPreview is set, so these keys reach the form before the focused control: Escape acts
        /// as Cancel and Return as Accept, even while a text box has focus.
        /// </summary>
        private void fConfigSendControl_KeyDown(object sender, KeyEventArgs e)
        {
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
        /// Builds the layout. Both radio buttons sit directly on the form rather than inside the
        /// group boxes, so they form one exclusive group. ControlBox is false, leaving the buttons
        /// and keys as the only ways to close. Designer defaults such as 'P' and '60' are replaced
        /// by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fConfigSendControl));
            this.groupBox5 = new GroupBox();
            this.pictureBox2 = new PictureBox();
            this.label10 = new Label();
            this.label9 = new Label();
            this.txIntervalo = new TextBox();
            this.txCaracter = new TextBox();
            this.groupBox4 = new GroupBox();
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.tbxComando1 = new TextBox();
            this.btnAceptar = new Button();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.btnCancelar = new Button();
            this.groupBox1 = new GroupBox();
            this.cbbLineas = new ComboBox();
            this.label2 = new Label();
            this.groupBox5.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.pictureBox2);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.txIntervalo);
            this.groupBox5.Controls.Add(this.txCaracter);
            this.groupBox5.Location = new Point(32, 106);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(365, 106);
            this.groupBox5.TabIndex = 34;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Secuencia de envio";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new Point(159, 8);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(192, 95);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 22;
            this.pictureBox2.TabStop = false;
            // 
            // label10
            // 
            this.label10.Font = new Font("Microsoft Sans Serif", 7.75F);
            this.label10.Location = new Point(1, 55);
            this.label10.Name = "label10";
            this.label10.Size = new Size(82, 39);
            this.label10.TabIndex = 21;
            this.label10.Text = "Muestras por minuto (1 - 120)";
            this.label10.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(12, 32);
            this.label9.Name = "label9";
            this.label9.Size = new Size(47, 13);
            this.label9.TabIndex = 20;
            this.label9.Text = "Caracter";
            // 
            // txIntervalo
            // 
            this.txIntervalo.Font = new Font("Consolas", 13F);
            this.txIntervalo.Location = new Point(82, 63);
            this.txIntervalo.MaxLength = 3;
            this.txIntervalo.Name = "txIntervalo";
            this.txIntervalo.Size = new Size(68, 28);
            this.txIntervalo.TabIndex = 19;
            this.txIntervalo.Text = "60";
            this.txIntervalo.TextAlign = HorizontalAlignment.Center;
            this.txIntervalo.TextChanged += new EventHandler(this.txIntervalo_TextChanged);
            // 
            // txCaracter
            // 
            this.txCaracter.Font = new Font("Consolas", 13F);
            this.txCaracter.Location = new Point(82, 29);
            this.txCaracter.MaxLength = 1;
            this.txCaracter.Name = "txCaracter";
            this.txCaracter.Size = new Size(68, 28);
            this.txCaracter.TabIndex = 19;
            this.txCaracter.Text = "P";
            this.txCaracter.TextAlign = HorizontalAlignment.Center;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.pictureBox1);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.tbxComando1);
            this.groupBox4.Location = new Point(32, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(365, 92);
            this.groupBox4.TabIndex = 33;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Envio de datos";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = SerialComm.Properties.Resources.img1;
            this.pictureBox1.Location = new Point(155, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(202, 67);
            this.pictureBox1.TabIndex = 23;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(17, 42);
            this.label1.Name = "label1";
            this.label1.Size = new Size(47, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Caracter";
            // 
            // tbxComando1
            // 
            this.tbxComando1.Font = new Font("Consolas", 15F);
            this.tbxComando1.Location = new Point(82, 32);
            this.tbxComando1.MaxLength = 1;
            this.tbxComando1.Name = "tbxComando1";
            this.tbxComando1.Size = new Size(68, 31);
            this.tbxComando1.TabIndex = 14;
            this.tbxComando1.Text = "P";
            this.tbxComando1.TextAlign = HorizontalAlignment.Center;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new Point(52, 279);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(123, 29);
            this.btnAceptar.TabIndex = 13;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new Point(12, 14);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(14, 13);
            this.radioButton1.TabIndex = 38;
            this.radioButton1.TabStop = true;
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged_1);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(12, 111);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(14, 13);
            this.radioButton2.TabIndex = 39;
            this.radioButton2.TabStop = true;
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new EventHandler(this.radioButton2_CheckedChanged_1);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new Point(233, 279);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(123, 29);
            this.btnCancelar.TabIndex = 40;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbbLineas);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new Point(32, 218);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(365, 55);
            this.groupBox1.TabIndex = 41;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Líneas";
            // 
            // cbbLineas
            // 
            this.cbbLineas.FormattingEnabled = true;
            this.cbbLineas.Items.AddRange(new object[] {
            "Auto",
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.cbbLineas.Location = new Point(113, 19);
            this.cbbLineas.Name = "cbbLineas";
            this.cbbLineas.Size = new Size(58, 21);
            this.cbbLineas.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 27);
            this.label2.Name = "label2";
            this.label2.Size = new Size(82, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Líneas a Motrar";
            // 
            // fConfigSendControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(413, 330);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fConfigSendControl";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Configuración Envio de Datos";
            this.Load += new EventHandler(this.fConfigSendControl_Load);
            this.KeyDown += new KeyEventHandler(this.fConfigSendControl_KeyDown);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
