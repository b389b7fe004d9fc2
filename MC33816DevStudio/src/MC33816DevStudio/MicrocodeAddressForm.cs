/*
 * Loads and saves the project's labels.xml through a grid of 16 text boxes, one for each channel,
 * microcore and label kind. The caller must set m_strProjectPath before the form is shown, because
 * Load reads the file from that folder and OK writes it back there. Load fills only the boxes
 * whose element is found, and a missing file leaves them all empty. OK rewrites the whole file
 * from every box, trimmed, and closes with OK only when the write succeeds.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace MC33816DevStudio
{
    /// <summary>
    /// Tools > Set Microcode Address Labels: edits labels.xml in the project folder. For each
    /// channel and microcore it names the labels of the entry point and of the software interrupt,
    /// driver disabled and diagnostic routines; Build turns their addresses into the
    /// entry-point and routine registers (ReadAndSetEntryPoints).
    /// </summary>
    public class MicrocodeAddressForm : Form
    {
        /// <summary>
        /// If left empty, Path.Combine yields just "labels.xml", a path relative to the current
        /// directory.
        /// </summary>
        public string m_strProjectPath = "";

        private const string cstrLabelsFileName = "labels.xml";
        private static readonly string[] channels = { "Channel1", "Channel2" };
        private static readonly string[] cores = { "uc0", "uc1" };
        private static readonly string[] labelKinds = { "Entrypoint", "SwInterruptAddress", "DriverDisabledAddress", "DiagRoutineAddress" };
        private static readonly string[] labelCaptions = { "Entry point", "SW interrupt routine", "Driver disabled routine", "Diagnostic routine" };

        /// <summary>
        /// Indexed [channel, core, kind] in the order of channels, cores and labelKinds. The sizes
        /// 2, 2 and 4 must match those arrays, since the loops index them directly.
        /// </summary>
        private TextBox[,,] labelBoxes = new TextBox[2, 2, 4];
        private Button btnOK;
        private Button btnCancel;

        public MicrocodeAddressForm()
        {
            InitializeComponent();
            this.Load += new EventHandler(MicrocodeAddressForm_Load);
        }

        /// <summary>
        /// Text boxes take tab indexes 0 to 15, running down each column (column * 4 + kind), so OK
        /// and Cancel follow at 16 and 17. Example: Ch2 uc0 is column 2, and its Diagnostic routine
        /// box gets 2 * 4 + 3 = 11.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // One column per channel and microcore, one row per label.
            for (int k = 0; k < labelKinds.Length; k++)
            {
                Label caption = new Label();
                caption.AutoSize = true;
                caption.Location = new System.Drawing.Point(12, 40 + k * 26);
                caption.Text = labelCaptions[k];
                this.Controls.Add(caption);
            }

            for (int ch = 0; ch < 2; ch++)
            {
                for (int uc = 0; uc < 2; uc++)
                {
                    int column = ch * 2 + uc;
                    Label header = new Label();
                    header.AutoSize = true;
                    header.Location = new System.Drawing.Point(150 + column * 120, 15);
                    header.Text = "Ch" + (ch + 1) + " " + cores[uc];
                    this.Controls.Add(header);

                    for (int k = 0; k < labelKinds.Length; k++)
                    {
                        TextBox tb = new TextBox();
                        tb.Location = new System.Drawing.Point(150 + column * 120, 37 + k * 26);
                        tb.Size = new System.Drawing.Size(110, 20);
                        tb.Name = "tb" + channels[ch] + "_" + cores[uc] + "_" + labelKinds[k];
                        tb.TabIndex = column * labelKinds.Length + k;
                        labelBoxes[ch, uc, k] = tb;
                        this.Controls.Add(tb);
                    }
                }
            }

            this.btnOK = new Button();
            this.btnOK.Location = new System.Drawing.Point(430, 150);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 16;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(btnOK_Click);

            this.btnCancel = new Button();
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(511, 150);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Cancel";

            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(600, 185);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MicrocodeAddressForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Set Microcode Address Labels";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void MicrocodeAddressForm_Load(object sender, EventArgs e)
        {
            string strFileName = Path.Combine(m_strProjectPath, cstrLabelsFileName);

            if (!File.Exists(strFileName))
                return;

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(strFileName);

                for (int ch = 0; ch < 2; ch++)
                    for (int uc = 0; uc < 2; uc++)
                        for (int k = 0; k < labelKinds.Length; k++)
                        {
                            // Matches the layout btnOK_Click writes, e.g.
                            // //Channel2/uc1_DiagRoutineAddress; the leading // finds the channel
                            // element at any depth.
                            XmlNode node = doc.SelectSingleNode("//" + channels[ch] + "/" + cores[uc] + "_" + labelKinds[k]);
                            if (node != null)
                                labelBoxes[ch, uc, k].Text = node.InnerText.Trim();
                        }
            }
            catch (Exception ex)
            {
                // A malformed file stops the loop here; boxes filled before the error keep their
                // values.
                MessageBox.Show("Unable to read " + strFileName + ". " + ex.Message, ApplicationForm.cstrAppTitle);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string strFileName = Path.Combine(m_strProjectPath, cstrLabelsFileName);
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;

            try
            {
                // Overwrites any existing file; the using block closes the writer before the
                // dialog result is set.
                using (XmlWriter writer = XmlWriter.Create(strFileName, settings))
                {
                    writer.WriteStartElement("Labels");
                    for (int ch = 0; ch < 2; ch++)
                    {
                        writer.WriteStartElement(channels[ch]);
                        for (int uc = 0; uc < 2; uc++)
                            for (int k = 0; k < labelKinds.Length; k++)
                                writer.WriteElementString(cores[uc] + "_" + labelKinds[k], labelBoxes[ch, uc, k].Text.Trim());
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to write " + strFileName + ". " + ex.Message, ApplicationForm.cstrAppTitle);
                // DialogResult stays unset, so the dialog remains open with the user's entries.
                return;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
