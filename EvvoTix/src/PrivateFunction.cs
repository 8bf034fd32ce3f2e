/*
 * Checksum and hex-string helpers for the packet code. GetChecksum and ChecksumOK share one rule:
 * the byte sum written as two big-endian bytes. ByteToHexString renders bytes as two-digit
 * uppercase hex joined by a delimiter, and SearchArrayByArray finds a byte sequence by searching
 * those strings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;

namespace EvvoTix
{
    internal class PrivateFunction
    {
        /// <summary>
        /// A sum of 300 gives [1, 44]; the cast of Sum / 256 keeps only its low eight bits.
        /// </summary>
        internal static byte[] GetChecksum(byte[] _byte)
        {
            int Sum = _byte.Sum(x => x);
            return new byte[] { (byte)(Sum / 256), (byte)(Sum % 256) };
        }

        internal static byte[] GetChecksum(List<byte> _byte)
        {
            int Sum = _byte.Sum(x => x);
            return new byte[] { (byte)(Sum / 256), (byte)(Sum % 256) };
        }

        /// <summary>
        /// Compares the sum of all but the last two bytes, mod 65536, with those two bytes read
        /// big-endian, so [1, 2, 3, 0x00, 0x06] passes; fewer than two bytes fail.
        /// </summary>
        internal static bool ChecksumOK(List<byte> byteList)
        {
            int length = byteList.Count;
            if (length < 2)
            {
                return false;
            }

            byte[] bytesCheckSum = new byte[length - 2];
            byteList.CopyTo(0, bytesCheckSum, 0, length - 2);
            return ((bytesCheckSum.Sum(x => x) % 65536) == ((byteList[length - 2] * 256) + byteList[length - 1]));
        }

        /// <summary>
        /// BYTE 轉成 16進位字串序列
        /// </summary>
        /// <param name="p">byte陣列</param>
        /// <param name="Delimiter">分隔符</param>
        /// <returns></returns>
        internal static string ByteToHexString(byte[] p, string Delimiter)
        {
            StringBuilder sb = new StringBuilder((p?.Length ?? 0) * 3);
            if (p != null)
            {
                for (int i = 0; i < p.Length; i++)
                {
                    sb.Append(p[i].ToString("X2"));
                    if (i != p.Length - 1) { sb.Append(Delimiter); }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 搜尋字串於陣列的位置
        /// </summary>
        internal static int SearchArrayByArray(byte[] bigarray, byte[] littlearray, int startIndex = 0)
        {
            string sbyt = ByteToHexString(bigarray, ",");
            string s = ByteToHexString(littlearray, ",");
            // startIndex is a character offset into the hex string, not a byte offset.
            int index = sbyt.IndexOf(s, startIndex);
            if (index < 0)
            {
                return -1;
            }
            // Each byte takes three characters ("XX,"), so character index 9 maps to byte 3.
            return index == 0 ? 0 : index / 3;
        }
    }
}
