/*
 * Wizard page offering a use or no-use choice through two radio buttons, with the current choice
 * kept in m_bUse. A user click updates m_bUse and marks the page changed, while SelectUse and
 * SetAttributes push a value back onto the buttons. OutputLogInfo writes the choice and the change
 * flag through the inherited data manager, and SetAttributes reads them back. An optional page
 * passed in through ProxyPage can be opened as a modal dialog from the proxy button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Sony.PELVOVAN.Utility.Entertainment.SettingWizard.Properties;

namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard
{
    internal partial class ChoosePage : BasicPage
    {
        /// <summary>
        /// Mirrors which radio button is checked; true means the Use button.
        /// </summary>
        protected bool m_bUse;

        private BasicPage m_basicPage = null;

        public ChoosePage()
        {
            InitializeComponent();

            StringTable.LoadStringResource();

            this.radioButtonUse.Text = StringTable.RADIO_BUTTON_USE;
            this.radioButtonNoUse.Text = StringTable.RADIO_BUTTON_NOUSE;
            this.textBox.Text = StringTable.CHOOSE_PAGE_SHOW;

            // The designer checks radioButtonUse, so a new page starts with m_bUse true.
            m_bUse = this.radioButtonUse.Checked;

        }

        /// <summary>
        /// Write-only; until a page is set here, the proxy button does nothing.
        /// </summary>
        public BasicPage ProxyPage
        {
            set
            {
                m_basicPage = value;
            }
        }

        /// <summary>
        /// Stacks the controls upward from the bottom of the client area with 10-pixel gaps, then
        /// gives the description whatever height is left. With the designer heights and a client
        /// height of 473, textBox goes to 413, NoUse to 380, Use to 340, and the description height
        /// becomes 340 - 10 - 66 = 264.
        /// </summary>
        private void ChoosePage_SizeChanged(object sender, EventArgs e)
        {
            this.radioButtonUse.Left = this.textBoxDesc.Left;

            this.radioButtonNoUse.Left = this.radioButtonUse.Left;

            this.textBox.Left = this.radioButtonNoUse.Left + 30;

            this.textBox.Top = this.ClientRectangle.Height - this.textBox.Height;

            this.radioButtonNoUse.Top = this.textBox.Top - 10 - this.radioButtonNoUse.Height;

            this.radioButtonUse.Top = this.radioButtonNoUse.Top - 10 - this.radioButtonUse.Height;

            this.textBoxDesc.Height = this.radioButtonUse.Top - 10 - this.textBoxDesc.Top;
        }

        private void radioButton_Click(object sender, EventArgs e)
        {
            // Both buttons share this handler; any sender other than radioButtonUse counts as the
            // no-use choice.
            if (sender.Equals(this.radioButtonUse))
            {
                m_bUse = true;
            }
            else
            {
                m_bUse = false;
            }

            // Set on every click, even when the already checked button is clicked again.
            m_isChanged = true;
        }

        public Boolean SelectUse
        {
            get
            {
                return m_bUse;
            }
            // Sets both buttons explicitly so the pair matches m_bUse; m_isChanged is left as it
            // is.
            set
            {
                m_bUse = value;

                if (m_bUse)
                {
                    radioButtonUse.Checked = true;
                    radioButtonNoUse.Checked = false;
                }
                else
                {
                    radioButtonUse.Checked = false;
                    radioButtonNoUse.Checked = true;
                }
            }
        }

        /// <summary>
        /// Writes one element carrying the change flag and the choice as Boolean.ToString text
        /// (True or False). The &amp;&amp; chain stops at the first failing call, so if the element
        /// cannot be started no attribute is written and EndWriteElement is not called.
        /// </summary>
        public override Boolean OutputLogInfo(Boolean bChanged)
        {
            Boolean bResult = m_dataManager.StartWriteElement(this.ElementName);

            if (bResult)
            {
                bResult = m_dataManager.WriteAttribute(new String[] { m_strChangeAttribute, m_strSettingElement }, 
                    new String[] { bChanged.ToString(), m_bUse.ToString()});
            }

            return bResult && m_dataManager.EndWriteElement();
        }

        public override void SetAttributes(XmlReader reader)
        {
            try
            {
                // Reads attributes in order and stops at the first name it does not know, so any
                // later attributes are ignored. Text that Convert.ToBoolean cannot parse throws,
                // is caught, and leaves the values already read in place.
                while (reader.MoveToNextAttribute())
                {
                    String strName = reader.Name;

                    if (strName.Equals(m_strChangeAttribute))
                    {
                        // GetAttribute with the current name returns the value of the attribute
                        // the reader is on.
                        m_isChanged = System.Convert.ToBoolean(reader.GetAttribute(reader.Name));
                    }
                    else if (strName.Equals(m_strSettingElement))
                    {
                        m_bUse = System.Convert.ToBoolean(reader.GetAttribute(reader.Name));

                        if (m_bUse)
                        {
                            radioButtonUse.Checked = true;
                            radioButtonNoUse.Checked = false;
                        }
                        else
                        {
                            radioButtonUse.Checked = false;
                            radioButtonNoUse.Checked = true;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        private void buttonProxy_Click(object sender, EventArgs e)
        {

            StringTable.LoadStringResource();
            // The page is moved into a fresh dialog form for this call and taken out again
            // afterwards.
            if (m_basicPage != null)
            {
                Form newForm = new Form();
                m_basicPage.Dock = DockStyle.Fill;
                m_basicPage.BackColor = BackColor;
                m_basicPage.AutoSize = true;

                newForm.Text = "Proxy";
                newForm.SuspendLayout();
                newForm.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
                newForm.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                newForm.Controls.Add(m_basicPage);
                newForm.Size = new System.Drawing.Size(520, 330);
                newForm.BackColor = BackColor;
                // Replaces the "Proxy" title set above.
                newForm.Text = StringTable.NET_MANAGE_NAME;
                newForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                newForm.StartPosition = FormStartPosition.CenterParent;
                // Takes the icon of the form that hosts this page, so the page must already have a
                // parent.
                newForm.Icon = Parent.FindForm().Icon;
                newForm.MinimizeBox = false;
                newForm.MaximizeBox = false;
                newForm.ShowInTaskbar = false;
                newForm.ResumeLayout();
                // Exact type match only; for a NetManagerPage, Enter triggers its OK button.
                if (m_basicPage.GetType().Equals(typeof(NetManagerPage)))
                {
                    newForm.AcceptButton = ((NetManagerPage)m_basicPage).buttonOK;
                }
                // Blocks until the dialog closes, with this page as owner. The page is taken out
                // before the dialog is disposed, so it lives on for the next click and the save.
                newForm.ShowDialog(this);
                newForm.Controls.Remove(m_basicPage);
                newForm.Dispose();
            }

        }
    }
}
