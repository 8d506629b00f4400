/*
 * Encrypts and decrypts strings and files with DES and hashes a string with MD5, passing all data
 * through static fields rather than parameters. Encrypt and Decrypt first build a key with
 * GotValidKey. They then load InputString and the key field, clear OutString, and call DesEncrypt
 * or DesDecrypt. Those routines read the fields, write OutString on success and leave the
 * exception message in NoteMessage on failure. The file routines expect InputFilePath, OutFilePath
 * and EncryptKey or DecryptKey to be set before the call. Every routine uses the same fixed IV
 * with the library's default cipher mode and padding.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

/************************类名：CDesEncryptor**********************************/
/******程序功能：进行数据的DES算法加密解密处理****************************/
/****************实现功能包括：*******************************/
//     1.字符串DES加密解密
//   2.文件的DES加密解密
//   3.MD5码转换
/*****************************************************************/
namespace LCR1100
{
    /// <summary>
    /// 对字符串与文件进行DES加密与解密的类
    /// </summary>
    public class CDesEncryptor
    {
        //used in string encrypt and decrypt
        static private string inputString;
        /// <summary>
        /// DesEncrypt, DesDecrypt and MD5Encrypt set this only on success; the wrappers null it
        /// first so that a result left over from an earlier call is not taken for success.
        /// </summary>
        static private string outString;
        //used in file encrypt and decrypt
        static private string inputFilePath;
        static private string outFilePath;
        //secrect key to encrypt and decrypt
        static private string encryptKey;
        static private string decryptKey;
        //used in saving some useful information
        static private string noteMessage;

        #region 静态方法

        /// <summary>
        /// Returns Base64 ciphertext with each '/' written as the text 0x2f, or "-1" for empty
        /// input or any failure. A null StringIn throws at the Length check, which is outside the
        /// try. Example: a 5-byte UTF-8 input pads to one 8-byte block and gives 12 Base64
        /// characters.
        /// </summary>
        public static string Encrypt(string StringIn, string sKey)
        {
            // Only the first 8 characters of sKey count; the key is padded or cut and then
            // reversed, so Decrypt must be given the same sKey.
            string key = GotValidKey(sKey, 8);

            if (StringIn.Length == 0) return "-1";
            InputString=StringIn;

            EncryptKey = key;
            OutString = null;
            try
            {
                DesEncrypt();
            }
            catch
            {
                return "-1";
            }
            // DesEncrypt catches its own exceptions and only records NoteMessage, so a null
            // OutString is the only way a failure reaches this method.
            if (OutString == null) return "-1";
            // Decrypt turns 0x2f back into '/' before Base64 decoding.
            return OutString.Replace("/", "0x2f");
        }

        /// <summary>
        /// Returns "0" for empty input or any failure, such as a wrong key or malformed Base64,
        /// which DesDecrypt records in NoteMessage.
        /// </summary>
        public static string Decrypt(string StringIn, string sKey)
        {
            string key = GotValidKey(sKey, 8);

            if(StringIn.Length==0)  return "0";
            InputString = StringIn.Replace("0x2f", "/");

            DecryptKey = key;
            OutString = null;
            try
            {
                DesDecrypt();
            }
            catch
            {
                return "0";
            }
            if (OutString == null) return "0";
           return OutString;
        }

        /// <summary>
        /// Builds an 8-character string and returns its first nLength characters in reverse order.
        /// Longer strings are cut to 8 and shorter ones padded with '_'; null becomes the digits 0
        /// to nLength-1 run together. With nLength 8, "abc" becomes "abc_____" and then "_____cba",
        /// "abcdefghij" becomes "hgfedcba", and null becomes "01234567" and then "76543210".
        /// </summary>
        static string GotValidKey(string s, int nLength)
        {
            string t = s;
            char[] ch;

            if(s!=null)
            {
                if (t.Length > 8) t = s.Substring(0, 8);
                else if (s.Length < 8)
                    for (int i = 0; i < 8 - s.Length; i++) t += "_";
            }
            else
            {
                t = "";
                for(int i=0 ;i<nLength;i++) t+=i.ToString();
            }

            ch = t.ToCharArray();
            t = "";
            for (int i = nLength-1; i >= 0; i--) t+= ch[i].ToString();
            return t;
        }

