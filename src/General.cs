/*
 * Shared helpers for the user interface. List items can carry an English and a Chinese half, and a
 * combo-box filler shows one half of each item through Local.Text. The language setting is read
 * from the current user's registry. Local.Text reads the registry on every call, so an LCID
 * written by Reg.SetLCID affects all text produced afterward. BinFile saves and loads one object
 * through BinaryFormatter.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Microsoft.Win32;

namespace General
{
    /// <summary>
    /// 公共类型
    /// </summary>
    public class type
    {
        public const int INVALID_ID = -1;                   // 未选择

        // 列表项: Text 为显示文字, Aux 为与仪器收发的字符串
        public class ITEM
        {
            public string Text;
            public string Aux;
            public int Id;

            public ITEM(string sText, string sAux, int nId)
            {
                Text = sText;
                Aux = sAux;
                Id = nId;
            }
        }
    }

    /// <summary>
    /// 控件操作
    /// </summary>
    public class Ctrl
    {
        // 按数组顺序填入列表, 并选中 Aux 相同的项
        public static void CBIAddItem(ComboBox cbi, type.ITEM[] items, string sAux)
        {
            cbi.Items.Clear();
            foreach (type.ITEM item in items)
            {
                // Items are added in array order, so a combo index equals the index into items.
                cbi.Items.Add(Local.Text(item.Text));
            }
            // FindIndex gives -1 when no Aux matches, which leaves nothing selected; the Aux
            // comparison is exact and case-sensitive.
            cbi.SelectedIndex = Array.FindIndex(items, item => item.Aux == sAux);
        }
    }

    /// <summary>
    /// 语言列表项
    /// </summary>
    public class CbiItem
    {
        public string Text;
        public int LCID;

        public CbiItem(string sText, int nLCID)
        {
            Text = sText;
            LCID = nLCID;
        }

        /// <summary>
        /// A ComboBox shows this text when the CbiItem itself is added as an item.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    /// 中英文文字: "English_中文" 或 "中文_English"
    /// </summary>
    public class Local
    {
        public const int LCID_ENGLISH = 1033;
        public const int LCID_CHINESE = 2052;

        public static string Text(string sText)
        {
            // Only the first underscore splits. Example "FUNC_功能": the halves are "FUNC" and "功能";
            // under LCID_ENGLISH bChinese is false and equals bFirstCn (also false), so "FUNC" is
            // returned.
            int nIndex = sText.IndexOf('_');
            if (nIndex < 0)
            {
                return sText;
            }
            string sFirst = sText.Substring(0, nIndex);
            string sSecond = sText.Substring(nIndex + 1);
            bool bFirstCn = HasChinese(sFirst);
            // If both halves contain Chinese, or neither does (as in "/tmp/a_b.csv"), the text is
            // returned whole.
            if (bFirstCn == HasChinese(sSecond))
            {
                return sText;                               // 不是中英文对
            }
            bool bChinese = ATINI.Reg.GetLCID() == LCID_CHINESE;
            return bChinese == bFirstCn ? sFirst : sSecond;
        }

        private static bool HasChinese(string s)
        {
            foreach (char c in s)
            {
                // Range of the CJK Unified Ideographs block.
                if (c >= 0x4E00 && c <= 0x9FFF)
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// 设置文件与注册表
    /// </summary>
    public class ATINI
    {
        // 二进制序列化的设置文件
        public class BinFile
        {
            private string m_sPath;

            public BinFile(string sPath)
            {
                m_sPath = sPath;
            }

            public bool FileExist()
            {
                return File.Exists(m_sPath);
            }

            public void Save(object obj)
            {
                // FileMode.Create overwrites any existing file.
                using (FileStream fs = new FileStream(m_sPath, FileMode.Create))
                {
                    new BinaryFormatter().Serialize(fs, obj);
                }
            }

            // 文件无法读取时返回 null
            public object Load()
            {
                // The file is opened outside the try, so a missing file throws to the caller; only
                // a failed deserialization gives null.
                using (FileStream fs = new FileStream(m_sPath, FileMode.Open, FileAccess.Read))
                {
                    try
                    {
                        return new BinaryFormatter().Deserialize(fs);
                    }
                    catch
                    {
                        return null;
                    }
                }
            }
        }

        // 当前用户注册表中的语言
        public class Reg
        {
            private const string KEY = @"HKEY_CURRENT_USER\Software\LCR1100";

            public static void SetLCID(int nLCID)
            {
                // An int is stored as a DWORD, and the key is created if it is absent.
                Registry.SetValue(KEY, "LCID", nLCID);
            }

            public static int GetLCID()
            {
                // A missing key or missing value yields null here, which falls back to English.
                return (int)(Registry.GetValue(KEY, "LCID", null) ?? Local.LCID_ENGLISH);
            }
        }
    }
}
