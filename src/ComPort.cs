/*
 * Drives a measuring instrument over a serial port with line-based text commands. InitScpi
 * configures the port through SetPort, opens it through Open, then sends *IDN? and keeps the
 * second and fourth comma fields as model and revision. Each of those steps has its own failure
 * status. The Get…828 methods go through Query, which clears the input buffer, writes one line and
 * reads one reply line. The Set…828 methods go through Send, which writes one line and reads
 * nothing. All of them share m_port, so commands only reach the instrument after SetPort and Open
 * have succeeded.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace ATSCPI
{
    /// <summary>
    /// 仪器串口通讯: 一行命令, 查询回一行
    /// </summary>
    public class ComPort
    {
        /// <summary>
        /// Returned by InitScpi in the order of its checks: configure, open, identify.
        /// </summary>
        public enum eCOM_STATUS
        {
            CS_COM_OK,                                      // 已联机
            CS_COM_ERROR,                                   // 串口无法配置
            CS_COM_ERROR2,                                  // 串口无法打开
            CS_COM_ERROR3                                   // 仪器无应答
        }

        /// <summary>
        /// Filled by EnumPorts, which clears it first so repeated calls do not pile up duplicates.
        /// </summary>
        public List<string> sPortList = new List<string>();
        /// <summary>
        /// Null until SetPort succeeds, and null again after it fails; Send then does nothing and
        /// Query returns null.
        /// </summary>
        public SerialPort m_port = null;
        /// <summary>
        /// Set only when InitScpi reaches CS_COM_OK, so a failed attempt keeps the previous model
        /// and revision.
        /// </summary>
        public string m_sModel = "";
        public string m_sMeterRev = "";

        public void EnumPorts()
        {
            sPortList.Clear();
            sPortList.AddRange(SerialPort.GetPortNames());
        }

        public eCOM_STATUS InitScpi(string sPort, int nBaud, int nReserved)
        {
            if (!SetPort(sPort, nBaud))
            {
                return eCOM_STATUS.CS_COM_ERROR;
            }
            if (!Open())
            {
                return eCOM_STATUS.CS_COM_ERROR2;
            }
            // *IDN? -> <maker>,<model>,<serial>,<revision>
            string[] sIdn = (Query("*IDN?") ?? "").Split(',');
            // A silent or timed-out instrument gives null, which becomes "" and splits into one
            // field, so fewer than four fields means no usable answer. Example: "A,B,C,D" gives
            // model "B" and revision "D"; any further fields are ignored.
            if (sIdn.Length < 4)
            {
                return eCOM_STATUS.CS_COM_ERROR3;
            }
            m_sModel = sIdn[1].Trim();
            m_sMeterRev = sIdn[3].Trim();
            return eCOM_STATUS.CS_COM_OK;
        }

        // 关闭已打开的串口并配置新串口
        public bool SetPort(string sPort, int nBaud)
        {
            // The old port is closed before it is replaced, which releases it so the same name can
            // be opened again.
            if (m_port != null)
            {
                m_port.Close();
            }
            try
            {
                m_port = new SerialPort();
                m_port.PortName = sPort;
                m_port.BaudRate = nBaud;
                // Reads and writes that wait longer than 500 ms throw TimeoutException, and Query
                // turns that into null.
                m_port.ReadTimeout = 500;
                m_port.WriteTimeout = 500;
                return true;
            }
            catch
            {
                // Setting an invalid name, such as an empty string, throws, and m_port is then
                // left null.
                m_port = null;
                return false;
            }
        }

        public bool Open()
        {
            try
            {
                // Opening a port that is already open would throw, so Open is only called on a
                // closed port.
                if (!m_port.IsOpen)
                {
                    m_port.Open();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        // 发送一行, 无应答
        private void Send(string sCmd)
        {
            try
            {
                if (m_port != null && m_port.IsOpen)
                {
                    // Any reply to a set command is left unread here; the next Query discards it.
                    m_port.WriteLine(sCmd);
                }
            }
            catch
            {
            }
        }

        // 发送查询并读回一行, 无应答时为 null
        private string Query(string sCmd)
        {
            try
            {
                if (m_port == null || !m_port.IsOpen)
                {
                    return null;
                }
                // Drops stale bytes, such as a late reply to an earlier command, so the line read
                // belongs to this query.
                m_port.DiscardInBuffer();
                m_port.WriteLine(sCmd);
                // ReadLine waits for the newline; Trim then removes a trailing carriage return and
                // spaces.
                return m_port.ReadLine().Trim();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Settings read back as "error" when there is no answer, while the readings below give ""
        /// instead.
        /// </summary>
        private string QuerySetting(string sCmd)
        {
            return Query(sCmd) ?? "error";
        }

        public string GetFunc828()      { return QuerySetting("FUNC?"); }
        public string GetFreq828()      { return QuerySetting("FREQ?"); }
        public string GetLevel828()     { return QuerySetting("LEV?"); }
        public string GetRang828()      { return QuerySetting("RANG?"); }
        public string GetEqu828()       { return QuerySetting("EQU?"); }
        public string GetAper828()      { return QuerySetting("APER?"); }
        public string GetAutoRange828() { return QuerySetting("RANG:AUTO?"); }

        public void SetFunc828(string s)       { Send("FUNC " + s); }
        /// <summary>
        /// Each setter appends its argument after a space, e.g. SetFreq828("100000") sends "FREQ
        /// 100000".
        /// </summary>
        public void SetFreq828(string s)       { Send("FREQ " + s); }
        public void SetLevel828(string s)      { Send("LEV " + s); }
        public void SetRang828(string s)       { Send("RANG " + s); }
        public void SetEqu828(string s)        { Send("EQU " + s); }
        public void SetAper828(string s)       { Send("APER " + s); }
        public void SetAutoRange828(string s)  { Send("RANG:AUTO " + s); }
        public void SetKeypadLock828(string s) { Send("SYST:KEYL " + s); }

        // 读值, 无应答时为 ""
        public string GetMainValue828() { return Query("FETC:MAIN?") ?? ""; }
        public string GetSubValue828()  { return Query("FETC:SUB?") ?? ""; }
    }
}