        #endregion

        #region 常用保存DES加解密过程中相关数据处理对象

        /// <summary>
        /// Public accessors over the shared static fields. The file routines read the backing
        /// fields directly, so InputFilePath, OutFilePath and the key must be set through these
        /// before calling them.
        /// </summary>
        public static string InputString
        {
            get { return CDesEncryptor.inputString; }
            set { CDesEncryptor.inputString = value; }
        }
        public static string OutString
        {
            get { return CDesEncryptor.outString; }
            set { CDesEncryptor.outString = value; }
        }
        public static string InputFilePath
        {
            get { return CDesEncryptor.inputFilePath; }
            set { CDesEncryptor.inputFilePath = value; }
        }
        public static string OutFilePath
        {
            get { return CDesEncryptor.outFilePath; }
            set { CDesEncryptor.outFilePath = value; }
        }
        public static string EncryptKey
        {
            get { return CDesEncryptor.encryptKey; }
            set { CDesEncryptor.encryptKey = value; }
        }
        public static string DecryptKey
        {
            get { return CDesEncryptor.decryptKey; }
            set { CDesEncryptor.decryptKey = value; }
        }
        /// <summary>
        /// Holds the last caught exception message; each failure overwrites it and success never
        /// clears it, so it may describe an earlier call.
        /// </summary>
        public static string NoteMessage
        {
            get { return CDesEncryptor.noteMessage; }
            set { CDesEncryptor.noteMessage = value; }
        }

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public CDesEncryptor()
        {
        }

        #region 字符串DES加解密处理方法

        /// <summary>
        /// 字符串DES加密处理
        /// </summary>
        public static void DesEncrypt()
        {
            //加密时所选用的密钥的字节
            byte[] bKeys = null;
            //DES算法要求的第二个参数，即初始化向量
            byte[] bIV = new byte[] { 0xf1, 0x30, 0x2d, 0xfa, 0x17, 0x18, 0x88, 0xa5 };
            // The key bytes are the UTF-8 form of the first 8 key characters. DES needs exactly 8
            // bytes, so a key that encodes to another length makes CreateEncryptor throw into the
            // catch. A key shorter than 8 characters already throws at Substring. FlushFinalBlock
            // writes the padded last block.
            try
            {
                //得到指定的字符串的UTF8编码字节数组
                bKeys = System.Text.Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
                //创建DESCryptoServiceProvider对象
                DESCryptoServiceProvider desEncry = new DESCryptoServiceProvider();
                //把字符串放到byte数组中，得到输入字符串的UTF8得到编码字节数组
                byte[] inputByteArray = System.Text.Encoding.UTF8.GetBytes(inputString);
                //创建内存流
                MemoryStream mStream = new MemoryStream();
                //将数据链接到加密流,并且指定为加密模式
                CryptoStream encStream = new CryptoStream(mStream,
                    desEncry.CreateEncryptor(bKeys, bIV), CryptoStreamMode.Write);
                //使用加密流将数据写入内存流
                encStream.Write(inputByteArray, 0, inputByteArray.Length);
                //加密流清空缓冲区保证字节全部写入
                encStream.FlushFinalBlock();
                //得到加密后的字符串
                outString = Convert.ToBase64String(mStream.ToArray());
            }
            catch (Exception e)
            {
                // OutString is left untouched here, and the wrappers have already set it to null.
                noteMessage = e.Message;
            }
        }

