/*
 * Static helpers with no shared state: a QR code image builder using the ThoughtWorks encoder, and
 * an RC4 cipher whose ciphertext travels as uppercase hex. EncryptRC4 XORs characters with an RC4
 * keystream and passes the bytes to byteToHexStr; DecryptRC4 parses hex with strToHexByte and XORs
 * with the same keystream. Each call builds a fresh S-box from the key, so the keystream restarts
 * at its first byte every time, which is why decrypting with the same key undoes encryption.
 */
using System;
using System.Drawing;
using ThoughtWorks.QRCode.Codec;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Drawing.Drawing2D;

namespace QRCodeTicketsBoard
{
	/// <summary>
	/// Description of Tools.
	/// </summary>
	class Tools
	{
        /// <summary>
        /// Returns a new bitmap holding the code with a white margin; exceptions from encoding or
        /// drawing are rethrown to the caller.
        /// </summary>
        public static Image CreateCode_Simple(string nr)
        {
            //QR码容量表
            int[] size = new int[10] { 0, 14, 26, 42, 62, 84, 106, 122, 152, 180 };    //纠错级别为M的字符数量

            try
            {
                //编码器设置
                int length = System.Text.Encoding.UTF8.GetBytes(nr).Length; //字节长度
                QRCodeEncoder qrcoder = new QRCodeEncoder();
                qrcoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
                // Sets the pixel size of each module, which fixes the base bitmap size for a given
                // version.
                qrcoder.QRCodeScale = 4;//4
                // Entry i of size is the capacity of version i; index 0 is never compared, because
                // the loop starts at 1. The loop picks the smallest version that fits the UTF-8
                // byte count: for 30 bytes, 14 and 26 are too small and 42 fits, so version 3.
                // Above 180 bytes, version stays 0 and is passed on as is.
                int version = 0;
                for (int i = 1; i < size.Length; i++)
                {
                    if (length <= size[i])
                    {
                        version = i;
                        break;
                    }
                }
                qrcoder.QRCodeVersion = version;
                qrcoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;

                //开始编码d
                Bitmap img = qrcoder.Encode(nr, System.Text.Encoding.GetEncoding("UTF-8"));
                // A 100x100 encoded image gives a 104x104 result bitmap.
                int bottomspace = 4, leftspace = 4;
                int restheight = img.Height + bottomspace;
                int restwidth = img.Width + leftspace;
                Color backcolor = Color.White;
                Bitmap res = new Bitmap(restwidth, restheight);
                Graphics graphics = Graphics.FromImage(res);

                //给绘制质量赋值
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.InterpolationMode = InterpolationMode.High;

                // The rectangle starts at (2,2) and is restwidth - 2 wide, so its far edge meets
                // the bitmap edge; in the example the code is drawn stretched from 100 to 102
                // pixels.
                Rectangle rect = new Rectangle(leftspace / 2, leftspace / 2, restwidth - leftspace / 2, restheight - leftspace / 2);
                graphics.DrawImage(img, rect, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel);

                // A 4-pixel pen is centred on the outline along the bitmap edges, so about half of
                // it falls outside and roughly 2 pixels of white are painted inside each edge.
                Pen mypen = new Pen(backcolor, bottomspace);
                graphics.DrawRectangle(mypen, 0, 0, restwidth, restheight);

                return res;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Each character of str and ckey is taken as its UTF-16 code. The output has two hex
        /// digits per character, so 5 characters give 10 hex characters.
        /// </summary>
        public static string EncryptRC4(string str, string ckey)
        {
            int[] sbox = new int[256];
            for (int i = 0; i < 256; i++)
            {
                sbox[i] = i;
            }
            char[] keychar = ckey.ToCharArray();
            int[] key = new int[keychar.Length];
            for (int i = 0; i < keychar.Length; i++)
            {
                key[i] = keychar[i];
            }
            char[] strchar = str.ToCharArray();
            int[] data = new int[strchar.Length];
            for (int i = 0; i < strchar.Length; i++)
            {
                data[i] = strchar[i];
            }

            int sptr = 0;
            int kptr = 0;
            int klen = key.Length;

            // Key scheduling: sptr = (sptr + S[i] + key[kptr]) mod 256, then S[i] and S[sptr] are
            // swapped, with the key index wrapping so a short key repeats. For key "ab" (97, 98):
            // i=0 gives sptr 97 and swaps S[0] with S[97]; i=1 gives 97+1+98 = 196 and swaps S[1]
            // with S[196].
            for (int i = 0; i < 256; i++)
            {
                int sval = sbox[i];

                sptr += sval + key[kptr];
                // Key characters can be far above 255, and one modulo brings a sum of any size
                // back into 0..255.
                if (sptr >= 256)
                {
                    sptr = sptr % 256;
                }

                sbox[i] = sbox[sptr];
                sbox[sptr] = sval;

                if ((kptr += 1) >= klen)
                {
                    kptr = 0;
                }
            }


            // Keystream generation: i1 steps 1, 2, 3... mod 256, j accumulates S[i1], the two
            // entries swap, and S[(S[i1] + S[j]) mod 256] is the byte for this position. The S-box
            // keeps changing between characters.
            int i1 = 0, j = 0, t = 0;

            int count = data.Length;

            int[] ret = new int[count];
            for (int k = 0; k < count; k++)
            {
                i1++;
                i1 %= 256;

                int sval = sbox[i1];
                j += sval;
                j %= 256;
                sbox[i1] = sbox[j];
                sbox[j] = sval;

                t = sval + sbox[i1];
                t %= 256;

                // XOR with the same keystream undoes itself, which DecryptRC4 relies on.
                ret[k] = data[k] ^ sbox[t];
            }


            byte[] ret1 = new byte[ret.Length];
            for (int i = 0; i < ret.Length; i++)
            {
                // The cast keeps the low 8 bits of each value.
                ret1[i] = (byte)ret[i];
            }
            string str1 = byteToHexStr(ret1);
            return str1;
        }


        /// <summary>
        /// Mirrors EncryptRC4: the same S-box setup and keystream come from the same key. The input
        /// is hex parsed to bytes, and each result byte becomes one character in the range 0..255.
        /// </summary>
        public static string DecryptRC4(string str, string ckey)
        {
            int[] sbox = new int[256];
            for (int i = 0; i < 256; i++)
            {
                sbox[i] = i;
            }

            char[] keychar = ckey.ToCharArray();
            int[] key = new int[keychar.Length];
            for (int i = 0; i < keychar.Length; i++)
            {
                key[i] = keychar[i];
            }

            // Hex text is turned into the ciphertext bytes, two digits per byte.
            byte[] strchar = strToHexByte(str);

            int[] data = new int[strchar.Length];
            for (int i = 0; i < strchar.Length; i++)
            {
                data[i] = strchar[i];
            }

            int sptr = 0;
            int kptr = 0;
            int klen = key.Length;

            for (int i = 0; i < 256; i++)
            {
                int sval = sbox[i];

                sptr += sval + key[kptr];
                if (sptr >= 256)
                {
                    sptr = sptr % 256;
                }

                sbox[i] = sbox[sptr];
                sbox[sptr] = sval;

                if ((kptr += 1) >= klen)
                {
                    kptr = 0;
                }
            }

            int i1 = 0, j = 0, t = 0;

            int count = data.Length;

            int[] ret = new int[count];
            for (int k = 0; k < count; k++)
            {
                i1++;
                i1 %= 256;

                int sval = sbox[i1];
                j += sval;
                j %= 256;
                sbox[i1] = sbox[j];
                sbox[j] = sval;

                t = sval + sbox[i1];
                t %= 256;

                ret[k] = data[k] ^ sbox[t];
            }


            char[] ret1 = new char[ret.Length];
            for (int i = 0; i < ret.Length; i++)
            {
                // Each value is 0..255, since both the data byte and the S-box entry fit in a
                // byte.
                ret1[i] = (char)ret[i];
            }

            string str1 = new string(ret1);

            return str1;
        }

        /// <summary>
        /// A null array gives "". Each byte becomes two uppercase digits, so {0x0A, 0xFF} gives
        /// "0AFF".
        /// </summary>
        public static string byteToHexStr(byte[] bytes)
        {
            string returnStr = "";
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    returnStr += bytes[i].ToString("X2");
                }
            }
            return returnStr;
        }

        /// <summary>
        /// Spaces are removed first, then each pair of digits is parsed in base 16: "0A FF" becomes
        /// "0AFF" and then {0x0A, 0xFF}.
        /// </summary>
        static byte[] strToHexByte(string hexString)
        {
            hexString = hexString.Replace(" ", "");
            if ((hexString.Length % 2) != 0)
                hexString += " ";
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            return returnBytes;
        }
    }
}
