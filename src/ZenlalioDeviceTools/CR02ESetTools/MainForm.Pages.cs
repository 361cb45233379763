/*
 * Builds device command strings from whichever settings tab is selected, then either renders them
 * as a QR image or writes them to open TCP streams; it also finds devices by scanning a subnet on
 * port 2018. Each page builder reads its controls, assembles a JSON-like body behind the Tou
 * prefix, and mostly saves the same values to the ini file. btn_create_Click and NET_CMD_Click use
 * the same tab dispatch and keep the result in the shared sbSql field. Link_button_Click must run
 * first so that tcp_1 and streamToServer_1 exist before NET_CMD_Click writes to them. Scan threads
 * share IP_WG, DEV, DEV_count and Thread_count with Search_b_Click.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ThoughtWorks.QRCode.Codec;
using System.Drawing.Imaging;

using System.Net.Sockets;
using System.Threading;
using System.Net;

using ThoughtWorks.QRCode;
using Newtonsoft.Json;

namespace QRCodeTicketsBoard
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Builds the recognition-page command. Each present setting becomes a quoted
        /// "key":"value", pair with a trailing comma, and CmdCode closes the body, so the braces
        /// wrap a well-formed object. The same values are then written to the RecConfigPage ini
        /// section.
        /// </summary>
        private string Verification()
        {

            StringBuilder ValidationModeMsg = new StringBuilder();

            //*************连接服务器*****************
            string ValidateMode = ValidateMode_0.Checked ? "0" : "1";
            //*************脱机密码***************************
            string OffOn = "";
            // SelectedIndex -1 means nothing is chosen. OffOn then stays empty, and neither
            // OfflineValidate nor QRKey is emitted. Otherwise the mode code is the first character
            // of the item text, so an item whose text starts with "3" gives "3".
            if (OfflineValidate.SelectedIndex > -1)
            {
                string temp = OfflineValidate.SelectedItem.ToString();
                OffOn = temp.Substring(0, 1);
            }

            // QRKey is emitted only for offline modes "3" and "5". It is saved to the ini here,
            // not in the block at the end, so it is stored only when one of those modes is chosen.
            if (OffOn == "3" || OffOn == "5")//脱机二维码密钥
            {
                string strQR = QRKey.Text.Trim();
                ini.IniWriteValue("RecConfigPage", "QRKey", strQR);
                ValidationModeMsg.AppendFormat("\"QRKey\":\"{0}\",", strQR);
            }

            // ValidateMode is always "0" or "1", so this check always passes. The same holds for
            // the other checkbox and radio values below.
            if (ValidateMode.Length > 0)
            {
                ValidationModeMsg.AppendFormat("\"ValidateMode\":\"{0}\",", ValidateMode);
            }
            if (OffOn.Length > 0)
            {
                ValidationModeMsg.AppendFormat("\"OfflineValidate\":\"{0}\",", OffOn);
            }
            //***************ic卡区域验证*************************
            string ICYesNo = "";
            if (isICSer.Checked)
            {
                ICYesNo = "1";
            }
            else
            {
                ICYesNo = "0";
            }
            if (ICYesNo.Length > 0)
            {
                ValidationModeMsg.AppendFormat("\"isICSer\":\"{0}\",", ICYesNo);
            }
            //-----------------
            string ICaddr = "";
            if (ICSerAdd.SelectedIndex > -1)
            {
                ICaddr = ICSerAdd.SelectedItem.ToString();
            }
            if (ICaddr.Length > 0)
            {
                ValidationModeMsg.AppendFormat("\"ICSerAdd\":\"{0}\",", ICaddr);
            }
            //------------
            string ICKey = ICSerKey.Text.Trim();
            if (ICKey.Length > 0)
            {
                ValidationModeMsg.AppendFormat("\"ICSerKey\":\"{0}\",", ICKey);
            }
            //-------------------
            string ICKeyType = ICSerKeyType_A.Checked ? "A" : "B";
            if (ICKeyType.Length > 0)
            {
                ValidationModeMsg.AppendFormat("\"ICSerKeyType\":\"{0}\",", ICKeyType);
            }
            //----------------
            string ICStr0 = ICSubStr_0.Text.Trim();
            string ICStr1 = ICSubStr_1.Text.Trim();
            // The two IC substring fields are joined with a dash, so "2" and "9" give "2-9". Even
            // two empty boxes give "-", so ICSubStr always has a length and is always emitted.
            string ICSubStr = ICStr0 + "-" + ICStr1;
            if (ICSubStr.Length > 0)
            {
                ValidationModeMsg.AppendFormat("\"ICSubStr\":\"{0}\",", ICSubStr);
            }

            //********卡号密钥验证***********
            string CardYesNo = isCardKey.Checked ? "1" : "0";
            if (CardYesNo.Length > 0)
            {
                ValidationModeMsg.AppendFormat("\"isCardKey\":\"{0}\",", CardYesNo);
            }

            //******二维码密钥验证******
            string QRYesNo = isQRKey.Checked ? "1" : "0";
            if (QRYesNo.Length > 0)
            {
                ValidationModeMsg.AppendFormat("\"isQRKey\":\"{0}\",", QRYesNo);
            }

            //********超级密码************
            string SupYesNo = isSuperKey.Checked ? "1" : "0";
            if (SupYesNo.Length > 0)
            {
                ValidationModeMsg.AppendFormat("\"isSuperKey\":\"{0}\",", SupYesNo);
            }
            //------------
            string SupKey = "";
            // The super password is taken only when its checkbox is ticked and the trimmed text is
            // at most 6 characters. For "1234567" (length 7) the message is shown and SupKey stays
            // empty, so SuperKey is omitted, but the rest of the command is still built.
            if (isSuperKey.Checked)
            {
                if (SuperKey.Text.Trim().Length < 7)
                {
                    SupKey = SuperKey.Text.Trim();
                }
                if (SuperKey.Text.Trim().Length > 6)
                {
                    MessageBox.Show("超级密码长度,最多6位数");
                }
            }
            if (SupKey.Length > 0)
            {
                ValidationModeMsg.AppendFormat("\"SuperKey\":\"{0}\",", SupKey);
            }
            //---------------
            string SupValid = SuperKeyValid.Text.Trim().Replace('/', '-');
            // SuperKeyValid depends on SupKey, not on its own text. It is emitted only when a
            // super password was actually accepted above.
            if (SupKey.Length > 0)
            {
                ValidationModeMsg.AppendFormat("\"SuperKeyValid\":\"{0}\",", SupValid);
            }

            //------密钥------
            string keystr = DevPwd.Text.Trim();
            if (keystr.Length > 0)
            {
                ValidationModeMsg.AppendFormat("\"DevPwd\":\"{0}\",", keystr);
            }
            //------------
            string cmd = "5";

            if (cmd.Length > 0)
            {
                // CmdCode is written as an unquoted number and without a trailing comma, so it
                // must stay the last pair. Any new key has to be appended before this block.
                ValidationModeMsg.AppendFormat("\"CmdCode\":{0}", cmd);
            }


            // The prefix sits outside the braces. The body is everything collected above, ending
            // at CmdCode.
            string s = Tou + "{" + ValidationModeMsg + "}";

            //保存至INI
            ini.IniWriteValue("RecConfigPage", "ValidateMode", ValidateMode);
            ini.IniWriteValue("RecConfigPage", "OfflineValidate", OffOn);
            ini.IniWriteValue("RecConfigPage", "isICSer", ICYesNo);
            ini.IniWriteValue("RecConfigPage", "ICSerAdd", ICaddr);
            ini.IniWriteValue("RecConfigPage", "ICSerKey", ICKey);
            ini.IniWriteValue("RecConfigPage", "ICSerKeyType", ICKeyType);
            ini.IniWriteValue("RecConfigPage", "ICSubStr", ICSubStr);
            ini.IniWriteValue("RecConfigPage", "isCardKey", CardYesNo);
            ini.IniWriteValue("RecConfigPage", "isQRKey", QRYesNo);
            ini.IniWriteValue("RecConfigPage", "isSuperKey", SupYesNo);
            ini.IniWriteValue("RecConfigPage", "SuperKey", SupKey);
            ini.IniWriteValue("RecConfigPage", "SuperKeyValid", SupValid);
            ini.IniWriteValue("RecConfigPage", "CmdCode", cmd);

            return s;
        }

        /// <summary>
        /// Builds the output-page command in the same layout as Verification, ending with the
        /// numeric CmdCode 5. The values are saved under the OutputConfigPage ini section.
        /// </summary>
        private string output()
        {

            StringBuilder sbSql = new StringBuilder();
            //**********脉冲类型************
            string RELAY1Type = Relay1Type_0.Checked ? "0" : Relay1Type_2.Checked ? "1" : "2";

            if (RELAY1Type.Length > 0)
            {
                sbSql.AppendFormat("\"Relay1Type\":\"{0}\",", RELAY1Type);
            }

            //*********脉冲时间*************
            string Relay1Time_ = Relay1Time.Text.Trim();
            if (Relay1Time_.Length > 0)
            {
                sbSql.AppendFormat("\"Relay1Time\":\"{0}\",", Relay1Time_);
            }
            //*************韦根输出格式_IC卡*******
            string WGOutIC = WGOutIC_26.Checked ? "26" : WGOutIC_34.Checked ? "34" : "其他";
            if (WGOutIC.Length > 0)
            {
                sbSql.AppendFormat("\"WGOutIC\":\"{0}\",", WGOutIC);
            }

            //*******韦根输出格式_ID卡**************
            string WGOutId = WGOutId_26.Checked ? "26" : WGOutId_34.Checked ? "34" : "66";
            if (WGOutId.Length > 0)
            {
                sbSql.AppendFormat("\"WGOutId\":\"{0}\",", WGOutId);
            }
            //********韦根输出格式_二维码*************
            string WGOutQR = WGOutQR_26.Checked ? "26" : WGOutQR_34.Checked ? "34" : "66";
            if (WGOutQR.Length > 0)
            {
                sbSql.AppendFormat("\"WGOutQR\":\"{0}\",", WGOutQR);
            }

            //***********韦根输出二维码*******************
            string WGOutKey = WGOutKey4.Checked ? "4" : WGOutKey8.Checked ? "8" : "卡格式";
            if (WGOutKey.Length > 0)
            {
                sbSql.AppendFormat("\"WGOutKey\":\"{0}\",", WGOutKey);
            }


            string WgYesNo = "";
            // As with OfflineValidate, the code sent is the first character of the selected item
            // text. With no selection, isWG is left out.
            if (isWG.SelectedIndex > -1)
            {
                string temp = isWG.SelectedItem.ToString();//全线连接项字符
                WgYesNo = temp.Substring(0, 1);
            }
            if (WgYesNo.Length > 0)
            {
                sbSql.AppendFormat("\"isWG\":\"{0}\",", WgYesNo);
            }



            //------密钥------
            string keystr = DevPwd.Text.Trim();
            if (keystr.Length > 0)
            {
                sbSql.AppendFormat("\"DevPwd\":\"{0}\",", keystr);
            }
            //------------
            string cmd = "5";

            if (cmd.Length > 0)
            {
                sbSql.AppendFormat("\"CmdCode\":{0}", cmd);
            }


            string s = Tou + "{" + sbSql + "}";

            ini.IniWriteValue("OutputConfigPage", "Relay1Type", RELAY1Type);
            ini.IniWriteValue("OutputConfigPage", "Relay1Time", Relay1Time_);
            ini.IniWriteValue("OutputConfigPage", "WGOutIC", WGOutIC);
            ini.IniWriteValue("OutputConfigPage", "WGOutId", WGOutId);
            ini.IniWriteValue("OutputConfigPage", "WGOutQR", WGOutQR);
            ini.IniWriteValue("OutputConfigPage", "WGOutKey", WGOutKey);
            ini.IniWriteValue("OutputConfigPage", "isWG", WgYesNo);
            ini.IniWriteValue("OutputConfigPage", "CmdCode", cmd);

            return s;
        }


        /// <summary>
        /// Builds the other-page command. CmdCode is chosen by priority: rb_restart gives 2,
        /// Acquiring gives 4, rb_fu gives 99, and otherwise it is 5. Any checked query button then
        /// forces 9 and adds its field names with a placeholder "1" value. For example, rb_Storage
        /// gives CmdCode 9 with UsersTotal and RecordsTotal.
        /// </summary>
        private string Other()
        {

            StringBuilder sbSql = new StringBuilder();


            string pwd = "";
            //**********密码修改***************
            if (rb_pwd.Checked)
            {
                pwd = tb_pwd.Text.Trim();

            }

            string keystr = DevPwd.Text.Trim();

            int cmd = rb_restart.Checked ? 2 : Acquiring.Checked ? 4 : rb_fu.Checked ? 99 : 5;


            if (rb_Serverinformation.Checked)
            {
                cmd = 9;
                sbSql.AppendFormat("\"ServerIP\":\"{0}\",", "1");
            }
            if (rb_Network.Checked)
            {
                cmd = 9;
                sbSql.AppendFormat("\"IP\":\"{0}\",", "1");
            }
            if (rb_Storage.Checked)
            {
                cmd = 9;
                sbSql.AppendFormat("\"UsersTotal\":\"{0}\",", "1");
                sbSql.AppendFormat("\"RecordsTotal\":\"{0}\",", "1");
            }
            if (rb_deviceID.Checked)
            {
                cmd = 9;
                sbSql.AppendFormat("\"UID\":\"{0}\",", "1");
            }
            if (rb_DevVersion.Checked)
            {
                cmd = 9;
                sbSql.AppendFormat("\"Firmware\":\"{0}\",", "1");
            }


            // The new password is saved to the ini only when the command stayed at code 5. It is
            // stored whether or not it was actually sent.
            if (cmd == 5)
            {
                ini.IniWriteValue("OtherConfigPage", "DevPwdNew", pwd);
            }

            ini.IniWriteValue("OutputConfigPage", "DevPwd", keystr);


            // Here CmdCode carries a trailing comma and comes before the optional fields. DevPwd
            // is written last, without a comma, to close the object.
            sbSql.AppendFormat("\"CmdCode\":{0},", cmd);


            if (pwd.Length > 0 && rb_pwd.Checked)
            {
                sbSql.AppendFormat("\"DevPwdNew\":\"{0}\",", pwd);
            }

            // DateTime is added only when its radio button is checked. btnRefresh_Click sets both
            // that button and the current time before rebuilding.
            if (dtSetSysDateTime.Text.Length > 0 && rb_DateTime.Checked)
            {
                sbSql.AppendFormat("\"DateTime\":\"{0}\",", dtSetSysDateTime.Text.Trim());
            }

            if (keystr.Length > 0)
            {
                sbSql.AppendFormat("\"DevPwd\":\"{0}\"", keystr);
            }


            return Tou + "{" + sbSql + "}";
        }

        /// <summary>
        /// Builds the add command, code 6. The header holds DevPwd and CmdCode, and CmdParams is a
        /// one-element array with the code record. The result has the shape
        /// Tou{"DevPwd":"…","CmdCode":6,"CmdParams":[{…}]}.
        /// </summary>
        private string Add()
        {
            StringBuilder sb = new StringBuilder();
            StringBuilder sbCMD = new StringBuilder();

            //------密钥------
            string keystr = DevPwd.Text.Trim();

            int cmd = 6;
            string param = ""; //目前没有用


            string codeVal = CodeVal.Text.Trim();
            // Q gives "Q" and IDcard gives "I". Any other selection gives "C".
            string codeType = Q.Checked ? "Q" : IDcard.Checked ? "I" : "C";
            string validityStart = ValidityStart.Text.Trim().Replace('/', '-');
            string validityEnd = ValidityEnd.Text.Trim().Replace('/', '-');

            // A checked effective box sends DeleteFlag "0". Otherwise the record is flagged "1".
            string delFlag = effective.Checked ? "0" : "1";

            // DevPwd and CmdCode are both written only when a device password is entered. With an
            // empty password, the header starts directly at CmdParams.
            if (keystr.Length > 0)
            {
                sbCMD.AppendFormat("\"DevPwd\":\"{0}\",", keystr);
                sbCMD.AppendFormat("\"CmdCode\":{0},", cmd);
            }
            // With param empty this key is not written. The only CmdParams key is the array added
            // on return.
            if (param.Length > 0)
            {
                sbCMD.AppendFormat("\"CmdParams\":\"{0}\",", param);
            }

            if (codeVal.Length > 0)
            {
                sb.AppendFormat("\"CodeVal\":\"{0}\",", codeVal);
            }
            if (codeType.Length > 0)
            {
                sb.AppendFormat("\"CodeType\":\"{0}\",", codeType);
            }
            if (validityStart.Length > 0)
            {
                sb.AppendFormat("\"ValidityStart\":\"{0}\",", validityStart);
            }
            if (validityEnd.Length > 0)
            {
                sb.AppendFormat("\"ValidityEnd\":\"{0}\",", validityEnd);
            }
            if (delFlag.Length > 0)
            {
                // DeleteFlag has no trailing comma because it closes the record object.
                sb.AppendFormat("\"DeleteFlag\":\"{0}\"", delFlag);
            }


            string strJson = "[{" + sb + "}]";

            return Tou + "{" + sbCMD + "\"CmdParams\":" + strJson + "}";

        }

        /// <summary>
        /// Builds the dynamic test code. A bracketed list holds the card, view id, start time and
        /// end time, with both times as 14-digit yyyyMMddHHmmss values. The list goes through
        /// Tools.EncryptRC4 with the entered key, and "CB01" is prepended to the result. If the
        /// card or key is empty it returns "", and btn_create_Click then renders nothing.
        /// </summary>
        private string getTestQR()
        {
            string Jstr = "";
            if (testQR_txtCard.Text.Length > 0 && testQR_txtQRKey.Text.Length > 0)
            {
                // Convert.ToDateTime parses the pickers' text, so a value it cannot parse throws
                // FormatException here.
                Jstr = "[" + testQR_txtCard.Text + "," + testQR_txtViewid.Text + "," +
                System.Convert.ToDateTime(testQR_dtStartTime.Text).ToString("yyyyMMddHHmmss") + "," + System.Convert.ToDateTime(testQR_dtEndTime.Text).ToString("yyyyMMddHHmmss") + "]";
                return "CB01" + Tools.EncryptRC4(Jstr, testQR_txtQRKey.Text.Trim());
            }
            else
            {
                return "";
            }

        }

        /// <summary>
        /// Makes the radio buttons in grpOtherPage and pnlOtherPage act as one group. WinForms
        /// groups radio buttons per container, so checking one in the group box clears every button
        /// in the panel, and the reverse. The code is then rebuilt, and the checked caption is
        /// shown in lblMsg.
        /// </summary>
        private void btn_OtherPageRadioButton_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.RadioButton rb = (System.Windows.Forms.RadioButton)sender;//获取发出命令的对象
            if (rb.Checked)
            {
                // 清除 对方的元素
                if (rb.Parent is GroupBox)
                {
                    foreach (Control c in pnlOtherPage.Controls)
                    {
                        if (c is RadioButton)
                        {
                            RadioButton rb1 = (RadioButton)c;
                            rb1.Checked = false;
                        }
                    }
                    // The rebuild happens after the other container is cleared, so Other() sees
                    // only the newly chosen button.
                    btn_create_Click(sender, e);
                    foreach (Control c in grpOtherPage.Controls)
                    {
                        if (c is RadioButton)
                        {
                            RadioButton rb1 = (RadioButton)c;
                            if (rb1.Checked)
                                lblMsg.Text = c.Text;
                        }
                    }

                }
                if (rb.Parent is Panel)
                {
                    foreach (Control c in grpOtherPage.Controls)
                    {
                        if (c is RadioButton)
                        {
                            RadioButton rb1 = (RadioButton)c;
                            rb1.Checked = false;
                        }
                    }
                    btn_create_Click(sender, e);
                    foreach (Control c in pnlOtherPage.Controls)
                    {
                        if (c is RadioButton)
                        {
                            RadioButton rb1 = (RadioButton)c;
                            if (rb1.Checked)
                                lblMsg.Text = c.Text;
                        }
                    }

                }

            }
        }

        /// <summary>
        /// Dispatches on the selected tab to the matching builder, stores the result in the shared
        /// sbSql field, and renders it as a QR image. Each matching branch clears sbSql first. A
        /// tab with no branch keeps whatever the last build left.
        /// </summary>
        private void btn_create_Click(object sender, EventArgs e)
        {
            lblMsg.Text = "";

            // On the other page, lblMsg shows the caption of a checked radio button placed
            // directly on that page.
            if (tab_sys_settings.SelectedTab == OtherConfigPage)
            {
                if (OtherConfigPage.Controls.Count > 0)
                {

                    foreach (Control c in OtherConfigPage.Controls)
                    {
                        if (c is RadioButton)
                        {
                            RadioButton rb = (RadioButton)c;
                            if (rb.Checked)
                                lblMsg.Text = c.Text;
                        }
                    }

                }
            }


            if (tab_sys_settings.SelectedTab == SysConfigPage)
            {
                sbSql = "";
                sbSql += getSysSqlStr();
            }
            if (tab_sys_settings.SelectedTab == AdvancedConfigPage)
            {
                sbSql = "";
                sbSql += getAdvancedSqlStr();
            }
            if (tab_sys_settings.SelectedTab == RecConfigPage)
            {
                sbSql = "";
                sbSql += Verification();
            }

            if (tab_sys_settings.SelectedTab == OutputConfigPage)
            {
                sbSql = "";
                sbSql += output();
            }

            if (tab_sys_settings.SelectedTab == OtherConfigPage)
            {
                sbSql = "";
                sbSql += Other();
            }

            if (tab_sys_settings.SelectedTab == TestQR)
            {
                sbSql = "";
                sbSql += getTestQR();
                lblMsg.Text = "动态测试码\r\n有效期至：" + testQR_dtEndTime.Text;
            }



            if (tab_sys_settings.SelectedTab == Additions)
            {
                sbSql = "";
                sbSql += Add();

            }

            // The link tab builds a fixed code-5 command with a literal prefix instead of Tou. The
            // debug key is "1" when the debug box is ticked and "0" otherwise.
            if (tab_sys_settings.SelectedTab == link)
            {
                sbSql = "";
                if (debug.Checked)
                {
                    sbSql += "_CB_CONFIG_S02E:{\"DevPwd\":\"";
                    sbSql += DevPwd.Text;
                    sbSql += "\",\"CmdCode\":5,\"debug\":\"1\"}";
                }
                else
                {
                    sbSql += "_CB_CONFIG_S02E:{\"DevPwd\":\"";
                    sbSql += DevPwd.Text;
                    sbSql += "\",\"CmdCode\":5,\"debug\":\"0\"}";
                }
            }
            // An empty command skips rendering, which leaves the previous image in pictureBox1.
            if (sbSql == "")
            {
                return;
            }
            // Rendering errors from Tools.CreateCode_Simple are shown in a message box instead of
            // propagating to the event loop.
            try
            {
                Image i = Tools.CreateCode_Simple(sbSql);
                pictureBox1.Image = i;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Turns text into a usable file-name fragment. It trims the text, replaces the characters
        /// Windows forbids in file names and a few control and other characters with "_", and cuts
        /// the result to 150 characters. For example, "a:b?c" becomes "a_b_c".
        /// </summary>
        private string PathTrim(string str)
        {
            str = str.Trim();
            str = str.Replace("/", "_");
            str = str.Replace("\\", "_");
            str = str.Replace("\"", "_");
            str = str.Replace("*", "_");
            str = str.Replace(":", "_");
            str = str.Replace("?", "_");
            str = str.Replace(">", "_");
            str = str.Replace("<", "_");
            str = str.Replace("|", "_");
            str = str.Replace("\x000f", "_");
            str = str.Replace("\x0002", "_");
            str = str.Replace("Ç", "_");
            if (str.Length > 150)
            {
                str = str.Substring(0, 150);
            }
            return str;
        }



        private void btnRC4_Click(object sender, EventArgs e)
        {
            FrmRC4Decode ff = new FrmRC4Decode();
            ff.Show();
        }

        /// <summary>
        /// The poll interval box and its two labels are visible only while query mode is ticked.
        /// </summary>
        private void isQueryCmd_CheckedChanged(object sender, EventArgs e)
        {
            if (isQueryCmd.Checked)
            {
                label1.Visible = true;
                PollInterval.Visible = true;
                label6.Visible = true;
            }
            else
            {
                label1.Visible = false;
                PollInterval.Visible = false;
                label6.Visible = false;
            }
        }

        /// <summary>
        /// The transfer key box and its label follow the isTranSafe checkbox.
        /// </summary>
        private void isTranSafe_CheckedChanged(object sender, EventArgs e)
        {
            if (isTranSafe.Checked)
            {
                label10.Visible = true;
                TranKey.Visible = true;
            }
            else
            {
                label10.Visible = false;
                TranKey.Visible = false;
            }

        }

        /// <summary>
        /// The super password and its validity fields appear only when super password is enabled,
        /// matching the check in Verification.
        /// </summary>
        private void isSuperKey_CheckedChanged(object sender, EventArgs e)
        {
            if (isSuperKey.Checked)
            {

                label30.Visible = true;
                SuperKey.Visible = true;
                label20.Visible = true;
                SuperKeyValid.Visible = true;

            }
            else
            {
                label30.Visible = false;
                SuperKey.Visible = false;
                label20.Visible = false;
                SuperKeyValid.Visible = false;
            }

        }

        /// <summary>
        /// This handler ignores its arguments and reapplies visibility from isICSer.Checked, so it
        /// can be called with null to refresh the IC fields.
        /// </summary>
        private void isICSer_CheckedChanged(object sender, EventArgs e)
        {
            if (isICSer.Checked)
            {
                label24.Visible = true;
                ICSerAdd.Visible = true;

                label21.Visible = true;
                ICSerKey.Visible = true;

                label34.Visible = true;
                ICSerKeyType_A.Visible = true;
                ICSerKeyType_B.Visible = true;

                label26.Visible = true;
                ICSubStr_0.Visible = true;

                label27.Visible = true;
                ICSubStr_1.Visible = true;
            }
            else
            {
                label24.Visible = false;
                ICSerAdd.Visible = false;

                label21.Visible = false;
                ICSerKey.Visible = false;

                label34.Visible = false;
                ICSerKeyType_A.Visible = false;
                ICSerKeyType_B.Visible = false;

                label26.Visible = false;
                ICSubStr_0.Visible = false;

                label27.Visible = false;
                ICSubStr_1.Visible = false;
            }

        }

        /// <summary>
        /// The pulse time field is shown only by the Relay1Type_0 handler. The other relay handlers
        /// hide it whenever they fire, whether the button is being checked or unchecked.
        /// </summary>
        private void Relay1Type_3_CheckedChanged(object sender, EventArgs e)
        {
            label25.Visible = false;
            Relay1Time.Visible = false;
            label38.Visible = false;

        }

        private void Relay1Type_2_CheckedChanged(object sender, EventArgs e)
        {
            label25.Visible = false;
            Relay1Time.Visible = false;
            label38.Visible = false;
        }

        private void Relay1Type_0_CheckedChanged(object sender, EventArgs e)
        {
            label25.Visible = true;
            Relay1Time.Visible = true;
            label38.Visible = true;
        }

        /// <summary>
        /// DHCP disables the static address fields. SetIP_CheckedChanged below enables them again.
        /// </summary>
        private void DHCP_CheckedChanged(object sender, EventArgs e)
        {
            IP.Enabled = false;
            Mask.Enabled = false;
            Gateway.Enabled = false;
            DNS.Enabled = false;
        }

        private void SetIP_CheckedChanged(object sender, EventArgs e)
        {
            IP.Enabled = true;
            Mask.Enabled = true;
            Gateway.Enabled = true;
            DNS.Enabled = true;
        }

        /// <summary>
        /// Text of up to 20 characters, or text that is only whitespace, clears the warning. Text
        /// of 21 or more characters shows it in red.
        /// </summary>
        private void UKey_Leave(object sender, EventArgs e)
        {
            if (UKey.Text.Length < 21 || UKey.Text.Trim() == "")
            {
                label39.Text = "";
            }
            else
            {
                label39.Text = "不能超过20个字符";
                label39.ForeColor = Color.Red;
            }



        }

        private void OfflineValidate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes 3 and 5 show the QR key panel. Verification uses the first character of the
            // item text, so the two agree only while the item order matches those leading digits.
            if (OfflineValidate.SelectedIndex == 3 || OfflineValidate.SelectedIndex == 5)//二维码key
            {
                panel1.Visible = true;
                label23.Visible = true;
                QRKey.Visible = true;
                // An empty key is filled with the default key, which
                // tab_sys_settings_SelectedIndexChanged also uses for the test page.
                if (QRKey.Text.Length == 0)
                    QRKey.Text = "CB1712345678";


                // Each call reapplies the IC field visibility from the checkbox state. The sender
                // and event arguments are not used, so null is accepted.
                isICSer_CheckedChanged(null, null);
                isICSer_CheckedChanged(null, null);
            }
            else
            {
                panel1.Visible = false;
                label23.Visible = false;
                QRKey.Visible = false;
            }
        }

        /// <summary>
        /// Saves the current QR image to a file chosen in a dialog. The path is split at its last
        /// dot and then rejoined, so the saved name equals the chosen name.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (pictureBox1.Image == null)
                {
                    MessageBox.Show("请先加载图片再进行导出!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                SaveFileDialog dialog = new SaveFileDialog();

                dialog.Filter = " 图片文件(*.jpg)|*.jpg|图片文件(*.png)|*.png|图片文件(*.bmp)|*.bmp|所有文件(*.*)|*.*";
                dialog.FilterIndex = 0;
                dialog.RestoreDirectory = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    Bitmap saveImage = null;
                    string fileName = null;

                    // A file name without a dot makes LastIndexOf return -1 and Substring throw.
                    // The catch below then shows the same message as a missing image.
                    string saveFileName = dialog.FileName.Substring(0, dialog.FileName.LastIndexOf('.'));
                    string extension = dialog.FileName.Substring(dialog.FileName.LastIndexOf('.'));

                    // A new Bitmap copy of the displayed image is saved, so the image in
                    // pictureBox1 is untouched.
                    saveImage = new Bitmap(pictureBox1.Image);
                    fileName = saveFileName;
                    fileName += extension;

                    saveImage.Save(fileName);

                    MessageBox.Show("图片导出成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("请先加载图片再进行导出!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }

        /// <summary>
        /// Entering the test tab copies the QR key and view id from the other pages. Empty values
        /// are replaced with the default key and "D001", so getTestQR has input to work with.
        /// </summary>
        private void tab_sys_settings_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (tab_sys_settings.SelectedTab == TestQR)
            {
                testQR_txtQRKey.Text = QRKey.Text;
                testQR_txtViewid.Text = ViewId.Text;

                if (testQR_txtQRKey.Text.Length == 0)
                    testQR_txtQRKey.Text = "CB1712345678";

                if (testQR_txtViewid.Text.Length == 0)
                    testQR_txtViewid.Text = "D001";


            }
        }

        /// <summary>
        /// The quick buttons only set the end-time text. The end-time control's ValueChanged
        /// handler then rebuilds the code.
        /// </summary>
        private void testQR_btn5M_Click(object sender, EventArgs e)
        {
            testQR_dtEndTime.Text = DateTime.Now.AddMinutes(5).ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void testQR_btn10M_Click(object sender, EventArgs e)
        {
            testQR_dtEndTime.Text = DateTime.Now.AddMinutes(10).ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void testQR_btn30M_Click(object sender, EventArgs e)
        {
            testQR_dtEndTime.Text = DateTime.Now.AddMinutes(30).ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void testQR_btn2H_Click(object sender, EventArgs e)
        {
            testQR_dtEndTime.Text = DateTime.Now.AddHours(2).ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void testQR_btnToday_Click(object sender, EventArgs e)
        {
            // "Today" means the last second of the current day, 23:59:59.
            testQR_dtEndTime.Text = DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59";
        }

        private void testQR_btn1Y_Click(object sender, EventArgs e)
        {
            testQR_dtEndTime.Text = DateTime.Now.AddYears(1).ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// Rebuilds the QR code whenever the test end time changes, so the displayed code always
        /// carries the current expiry.
        /// </summary>
        private void testQR_dtEndTime_ValueChanged(object sender, EventArgs e)
        {
            btn_create_Click(sender, e);
        }

        /// <summary>
        /// Index 3 of the Wiegand list shows the custom value box and its label.
        /// </summary>
        private void isWG_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isWG.SelectedIndex == 3)
            {
                label41.Visible = true;
                CustomWGVal.Visible = true;
            }
            else
            {
                label41.Visible = false;
                CustomWGVal.Visible = false;

            }
        }

        /// <summary>
        /// Ticks the date-setting option and stamps the current time before rebuilding, so the
        /// generated command sets the device clock to now.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            rb_DateTime.Checked = true;
            dtSetSysDateTime.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            btn_create_Click(sender, e);
        }

        private void label47_Click(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Opens a TCP connection to the entered address on port 2018. The stream is kept in
        /// streamToServer_1 for NET_CMD_Click, and NET_CMD is enabled only after the connect
        /// succeeds. Connection failures are shown as a message.
        /// </summary>
        private void Link_button_Click(object sender, EventArgs e)
        {
            if (Device_IP.Text == string.Empty)
            {
                return;
            }
            else
            {
                try
                {

                    tcp_1 = new TcpClient();
                    tcp_1.Connect(Device_IP.Text, 2018);
                    if (tcp_1.Connected)
                    {
                        streamToServer_1 = tcp_1.GetStream();

                        NET_CMD.Enabled = true;
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

        }


        private void Set_NET_CMD_Enabled(bool set)
        {
            NET_CMD.Enabled = set;
        }

        /// <summary>
        /// Closes the first connection. NET_CMD is disabled only while Link_button_2 is enabled.
        /// </summary>
        private void OFFLink_button_Click(object sender, EventArgs e)
        {
            tcp_1.Close();
            if (Link_button_2.Enabled)
                NET_CMD.Enabled = false;

        }

        /// <summary>
        /// Uses the same tab dispatch as btn_create_Click, but sends the command bytes over TCP
        /// instead of rendering them. The text is encoded with Encoding.Default, the system ANSI
        /// code page.
        /// </summary>
        private void NET_CMD_Click(object sender, EventArgs e)
        {
            lblMsg.Text = "";

            if (tab_sys_settings.SelectedTab == OtherConfigPage)
            {
                if (OtherConfigPage.Controls.Count > 0)
                {

                    foreach (Control c in OtherConfigPage.Controls)
                    {
                        if (c is RadioButton)
                        {
                            RadioButton rb = (RadioButton)c;
                            if (rb.Checked)
                                lblMsg.Text = c.Text;
                        }
                    }

                }
            }


            if (tab_sys_settings.SelectedTab == SysConfigPage)
            {
                sbSql = "";
                sbSql += getSysSqlStr();
            }
            if (tab_sys_settings.SelectedTab == AdvancedConfigPage)
            {
                sbSql = "";
                sbSql += getAdvancedSqlStr();
            }
            if (tab_sys_settings.SelectedTab == RecConfigPage)
            {
                sbSql = "";
                sbSql += Verification();
            }

            if (tab_sys_settings.SelectedTab == OutputConfigPage)
            {
                sbSql = "";
                sbSql += output();
            }

            if (tab_sys_settings.SelectedTab == OtherConfigPage)
            {
                sbSql = "";
                sbSql += Other();
            }

            if (tab_sys_settings.SelectedTab == TestQR)
            {
                sbSql = "";
                sbSql += getTestQR();
                lblMsg.Text = "动态测试码\r\n有效期至：" + testQR_dtEndTime.Text;
            }



            if (tab_sys_settings.SelectedTab == Additions)
            {
                sbSql = "";
                sbSql += Add();

            }

            if (tab_sys_settings.SelectedTab == link)
            {
                sbSql = "";
                if (debug.Checked)
                {
                    sbSql += "_CB_CONFIG_S02E:{\"DevPwd\":\"";
                    sbSql += DevPwd.Text;
                    sbSql += "\",\"CmdCode\":5,\"debug\":\"1\"}";
                }
                else
                {
                    sbSql += "_CB_CONFIG_S02E:{\"DevPwd\":\"";
                    sbSql += DevPwd.Text;
                    sbSql += "\",\"CmdCode\":5,\"debug\":\"0\"}";
                }
            }

            if (sbSql == "")
            {
                return;
            }

            byte[] cmdBytes = System.Text.Encoding.Default.GetBytes(sbSql);

            // tcp_1 must have been created by Link_button_Click before this point, because it is
            // read without any null check.
            if (tcp_1.Connected)
            {
                streamToServer_1.Write(cmdBytes, 0, cmdBytes.Length);

            }
            else
            {

            }


            // When the second connection is down, the UI is reset for a reconnect. The receive
            // thread is stopped by clearing tcp_Thread_flag and aborting tcp_2_Thread.
            if (tcp_2.Connected)
            {

                streamToServer_2.Write(cmdBytes, 0, cmdBytes.Length);

            }
            else
            {
                read_data_but.Enabled = false;
                Link_button_2.Enabled = true;
                NET_CMD.Enabled = false;
                Device_Select.Enabled = true;
                Device_IP.Enabled = true;
                debug_text.Text += "\r\n网络已断开，请重新连接\r\n";
                debug_text.Select(debug_text.Text.Length, 0);
                debug_text.ScrollToCaret();
                tcp_Thread_flag = false;
                tcp_2_Thread.Abort();
            }


        }



        /// <summary>
        /// This is the target of the InitMainUI delegate that scan threads call through Invoke, so
        /// the list is changed on the UI thread.
        /// </summary>
        private void ShowDevMsg(string ip)
        {
            Device_Select.Items.Add(ip);
        }
        /// <summary>
        /// Scans the gateway's subnet for devices. A gateway text w.x.y.z gives the prefix
        /// "w.x.y.", and one background thread probes each host from 2 to 254.
        /// </summary>
        private void Search_b_Click(object sender, EventArgs e)
        {
            DEV_count = 0;
            Device_Select.Items.Clear();
            if (WG_TEXT.Text == string.Empty)
            {
                MessageBox.Show("网关不能为空");
            }
            else
            {
                Search_But.Enabled = false;
                // 253 is the number of hosts from 2 to 254. Each Scan decrements this count when
                // it finishes, so zero means the scan is complete.
                Thread_count = 253;
                // Text with fewer than three dots makes the Split indexing throw
                // IndexOutOfRangeException here.
                IP_WG = WG_TEXT.Text.Split('.')[0] + "." + WG_TEXT.Text.Split('.')[1] + "." + WG_TEXT.Text.Split('.')[2] + ".";
                myMainUI = new InitMainUI(ShowDevMsg);

                for (int i = 2; i <= 254; i++)
                {
                    Thread newThread = new Thread(new ParameterizedThreadStart(Scan));
                    newThread.IsBackground = true;
                    newThread.Start(i);
                    // The 2 ms pause staggers the thread starts instead of launching all 253 at
                    // once.
                    Thread.Sleep(2);
                }
            }
        }

        /// <summary>
        /// Probes one host on port 2018 and waits at most 2 seconds to connect. On success it
        /// queries the device, parses the reply into DEV_C, lists the device on the UI thread, and
        /// stores it in the next DEV slot. All exceptions are swallowed, and the finally block
        /// always counts the thread as done.
        /// </summary>
        public void Scan(object host)
        {
            int i = (int)host;
            uint scan_cnt = 0;//循环三次，不等于，跳出循环
            DEV_C dev;
            string scan_ip = IP_WG + i.ToString();
            TcpClient client = new TcpClient();

            try
            {
                IAsyncResult result = client.BeginConnect(IPAddress.Parse(scan_ip), 2018, null, null);//异步连接

                bool success = result.AsyncWaitHandle.WaitOne(2000);    //等待2秒，然后超时

                // A connect that does not finish within the timeout simply returns. The finally
                // block still decrements Thread_count and closes the client.
                if (!success)
                {
                    return;
                }
                else if (client.Connected)
                {                 
                    NetworkStream stream = client.GetStream();
                    string getstring;

                    // Each pass waits 2 seconds, sends the code-4 query with the device password,
                    // and reads once into a 6000-byte buffer. Passes 1 to 3 send. On the fourth
                    // pass scan_cnt becomes 4 and the thread returns without recording a device.
                    do
                    {
                        Thread.Sleep(2000);
                        scan_cnt++;
                        if (scan_cnt > 3) return;

                        byte[] data = Encoding.Default.GetBytes("_CB_CONFIG_S02E:{\"DevPwd\":\"" + DevPwd.Text + "\",\"CmdCode\":4}");

                        stream.Write(data, 0, data.Length);

                        //***********基础字节组*************
                        byte[] buf = new byte[6000];
                        //**********显示读写数据字符************
                        getstring = "";

                        int k = stream.Read(buf, 0, buf.Length);
                        getstring = getstring + Encoding.ASCII.GetString(buf, 0, k);
                        // Keeps the text between the first and second "{" and puts the opening
                        // brace back. For example, "X{\"IP\":\"a\"}" becomes "{\"IP\":\"a\"}". A
                        // reply with no brace becomes just "{".
                        string body = getstring.Contains("{") ? getstring.Split('{')[1] : "";
                        getstring = "{" + body;

                        // The loop ends as soon as the reply contains the command marker or "IP".
                        // Otherwise it retries until the three attempts are used up.
                        if (getstring.IndexOf("_CB_CONFIG_S02E") != -1 || getstring.IndexOf("IP") != -1)
                        {
                            break;
                        }

                    } while (true);

                    // The trimmed reply is parsed into DEV_C. Its IP, UID and SN values make up
                    // the list entry shown to the user.
                    dev = JsonConvert.DeserializeObject<DEV_C>(getstring);
                    //IP，序列号，UID         
                    this.Invoke(myMainUI, dev.IP + " (UID:" + dev.UID + ",SN:" + dev.SN + ")");
                    Application.DoEvents();
                    // The lock serializes the scan threads so that each device gets its own DEV
                    // slot and DEV_count advances once per device.
                    lock (DEV)
                    {
                        DEV[DEV_count] = dev;
                        DEV_count += 1;
                    }

                    stream.Close();
                    DEV_flag = true;
                   
                }
            }
            catch (Exception)
            {
               
            }
            finally
            {
                // Interlocked keeps the shared countdown correct while many scan threads finish at
                // the same time.
                Interlocked.Decrement(ref Thread_count);
                client.Close();
            }
        }
    }
}
