/*
 * Sends the text typed by the user as pairs of characters, one pair per rendered frame, attached
 * to each frame that reaches the chosen output device. Form_Load lists renderer devices, hooks the
 * per-frame event and starts a preview of the shared file object. Ticking the checkbox configures
 * and starts the renderer on that same file object. Clicking Send loads the text and raises a
 * flag, and the frame callback then steps m_nCCframe from two fixed control packets to two
 * characters per frame until the text runs out. Both the click handler and the callback are
 * synchronized on the form instance, so they never interleave on the shared text state.
 */
using System;
using System.Data;
using System.Text;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CC608_ANC_Sender
{
    public partial class Form : System.Windows.Forms.Form
    {
        MPLATFORMLib.MRendererClass m_objRenderer = new MPLATFORMLib.MRendererClass();
        MPLATFORMLib.MPreviewClass m_objPreview = new MPLATFORMLib.MPreviewClass();
        MPLATFORMLib.MFileClass m_objFile = new MPLATFORMLib.MFileClass();


        /// <summary>
        /// TextPos moves forward by two per frame while m_nCCframe is 2, and transmission stops
        /// once it reaches or passes TextLength.
        /// </summary>
        private string TextCC;
        private int TextLength;
        private int TextPos;
        private int m_nCCframe;
        private bool m_b608Transmit = false;

        /// <summary>
        /// Video format that the checkbox handler applies to the renderer with eMFT_Convert before
        /// the device is set.
        /// </summary>
        private MPLATFORMLib.M_VID_PROPS Vid = new MPLATFORMLib.M_VID_PROPS { eVideoFormat =  MPLATFORMLib.eMVideoFormat.meVF_720p_30_U };        


        public Form()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            m_objRenderer.OnFrameSafe += new MPLATFORMLib.IMEvents_OnFrameSafeEventHandler(MP_Render_OnFrameSafe);

            //List the output devices; none is chosen until the user picks one
            int nCount;
            m_objRenderer.DeviceGetCount("renderer", out nCount);
            for (int i = 0; i < nCount; i++)
            {
                string strName;
                m_objRenderer.DeviceGetByIndex("renderer", i, out strName);
                ComboBoxRenderers.Items.Add(strName);
            }

            // Binds the preview to the panel's window handle, and the resize handler repeats this
            // same call.
            m_objPreview.PreviewWindowSet("", this.PreviewPanel.Handle.ToInt64());
            m_objPreview.ObjectStart(m_objFile);
        }

        /// <summary>
        /// This event delivers frames for processing
        /// </summary>
        /// <param name="bsChannelID"> The channel on which the frame arrived</param>
        /// <param name="pMFrame"> The frame itself </param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        void MP_Render_OnFrameSafe(string bsChannelID, Object pMFrame)
        {
            // Default packet, which is sent on every frame when no text is queued and on the frame
            // that ends a transmission.
            ushort packet = 0x8080;
            if(m_b608Transmit)
            {
                switch (m_nCCframe)
                {
                    case 0:
                        packet = 0x2614;
                        m_nCCframe += 1;
                        break;
                    case 1:
                        packet = 0x2D14;
                        m_nCCframe += 1;
                        break;
                    case 2:
                        // For "abc", the first pass sends "ab" and sets TextPos to 2, the next
                        // sends "c" padded and sets it to 4, and the third ends transmission and
                        // resets m_nCCframe.
                        if (TextPos >= TextLength)
                        {
                            m_b608Transmit = false;
                            m_nCCframe = 0;
                        }
                        else
                        {
                            if ((TextLength - TextPos) == 1)
                            {
                                // A lone last character is padded with NUL so GetBytes yields the
                                // two bytes ToUInt16 needs. On a little-endian machine the first
                                // character lands in the low byte.
                                packet = BitConverter.ToUInt16(Encoding.ASCII.GetBytes(TextCC.Substring(TextPos, 1) + "\0"), 0);
                            }
                            else
                            {
                                packet = BitConverter.ToUInt16(Encoding.ASCII.GetBytes(TextCC.Substring(TextPos, 2)), 0);
                            }
                            TextPos += 2;
                        }
                        break;
                }
            }

            // The 16-bit packet is handed to MFDataSet as the value itself, not as an address.
            (pMFrame as MPLATFORMLib.IMFFrame).MFDataSet("C608", 0, packet);
            //Releasing  COM object is very important here
            Marshal.ReleaseComObject(pMFrame);            
            GC.Collect();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        private void ButtonSendCC_Click(object sender, EventArgs e)
        {            
            TextCC = TextBoxCC.Text;
            TextPos = 0;
            TextLength = TextCC.Length;
            m_b608Transmit = true;
        }

        private void CheckBoxRenderer_CheckedChanged(object sender, EventArgs e)
        {
            ButtonSendCC.Enabled = CheckBoxRenderer.Checked;

            if (CheckBoxRenderer.Checked)
            {
                try
                {
                    // With no device selected, SelectedItem is null and this throws. The catch
                    // then unchecks the box, which re-enters this handler to close the renderer
                    // and disable Send.
                    string DeviceName = ComboBoxRenderers.SelectedItem.ToString();
                    m_objRenderer.FormatVideoSet(MPLATFORMLib.eMFormatType.eMFT_Convert, ref Vid);
                    m_objRenderer.DeviceSet("renderer", DeviceName, "");
                    m_objRenderer.ObjectStart(m_objFile);
                }
                catch
                {
                    CheckBoxRenderer.Checked = false;
                    System.Windows.Forms.MessageBox.Show("Can't access the device");
                }
            }
            else
            {
                m_objRenderer.ObjectClose();
            }

        }
        private void PreviewPanel_Resize(object sender, EventArgs e)
        {
            if (m_objPreview != null)
            {
                //Reset preview window on resize
                m_objPreview.PreviewWindowSet("", this.PreviewPanel.Handle.ToInt64());
            }
        }
        /// <summary>
        /// Closes the renderer and preview before the file object they were started on.
        /// </summary>
        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_objRenderer.ObjectClose();
            m_objPreview.ObjectClose();
            m_objFile.ObjectClose();

        }
    }
}