        /// <summary>
        /// 字符串的DES解密处理
        /// </summary>
        public static void DesDecrypt()
        {
            //解密时所选用的密钥的字节
            byte[] bKeys = null;
            //DES算法要求的第二个参数，即初始化向量
            byte[] bIV = new byte[] { 0xf1, 0x30, 0x2d, 0xfa, 0x17, 0x18, 0x88, 0xa5 };
            byte[] inputByteArray = new byte[inputString.Length];
            // A wrong key usually shows up as a padding error at FlushFinalBlock, and malformed
            // input as a FromBase64String error; both end in the catch with OutString unset.
            try
            {
                //得到指定的字符串的UTF8编码字节数组
                bKeys = System.Text.Encoding.UTF8.GetBytes(decryptKey.Substring(0, 8));
                //创建DESCryptoServiceProvider对象
                DESCryptoServiceProvider desEncry = new DESCryptoServiceProvider();
                //把Base64字符串转换为字节数组
                inputByteArray = Convert.FromBase64String(inputString);
                //创建内存流
                MemoryStream mStream = new MemoryStream();
                //将数据链接到解密流,并且指定为解密模式
                CryptoStream desStream = new CryptoStream(mStream,
                    desEncry.CreateDecryptor(bKeys, bIV), CryptoStreamMode.Write);
                //使用解密流将数据写入内存流
                desStream.Write(inputByteArray, 0, inputByteArray.Length);
                //解密流清空缓冲区保证字节全部写入
                desStream.FlushFinalBlock();
                //得到解密后的字符串
                System.Text.Encoding u8 = new System.Text.UTF8Encoding();
                // Decodes as UTF-8, the same encoding DesEncrypt used on the plaintext.
                outString = u8.GetString(mStream.ToArray());
            }
            catch (Exception e)
            {
                noteMessage = e.Message;
            }
        }

        #endregion

