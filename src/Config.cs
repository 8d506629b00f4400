using System;

namespace LCR1100
{
    /// <summary>
    /// 全局配置
    /// </summary>
    [Serializable]
    public class Config
    {
        /// <summary>
        /// Has no initializer, so it stays null until assigned.
        /// </summary>
        public string APP_VER;                      // 程序版本
        public string MODEL = "";                   // 机型 如: LCR3014C

        public string sComPort = "";                // 端口
        public int nBaud = 115200;                  // 串口比特率
        /// <summary>
        /// Starts at General.type.INVALID_ID rather than a real language index.
        /// </summary>
        public int Language  = General.type.INVALID_ID;      // 语言
        public string sPath = "";                   // 工作目录
        public string sPrefix = "";                 //   预留字段
        /// <summary>
        /// Tells whether sSn holds a read value.
        /// </summary>
        public bool bSN = false;                    // 设备序列号是否已读取
        public string sSn = "";                     // 设备序列号

        public Config()
        {        
        }
    }
}
