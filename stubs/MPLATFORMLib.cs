// Stand-in for the media library's COM interop assembly (MPLATFORMLib), its renderer, preview and
// output devices, which can't be had here. It holds only the members that the program calls.
// The renderer plays plain frames on a thread of its own to one of a few stand-in output devices;
// a device prints a line a frame on standard output: its name and the frame's "C608" value.
// The preview keeps its window and source and draws nothing; the file plays nothing.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

namespace MPLATFORMLib
{
    public enum eMVideoFormat { meVF_720p_30_U }

    public enum eMFormatType { eMFT_Convert }

    public struct M_VID_PROPS
    {
        public eMVideoFormat eVideoFormat;
    }

    public interface IMFFrame
    {
        void MFDataSet(string bsName, int nSize, long pbData);
    }

    public delegate void IMEvents_OnFrameSafeEventHandler(string bsChannelID, object pMFrame);

    public class MFrameClass : IMFFrame
    {
        internal readonly Dictionary<string, long> m_mapData = new Dictionary<string, long>();

        public void MFDataSet(string bsName, int nSize, long pbData)
        {
            m_mapData[bsName] = pbData;
        }
    }

    public class MRendererClass
    {
        static readonly string[] s_arrDevices = { "Output 1", "Output 2" };
        static readonly Dictionary<eMVideoFormat, int> s_mapFrameRates = new Dictionary<eMVideoFormat, int> { { eMVideoFormat.meVF_720p_30_U, 30 } };

        M_VID_PROPS m_vidProps;
        string m_strDevice;
        Thread m_thread;
        readonly ManualResetEvent m_evStop = new ManualResetEvent(false);

        public event IMEvents_OnFrameSafeEventHandler OnFrameSafe;

        public void DeviceGetCount(string bsDevType, out int pnCount)
        {
            pnCount = bsDevType == "renderer" ? s_arrDevices.Length : 0;
        }

        public void DeviceGetByIndex(string bsDevType, int nIndex, out string pbsName)
        {
            pbsName = s_arrDevices[nIndex];
        }

        public void DeviceSet(string bsDevType, string bsName, string bsParam)
        {
            if (bsDevType != "renderer" || Array.IndexOf(s_arrDevices, bsName) < 0)
                throw new COMException("Can't open the device " + bsName);
            m_strDevice = bsName;
        }

        public void FormatVideoSet(eMFormatType eType, ref M_VID_PROPS pProps)
        {
            m_vidProps = pProps;
        }

        public void ObjectStart(object pSource)
        {
            m_evStop.Reset();
            m_thread = new Thread(Play) { IsBackground = true };
            m_thread.Start();
        }

        public void ObjectClose()
        {
            if (m_thread == null)
                return;
            m_evStop.Set();
            m_thread.Join();
            m_thread = null;
        }

        void Play()
        {
            int nRate = s_mapFrameRates[m_vidProps.eVideoFormat];
            Stopwatch clock = Stopwatch.StartNew();
            for (long nFrame = 1; ; nFrame++)
            {
                MFrameClass frame = new MFrameClass();
                try
                {
                    OnFrameSafe?.Invoke(m_strDevice, frame);
                }
                catch
                {
                    // As a COM server does, a failing event sink doesn't stop the output.
                }
                frame.m_mapData.TryGetValue("C608", out long nValue);
                Console.WriteLine("{0} 0x{1:X4}", m_strDevice, nValue);
                if (m_evStop.WaitOne(TimeSpan.FromMilliseconds(Math.Max(0, nFrame * 1000.0 / nRate - clock.Elapsed.TotalMilliseconds))))
                    return;
            }
        }
    }

    public class MPreviewClass
    {
        long m_nWindowHandle;
        object m_objSource;

        public void PreviewWindowSet(string bsWindowName, long nWindowHandle)
        {
            m_nWindowHandle = nWindowHandle;
        }

        public void ObjectStart(object pSource)
        {
            m_objSource = pSource;
        }

        public void ObjectClose()
        {
            m_objSource = null;
        }
    }

    public class MFileClass
    {
        public void ObjectClose()
        {
        }
    }
}