        #region 文件的DES加解密处理方法
        /// <summary>
        /// 文件的DES加密处理
        /// </summary>
        public static void FileDesEncrypt()
        {
            //加密时所选用的密钥的字节
            byte[] bKeys = null;
            //DES算法要求的第二个参数，即初始化向量
            byte[] bIV = new byte[] { 0xf1, 0x30, 0x2d, 0xfa, 0x17, 0x18, 0x88, 0xa5 };
            FileStream finFile = null;
            FileStream foutFile = null;
            // The output is opened with OpenOrCreate and then truncated, so a longer existing file
            // keeps no trailing bytes.
            try
            {
                //得到指定的字符串的UTF8编码字节数组
                bKeys = System.Text.Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
                //创建与输入文件关联的文件流
                finFile = new FileStream(inputFilePath,
                    FileMode.Open, FileAccess.Read);
                //创建与加密输出文件关联的文件流，以使向其添加加密后的内容
                foutFile = new FileStream(outFilePath,
                    FileMode.OpenOrCreate, FileAccess.Write);
                //将输出文件长度置0
                foutFile.SetLength(0);
                //创建块大小为100字节
                byte[] bin = new byte[100];
                //保存当前的读出指针位置
                long readPos = 0;
                //保存输入流的长度
                long fileLength = finFile.Length;
                //保存每次真正的读取操作所读取的字节数
                int readByteNumber;
                //创建DESCryptoServiceProvider对象
                DES desEncry = new DESCryptoServiceProvider();
                //将数据链接到加密流,并且指定为加密模式
                CryptoStream encStream = new CryptoStream(foutFile,
                    desEncry.CreateEncryptor(bKeys, bIV), CryptoStreamMode.Write);
                //从原始的文件读取数据,并且写入到加密文件
                while (readPos < fileLength)
                {
                    // Read can return fewer than 100 bytes, so only readByteNumber bytes are
                    // written and counted; for example, a 250-byte file is read as 100, 100 and
                    // 50.
                    readByteNumber = finFile.Read(bin, 0, 100);
                    encStream.Write(bin, 0, readByteNumber);
                    readPos += readByteNumber;
                }
                // Closing the crypto stream writes the final padded block into foutFile; the
                // 250-byte example becomes 256 bytes, the next multiple of 8.
                encStream.Close();
                foutFile.Close();
                finFile.Close();
            }
            catch (Exception e)
            {
                noteMessage = e.Message.ToString();
                //出错时也关闭两个文件流
                if (finFile != null) finFile.Close();
                // Closing foutFile can throw while it flushes, so the call is wrapped to keep the
                // catch from raising; a partly written output file stays on disk.
                try
                {
                    if (foutFile != null) foutFile.Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 文件的DES解密处理
        /// </summary>
        public static void FileDesDecrypt()
        {
            //解密时所选用的密钥的字节
            byte[] bKeys = null;
            //DES算法要求的第二个参数，即初始化向量
            byte[] bIV = new byte[] { 0xf1, 0x30, 0x2d, 0xfa, 0x17, 0x18, 0x88, 0xa5 };
            FileStream finFile = null;
            FileStream foutFile = null;
            try
            {
                //得到指定的字符串的UTF8编码字节数组
                bKeys = System.Text.Encoding.UTF8.GetBytes(decryptKey.Substring(0, 8));
                //创建与输入文件关联的文件流
                finFile = new FileStream(inputFilePath,
                    FileMode.Open, FileAccess.Read);
                //创建与解密输出文件关联的文件流，以使向其添加解密后的内容
                foutFile = new FileStream(outFilePath,
                    FileMode.OpenOrCreate, FileAccess.Write);
                //将输出文件长度置0
                foutFile.SetLength(0);
                //创建块大小为100字节
                byte[] bin = new byte[100];
                //保存当前的读出指针位置
                long readPos = 0;
                //保存输入流的长度
                long fileLength = finFile.Length;
                //保存每次真正的读取操作所读取的字节数
                int readByteNumber;
                //创建DESCryptoServiceProvider对象
                DES desEncry = new DESCryptoServiceProvider();
                //将数据链接到解密流,并且指定为解密模式
                CryptoStream desStream = new CryptoStream(foutFile,
                    desEncry.CreateDecryptor(bKeys, bIV), CryptoStreamMode.Write);
                //从加密的文件读取数据,并且写入到解密文件
                while (readPos < fileLength)
                {
                    // Same chunked loop as FileDesEncrypt; the input must be whole 8-byte blocks
                    // made with the same key and IV.
                    readByteNumber = finFile.Read(bin, 0, 100);
                    desStream.Write(bin, 0, readByteNumber);
                    readPos += readByteNumber;
                }
                // The padding of the last block is checked when this stream closes, so a wrong key
                // typically fails here.
                desStream.Close();
                foutFile.Close();
                finFile.Close();
            }
            catch (Exception e)
            {
                noteMessage = e.Message.ToString();
                //出错时也关闭两个文件流, 并删除不完整的解密文件
                if (finFile != null) finFile.Close();
                if (foutFile != null)
                {
                    try
                    {
                        foutFile.Close();
                    }
                    catch
                    {
                    }
                    // A failed decrypt deletes the output file so that no partial plaintext is
                    // left; this only runs if the output stream was opened.
                    File.Delete(outFilePath);
                }
            }
        }
        #endregion

        #region MD5码转换
        /// <summary>
        /// MD5码转换
        /// </summary>
        public void MD5Encrypt()
        {
            //创建MD5
            MD5 md5 = new MD5CryptoServiceProvider();
            // Although this is an instance method, it reads and writes the static fields. The
            // input is encoded with the system default code page rather than UTF-8, so non-ASCII
            // text can hash differently under another code page. The result is 32 uppercase hex
            // digits with the dashes removed.
            byte[] getHash = md5.ComputeHash(
                System.Text.Encoding.Default.GetBytes(inputString));
            //转换成十六进制字符串
            outString = BitConverter.ToString(getHash).Replace("-", "");
        }
        #endregion   
        
    } 
}
