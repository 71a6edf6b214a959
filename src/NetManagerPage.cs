/*
 * Shows a wizard page for picking a proxy mode: no proxy, the IE setting, or a manual address and
 * port. NetManagerPage_Load stores the current radio and text state as a baseline. OK copies the
 * edited state over that baseline and Cancel puts the baseline back; both then close the parent
 * form. The text-changed handlers keep OK disabled while manual mode lacks an address or port, and
 * they hold the port text to a valid number. SaveSetting pushes the chosen mode through BasicPage,
 * while OutputLogInfo and SetAttributes write and read the same choice as XML through
 * m_dataManager.
 */
#region using
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.Xml;
#endregion

namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard
{
	/// <summary>
	/// 网络代理设置页面
	/// </summary>
	///

	internal class NetManagerPage : BasicPage
	{
		private IContainer components = null;
		#region Defined Var
		/// <summary>
		/// Radio states taken at Load or set through the Ie, NoUse and HandUse properties; Cancel
		/// assigns them back to the radios before applying m_OldProxyType.
		/// </summary>
		private bool m_IE = false;
		private bool m_NoUse = false;
		private bool m_HandUse = false;
		private string m_Addr;
		private string m_Port;
		private string m_IESetting = "";
		private bool m_Enable = false;
		/// <summary>
		/// Mode to restore on Cancel: 0 no proxy, 1 IE, 2 manual, the same numbers as
		/// NetManagerEnum. Load and OK set it.
		/// </summary>
		private int m_OldProxyType;
		private string m_OldProxyAddr = "";
		private string m_OldProxyPort = "";
		/// <summary>
		/// Child element names that OutputLogInfo writes for the manual address and port.
		/// </summary>
		private string m_strAddress = "Address";
		private string m_strPort = "Port";
		private string sOldAddr = "";
		/// <summary>
		/// Last port accepted by textBoxPort_TextChanged, or -1 when none has been accepted yet.
		/// </summary>
		private int iOldPort = -1;
		/// <summary>
		/// The numeric values are logged as the setting attribute and cast back in SetAttributes,
		/// so they must stay 0, 1, 2.
		/// </summary>
		private enum NetManagerEnum
		{
			No_Use = 0,
			IE_Setting,
			By_Hand
		}
		#endregion
		#region private function
		/// <summary>
		/// Builds the controls, then replaces the designer's fixed texts with strings from
		/// StringTable.
		/// </summary>
		public NetManagerPage()
		{
			InitializeComponent();
			buttonOK.Focus();
			//Load Strring Resource
			StringTable.LoadStringResource();
			labelIE.Text = StringTable.IE_TITLE;
			buttonCancle.Text = StringTable.BUTTON_CANCEL;
			textBoxDesc.Text = StringTable.NET_DESCRIPTION;
		}
		/// <summary>
		/// Picking IE needs no address, so the inputs are disabled and OK is always enabled.
		/// </summary>
		private void radioButtonIE_CheckedChanged(object sender, System.EventArgs e)
		{
			textBoxAddr.Enabled = false;
			textBoxPort.Enabled = false;
			this.m_isChanged = true;
			buttonOK.Enabled = true;
		}
		private void radioButtonNoUse_CheckedChanged(object sender, System.EventArgs e)
		{
			//radioButton check
			textBoxAddr.Enabled = false;
			textBoxPort.Enabled = false;
			this.m_isChanged = true;
			buttonOK.Enabled = true;
		}
		private void radioButtonByHand_CheckedChanged(object sender, System.EventArgs e)
		{
			//radioButton check
			labelAddr.Enabled = true;
			textBoxAddr.Enabled = true;
			labelPort.Enabled = true;
			textBoxPort.Enabled = true;
			this.m_isChanged = true;
			// OK is only turned off here. It is turned back on by the text handlers once both
			// fields hold text.
			if (string.IsNullOrEmpty(textBoxAddr.Text) || string.IsNullOrEmpty(textBoxPort.Text))
			{
				buttonOK.Enabled = false;
			}
		}

		/// <summary>
		/// Stacks the three radios below textBoxDesc with 10-pixel gaps, then puts the address and
		/// port row 30 pixels in from the manual radio.
		/// </summary>
		private void NetManagerPage_SizeChanged(object sender, System.EventArgs e)
		{
			this.radioButtonIE.Location = this.textBoxDesc.Location;
			this.radioButtonNoUse.Left = this.radioButtonIE.Left;
			this.radioButtonNoUse.Top = this.radioButtonIE.Bottom + 10;
			this.radioButtonByHand.Left = this.radioButtonNoUse.Left;
			this.radioButtonByHand.Top = this.radioButtonNoUse.Bottom + 10;
			this.labelAddr.Left = this.radioButtonByHand.Left + 30;
			this.labelAddr.Top = this.radioButtonByHand.Bottom + 10;
			this.textBoxAddr.Left = this.labelAddr.Right;
			this.textBoxAddr.Top = this.labelAddr.Top;
			this.labelPort.Left = this.textBoxAddr.Right + 20;
			this.labelPort.Top = this.labelAddr.Top;
			this.textBoxPort.Left = this.labelPort.Right;
			this.textBoxPort.Top = this.labelPort.Top;
		}

		public override string PageName
		{
			get
			{
				StringTable.LoadStringResource();
				return StringTable.NET_MANAGER_PAGE_NAME;
			}
		}

		protected override string ElementName
		{
			get
			{
				return SengokuMisogiStringTable.NET_MANAGER_PAGE_ELEMENT;
			}
		}

		/// <summary>
		/// Click fires even when the user re-clicks the radio that is already checked, which
		/// CheckedChanged does not, so this still marks the page changed.
		/// </summary>
		private void radioButton_Click(object sender, EventArgs e)
		{
			this.m_isChanged = true;
		}

		/// <summary>
		/// Writes one element with the change flag and the mode number. When neither IE nor
		/// no-proxy is checked, it logs manual mode. Because of the &amp;&amp; chain, each later
		/// write is skipped once an earlier one fails.
		/// </summary>
		public override bool OutputLogInfo(bool bChanged)
		{
			StringTable.LoadStringResource();
			String sCheckedId = "";
			if (this.radioButtonIE.Checked)
			{
				sCheckedId = ((int)NetManagerEnum.IE_Setting).ToString();
			}
			else if (this.radioButtonNoUse.Checked)
			{
				sCheckedId = ((int)NetManagerEnum.No_Use).ToString();
			}
			else
			{
				sCheckedId = ((int)NetManagerEnum.By_Hand).ToString();
			}

			bool bRet = m_dataManager.StartWriteElement(ElementName);
			bRet = bRet && m_dataManager.WriteAttribute(new string[] { BasicPage.m_strChangeAttribute, BasicPage.m_strSettingElement }, new string[] { bChanged.ToString(), sCheckedId});			
			// Only manual mode has address and port children. SetAttributes reads them back in
			// this same order.
			if (this.radioButtonByHand.Checked)// log address and port
			{
				bRet = bRet && m_dataManager.WriteElementString( new string[] { this.m_strAddress, this.m_strPort },
					new string[]{ this.textBoxAddr.Text, this.textBoxPort.Text});
			}

			return bRet && m_dataManager.EndWriteElement();
		}

		/// <summary>
		/// Reads attributes in order and stops at the first one it does not know. A mode number
		/// outside 0 to 2 leaves all three radios unchecked and both inputs disabled.
		/// </summary>
		public override void SetAttributes(XmlReader reader)
		{
			try
			{
				while (reader.MoveToNextAttribute())
				{
					if (reader.Name.Equals(BasicPage.m_strChangeAttribute))
					{
						this.m_isChanged = Convert.ToBoolean(reader.GetAttribute(reader.Name));
					}
					else if (reader.Name.Equals(BasicPage.m_strSettingElement))
					{
						NetManagerEnum iValue = (NetManagerEnum)(Convert.ToInt32(reader.GetAttribute(reader.Name)));
						// The radio handlers below mark the page changed; the loaded flag is kept.
						bool bChanged = this.m_isChanged;
						this.radioButtonIE.Checked = false;
						this.radioButtonNoUse.Checked = false;
						this.radioButtonByHand.Checked = false;
						this.textBoxAddr.Enabled = false;
						this.textBoxPort.Enabled = false;

						switch (iValue)
						{
							case NetManagerEnum.IE_Setting:
								this.radioButtonIE.Checked = true;
								break;
							case NetManagerEnum.No_Use:
								this.radioButtonNoUse.Checked = true;
								break;
							case NetManagerEnum.By_Hand:
								this.radioButtonByHand.Checked = true;
								this.textBoxAddr.Enabled = true;
                                this.textBoxPort.Enabled = true;
								bool bLoopCount = true;
								// Takes the next two elements after the attribute. The first is
								// the address and the second is the port, matching the order
								// OutputLogInfo writes.
								while (reader.Read())
								{
									if (reader.NodeType.Equals(XmlNodeType.Element))
									{
										if (bLoopCount)
										{
											this.textBoxAddr.Text = reader.ReadElementString();
											bLoopCount = false;
										}
										else
										{
											this.textBoxPort.Text = reader.ReadElementString();
											break;
										}
									}
								}
								break;
						}
						this.m_isChanged = bChanged;
					}
					else
					{
						break;
					}
				}
			}
			catch (Exception e)
			{
			}
		}

		/// <summary>
		/// Copies the radio choice and the text boxes into the baseline fields, so a later Cancel
		/// returns to this state. The Addr and Port values it sets are what SaveSetting reads.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			this.m_Port = this.textBoxPort.Text;
			if (this.radioButtonIE.Checked)
			{
				this.m_OldProxyType = 1;
			}
			if (this.radioButtonNoUse.Checked)
			{
				this.m_OldProxyType = 0;
			}
			if (this.radioButtonByHand.Checked)
			{
				this.m_OldProxyType = 2;
			}
			this.Addr = textBoxAddr.Text;
			this.Port = textBoxPort.Text;
			this.m_OldProxyAddr = textBoxAddr.Text;
			this.m_OldProxyPort = textBoxPort.Text;
			// Close Modal Dialog
			this.ParentForm.Close();
		}

		/// <summary>
		/// Reapplies the stored radio flags, then the stored mode, then the stored address and
		/// port. The last step takes precedence for the text boxes.
		/// </summary>
		private void buttonCancle_Click(object sender, System.EventArgs e)
		{
			this.radioButtonIE.Checked = this.m_IE;
			this.radioButtonNoUse.Checked = this.m_NoUse;
			this.radioButtonByHand.Checked = this.m_HandUse;
			this.textBoxPort.Text = this.m_Port;
			switch (this.m_OldProxyType)
			{
				case 0:
					this.radioButtonNoUse.Checked = true;
					break;
				case 1:
					this.radioButtonIE.Checked = true;
					break;
				case 2:
					this.radioButtonByHand.Checked = true;
					break;
				default:
					break;
			}
			this.textBoxAddr.Text = this.m_OldProxyAddr;
			this.textBoxPort.Text = this.m_OldProxyPort;
			// Close Modal Dialog
			this.ParentForm.Close();
		}


		#region property
		/// <summary>
		/// The setter also pushes the value into its text box. The getter returns the stored field,
		/// not the live text, so edits count only after OK or a caller sets it.
		/// </summary>
		public String Addr
		{
			set
			{
				m_Addr = value;
				this.textBoxAddr.Text = this.m_Addr;
			}
			get
			{
				return this.m_Addr;
			}
		}

		public String Port
		{
			set
			{
				m_Port = value;
				this.textBoxPort.Text = this.m_Port;
			}
			get
			{
				return this.m_Port;
			}
		}

		public bool HandUse
		{
			set
			{
				m_HandUse = value;
				this.radioButtonByHand.Checked = this.m_HandUse;
			}
			get
			{
				return this.m_HandUse;
			}
		}

		public bool NoUse
		{
			set
			{
				m_NoUse = value;
				this.radioButtonNoUse.Checked = this.m_NoUse;
			}
			get
			{
				return this.m_NoUse;
			}
		}

		public bool Ie
		{
			set
			{
				m_IE = value;
				this.radioButtonIE.Checked = this.m_IE;
			}
			get
			{
				return this.m_IE;
			}
		}

		public String IESetting
		{
			set
			{
				m_IESetting = value;
				this.textBoxIESetting.Text = this.m_IESetting;
			}
			get
			{
				return this.m_IESetting;
			}
		}
		#endregion property
		#endregion

		#region public  function
		/// <summary>
		/// Write-only. The value is applied as Enabled to the address, port and description
		/// controls and stored in m_Enable; the radios are left unchanged.
		/// </summary>
		public bool setDisable
		{
			set
			{
				this.labelAddr.Enabled = value;
				this.labelPort.Enabled = value;
				this.textBoxAddr.Enabled = value;
				this.textBoxDesc.Enabled = value;
				this.textBoxPort.Enabled = value;
				this.m_Enable = value;
			}
		}
		#endregion

		#region Override base class function
		/// <summary>
		/// 保存设置
		/// </summary>
		/// <returns>保存结果</returns>
		public override bool SaveSetting(bool bWhetherRegeditFolder)
		{
			// Each step runs even after an earlier one fails, and any failure leaves the result
			// false.
			bool bResult = true;

			try
			{
				if (this.radioButtonNoUse.Checked)
				{
					if (!BasicPage.SetINSMgrProxyType(0))
						bResult = false;
				}
				else if (this.radioButtonIE.Checked)
				{
					if (!BasicPage.SetINSMgrProxyType(1))
						bResult = false;
				}
				else if (this.radioButtonByHand.Checked)
				{
					// Mode 2 also sends the address. The port is skipped when Port is empty; a
					// Port that is not a number makes Convert.ToInt32 throw, and the catch then
					// returns false.
					if (!BasicPage.SetINSMgrProxyType(2))
						bResult = false;

					//设置IP地址
					if (!BasicPage.SetINSMgrProxyAddress(Addr))
						bResult = false;

					//设置Port
					if (!string.IsNullOrEmpty(Port) && !BasicPage.SetINSMgrProxyPort(Convert.ToInt32(Port)))
						bResult = false;
				}
			}
			catch (System.Exception sysExp)
			{
				bResult = false;
			}

			//刷新修改状态
			m_bIsChanged = bResult;

			return bResult;
		}
		#endregion

		#region Event process function

		/// <summary>
		/// Turns OK off for an empty address. With an address present, OK turns on only when the
		/// port also has text; otherwise OK is left as it was.
		/// </summary>
		private void textBoxAddr_TextChanged(object sender, EventArgs e)
		{
			sOldAddr = textBoxAddr.Text;
			textBoxAddr.Text = sOldAddr;
			if (string.IsNullOrEmpty(textBoxAddr.Text))
			{
				buttonOK.Enabled = false;
			}
			else if (!String.IsNullOrEmpty(textBoxPort.Text))
			{
				buttonOK.Enabled = true;
			}
		}

		/// <summary>
		/// Keeps the port text a number from 1 to 65535 by falling back to the last good value.
		/// Example: with iOldPort 8080, typing 80800 fails the range check and the text goes back
		/// to 8080.
		/// </summary>
		private void textBoxPort_TextChanged(object sender, EventArgs e)
		{
			int iPortValue = -1;
			if (String.IsNullOrEmpty(textBoxPort.Text))
			{
				// Clearing the field also forgets the last good port, so later bad input reverts
				// to empty rather than to an old port.
				textBoxPort.Text = string.Empty;
				iOldPort = -1;
				buttonOK.Enabled = false;
				return;
			}
			else if (!String.IsNullOrEmpty(textBoxAddr.Text))
			{
				buttonOK.Enabled = true;
			}
			#region Convert
			try
			{
				iPortValue = Int32.Parse(textBoxPort.Text);
			}
			catch
			{
				// Text that does not parse, and also a literal -1, lands here and is treated as
				// invalid.
				iPortValue = -1;
			}
			#endregion

			if (-1 == iPortValue)
			{
				if (-1 == iOldPort)
				{
					textBoxPort.Text = string.Empty;
				}
				else
				{
					textBoxPort.Text = iOldPort.ToString();
				}
				return;
			}

			if (iPortValue <= 65535 && iPortValue > 0)
			{
				iOldPort = iPortValue;
			}

			// Writing the accepted value back also normalizes the text, for example 0080 becomes
			// 80.
			textBoxPort.Text = iOldPort.ToString();
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancle = new System.Windows.Forms.Button();
			radioButtonIE = new System.Windows.Forms.RadioButton();
			radioButtonNoUse = new System.Windows.Forms.RadioButton();
			radioButtonByHand = new System.Windows.Forms.RadioButton();
			labelAddr = new System.Windows.Forms.Label();
			textBoxAddr = new System.Windows.Forms.TextBox();
			labelPort = new System.Windows.Forms.Label();
			textBoxPort = new System.Windows.Forms.TextBox();
			labelIE = new System.Windows.Forms.Label();
			textBoxIESetting = new System.Windows.Forms.TextBox();
			panel1 = new System.Windows.Forms.Panel();
			panel2 = new System.Windows.Forms.Panel();
			panel3 = new System.Windows.Forms.Panel();
			panel1.SuspendLayout();
			panel2.SuspendLayout();
			panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.Location = new System.Drawing.Point(2, 18);
			this.labelTitle.Text = "";
			// 
			// textBoxDesc
			// 
			this.textBoxDesc.Location = new System.Drawing.Point(14, 18);
			this.textBoxDesc.MinimumSize = new System.Drawing.Size(280, 30);
			this.textBoxDesc.Size = new System.Drawing.Size(467, 32);
			this.textBoxDesc.Text = "ネットワークサービスを利用する時のプロキシサーバーの設定を行います。";
			// 
			// radioButtonIE
			// 
			radioButtonIE.AutoSize = true;
			radioButtonIE.FlatStyle = System.Windows.Forms.FlatStyle.System;
			radioButtonIE.Font = new System.Drawing.Font("Meiryo", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
																   ((byte)(0)));
            radioButtonIE.Location = new System.Drawing.Point(27, 33);
            radioButtonIE.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			radioButtonIE.MinimumSize = new Size(187,30);
			radioButtonIE.Name = "radioButtonIE";
			radioButtonIE.Size = new System.Drawing.Size(187, 30);
			radioButtonIE.TabIndex = 3;
			radioButtonIE.UseVisualStyleBackColor = true;
			radioButtonIE.Click +=new EventHandler(radioButton_Click);
			radioButtonIE.CheckedChanged += new System.EventHandler(this.radioButtonIE_CheckedChanged);
			// 
			// radioButtonNoUse
			// 
			radioButtonNoUse.AutoSize = true;
			radioButtonNoUse.Checked = true;
			radioButtonNoUse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			radioButtonNoUse.Font = new System.Drawing.Font("Meiryo", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
																	 ((byte)(0)));
            radioButtonNoUse.Location = new System.Drawing.Point(27, 0);
            radioButtonNoUse.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			radioButtonNoUse.MinimumSize = new Size(93, 30);
			radioButtonNoUse.Name = "radioButtonNoUse";
			radioButtonNoUse.Size = new System.Drawing.Size(93, 30);
			radioButtonNoUse.TabIndex = 2;
			radioButtonNoUse.TabStop = true;
			radioButtonNoUse.UseVisualStyleBackColor = true;
			radioButtonNoUse.Click +=new EventHandler(radioButton_Click);
			radioButtonNoUse.CheckedChanged += new System.EventHandler(this.radioButtonNoUse_CheckedChanged);
			// 
			// radioButtonByHand
			// 
			radioButtonByHand.AutoSize = true;
			radioButtonByHand.FlatStyle = System.Windows.Forms.FlatStyle.System;
			radioButtonByHand.Font = new System.Drawing.Font("Meiryo", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
																	 ((byte)(0)));
            radioButtonByHand.Location = new System.Drawing.Point(27, 107);
            radioButtonByHand.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			radioButtonByHand.MinimumSize = new Size(93,30);
			radioButtonByHand.Name = "radioButtonByHand";
			radioButtonByHand.Size = new System.Drawing.Size(93, 30);
			radioButtonByHand.TabIndex = 5;
			radioButtonByHand.UseVisualStyleBackColor = true;
			radioButtonByHand.Click +=new EventHandler(radioButton_Click);
			radioButtonByHand.CheckedChanged += new System.EventHandler(this.radioButtonByHand_CheckedChanged);
			// 
			// labelAddr
			// 
			labelAddr.AutoSize = true;
			labelAddr.FlatStyle = System.Windows.Forms.FlatStyle.System;
			labelAddr.Font = new System.Drawing.Font("Meiryo", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
															   ((byte)(0)));
            labelAddr.Location = new System.Drawing.Point(7, 4);
			labelAddr.MinimumSize = new Size(58, 30);
			labelAddr.Name = "labelAddr";
			labelAddr.Size = new System.Drawing.Size(58, 30);
			labelAddr.TabIndex = 5;
			labelAddr.Text = "address";
			labelAddr.TextAlign = ContentAlignment.BottomCenter;
			// 
			// textBoxAddr
			// 
			textBoxAddr.Font = new System.Drawing.Font("Meiryo", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
																 ((byte)(0)));
            textBoxAddr.Location = new System.Drawing.Point(87, 0);
            textBoxAddr.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			textBoxAddr.MaxLength = 100;
			textBoxAddr.MinimumSize = new System.Drawing.Size(174, 20);
			textBoxAddr.Name = "textBoxAddr";
			textBoxAddr.Size = new System.Drawing.Size(174, 25);
			textBoxAddr.TabIndex = 6;
			textBoxAddr.TextChanged += new System.EventHandler(this.textBoxAddr_TextChanged);
			// 
			// labelPort
			// 
			labelPort.AutoSize = true;
			labelPort.FlatStyle = System.Windows.Forms.FlatStyle.System;
			labelPort.Font = new System.Drawing.Font("Meiryo", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
															   ((byte)(0)));
            labelPort.Location = new System.Drawing.Point(273, 4);
			labelPort.MinimumSize = new Size(76,30);
			labelPort.Name = "labelPort";
			labelPort.Size = new System.Drawing.Size(76, 30);
			labelPort.TabIndex = 7;
			labelPort.Text = "port";
			labelPort.TextAlign = ContentAlignment.BottomCenter;
			// 
			// textBoxPort
			// 
			textBoxPort.Font = new System.Drawing.Font("Meiryo", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
																((byte)(0)));
            textBoxPort.Location = new System.Drawing.Point(350, 0);
            textBoxPort.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			textBoxPort.MaxLength = 10;
			textBoxPort.MinimumSize = new System.Drawing.Size(80, 20);
			textBoxPort.Name = "textBoxPort";
			textBoxPort.Size = new System.Drawing.Size(80, 25);
			textBoxPort.TabIndex = 7;
			textBoxPort.TextChanged += new System.EventHandler(this.textBoxPort_TextChanged);
			// 
			// labelIE
			// 
			labelIE.AutoSize = true;
            labelIE.Location = new System.Drawing.Point(6, 7);
			labelIE.Name = "labelIE";
			labelIE.Size = new System.Drawing.Size(73, 18);
			labelIE.TabIndex = 8;
			labelIE.Text = "現在の設定:";
			// 
			// textBoxIESetting
			// 
			textBoxIESetting.Location = new System.Drawing.Point(86, 0);
			textBoxIESetting.Name = "textBoxIESetting";
			textBoxIESetting.ReadOnly = true;
			textBoxIESetting.ShortcutsEnabled = false;
			textBoxIESetting.Size = new System.Drawing.Size(344, 25);
			textBoxIESetting.TabIndex = 4;
			textBoxIESetting.TabStop = false;
			// 
			// panel1
			// 
			panel1.Controls.Add(textBoxAddr);
			panel1.Controls.Add(labelPort);
			panel1.Controls.Add(labelAddr);
			panel1.Controls.Add(textBoxPort);
			panel1.Location = new System.Drawing.Point(40, 141);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(434, 48);
			panel1.TabIndex = 11;
			//
			//panel2
			//
			panel2.Controls.Add(panel3);
			panel2.Controls.Add(radioButtonNoUse);
			panel2.Controls.Add(radioButtonIE);
			panel2.Controls.Add(radioButtonByHand);
			panel2.Controls.Add(panel1);
			panel2.Location = new System.Drawing.Point(10, 50);
			panel2.Name = "panel2";
			panel2.Size = new System.Drawing.Size(484, 200);
			panel2.TabIndex = 12;
			//
			//panel3
			//
			panel3.Controls.Add(textBoxIESetting);
			panel3.Controls.Add(labelIE);
			panel3.Location = new System.Drawing.Point(40, 71);
			panel3.Name = "panel3";
			panel3.Size = new System.Drawing.Size(434, 28);
			panel3.TabIndex = 12;
			// 
			// buttonOK
			// 
            this.buttonOK.Location = new System.Drawing.Point(295, 257);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(90, 28);
			this.buttonOK.TabIndex = 10;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancle
			// 
            this.buttonCancle.Location = new System.Drawing.Point(394, 257);
            this.buttonCancle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonCancle.Name = "buttonCancle";
			this.buttonCancle.Size = new System.Drawing.Size(90, 28);
			this.buttonCancle.TabIndex = 11;
			this.buttonCancle.Text = "キャンセル";
			this.buttonCancle.UseVisualStyleBackColor = true;
			this.buttonCancle.Click += new System.EventHandler(this.buttonCancle_Click);
			// 
			// NetManagerPage
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
			this.Controls.Add(this.buttonCancle);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(panel2);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.MinimumSize = new System.Drawing.Size(350, 300);
			this.Name = "NetManagerPage";
			this.Size = new System.Drawing.Size(501, 300);
			this.Load += new System.EventHandler(this.NetManagerPage_Load);
			this.Controls.SetChildIndex(panel2, 0);
			this.Controls.SetChildIndex(this.buttonOK, 0);
			this.Controls.SetChildIndex(this.buttonCancle, 0);
			this.Controls.SetChildIndex(this.labelTitle, 0);
			this.Controls.SetChildIndex(this.textBoxDesc, 0);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			panel3.ResumeLayout(false);
			panel3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Component Designer generated code

		/// <summary>
		/// Runs when the page loads. It sets localized texts, records the radios and text boxes as
		/// the baseline that Cancel returns to, and enables the inputs only in manual mode.
		/// </summary>
		private void NetManagerPage_Load(object sender, EventArgs e)
		{
			StringTable.LoadStringResource();
			this.radioButtonIE.Text = StringTable.RADIO_IE;
			this.radioButtonNoUse.Text = StringTable.PROXY_NOUSE;
			this.radioButtonByHand.Text = StringTable.EPG_REGION_HANDING_SETTING;
			this.labelAddr.Text = StringTable.NET_ADDRESS;
			this.labelPort.Text = StringTable.NET_PORT;
			

			// If no saved state was applied before load, the designer default leaves the no-proxy
			// radio checked, so the baseline is mode 0.
			this.m_IE = this.radioButtonIE.Checked;
			if (this.radioButtonIE.Checked)
			{
				this.radioButtonIE.Select();
				this.m_OldProxyType = 1;
			}

			this.m_NoUse = this.radioButtonNoUse.Checked;
			if (this.radioButtonNoUse.Checked)
			{
				this.radioButtonNoUse.Select();
				this.m_OldProxyType = 0;
			}
			this.m_HandUse = this.radioButtonByHand.Checked;
			if (this.radioButtonByHand.Checked)
			{
				this.radioButtonByHand.Select();
				this.m_OldProxyType = 2;
			}
			this.m_Addr = this.textBoxAddr.Text;
			this.m_Port = this.textBoxPort.Text;
			this.m_OldProxyAddr = this.textBoxAddr.Text;
			this.m_OldProxyPort = this.textBoxPort.Text;

			bool bByHand = false;
			if (this.radioButtonByHand.Checked)
			{
				bByHand = true;

				if (String.IsNullOrEmpty(textBoxAddr.Text) || String.IsNullOrEmpty(textBoxPort.Text))
					buttonOK.Enabled = false;
			}

			textBoxAddr.Enabled = bByHand;
			textBoxPort.Enabled = bByHand;

			// Shows the ProxyServer value from the registry key
			// BasicPage.REGISTRY_INTERNET_SETTING in the read-only box.
			IESetting = ReadFromRegistryCurrent(BasicPage.REGISTRY_INTERNET_SETTING, "ProxyServer");
		}
       #region private var
		private RadioButton radioButtonIE;
		private RadioButton radioButtonNoUse;
		private RadioButton radioButtonByHand;
		private Label labelAddr;
		private TextBox textBoxAddr;
		private Label labelPort;
		private TextBox textBoxPort;
		private Label labelIE;
		private TextBox textBoxIESetting;
		private Panel panel1;
		private Panel panel2;
		private Panel panel3;
		public Button buttonOK;
		private Button buttonCancle;
        #endregion
    }
}
