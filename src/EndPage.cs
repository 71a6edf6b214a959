/*
 * Last wizard page, showing a localized title and text and holding a ReturnValue result that
 * starts as Cancel. The result is saved as its integer value in one attribute of this page's
 * element, and SetAttributes reads it back.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Sony.PELVOVAN.Utility.Entertainment.SettingWizard.Properties;

namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard
{
    internal partial class EndPage : BasicPage
    {
        private ReturnValue m_nResult = ReturnValue.Cancel;

        #region コンストラクタ
        public EndPage()
        {
            InitializeComponent();

            StringTable.LoadStringResource();
            this.textBoxDesc.Text = StringTable.END_SHOW;
            this.labelTitle.Text = StringTable.END_TITLE;
        }
        #endregion 

        #region public property
        public override String PageName
        {
            get
            {
                // The string resource is loaded on every get before the name is read.
                StringTable.LoadStringResource();
                return StringTable.END_PAGE_NAME;
            }
        }

        protected override String ElementName
        {
            get
            {
                return SengokuMisogiStringTable.END_PAGE_ELEMENT;
            }
        }

        public ReturnValue SettingComplete
        {
            get
            {
                return m_nResult;
            }
            set
            {
                m_nResult = value;
            }
        }

        #endregion

        #region public method
        public override Boolean OutputLogInfo(Boolean bChanged)
        {
            Boolean bResult = m_dataManager.StartWriteElement(this.ElementName);

            
            // The enum goes out as integer text; if StartWriteElement failed, nothing is written
            // and the chain returns false.
            bResult = bResult && m_dataManager.WriteAttribute(m_strSettingElement, ((int)m_nResult).ToString());

            return bResult && m_dataManager.EndWriteElement();
        }

        public override void SetAttributes(XmlReader reader)
        {
            try
            {
                // Only the setting attribute is read; reading stops at any other name, and text
                // that is not an integer is caught and leaves m_nResult unchanged.
                while (reader.MoveToNextAttribute())
                {
                    String strName = reader.Name;

                    if (strName.Equals(m_strSettingElement))
                    {
                        m_nResult = (ReturnValue)System.Convert.ToInt32(reader.GetAttribute(reader.Name));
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
        #endregion
    }
}
