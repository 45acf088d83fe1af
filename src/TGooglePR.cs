/*
 * Fetches a page-rank value for a URL. ReturnPageRank first cuts the URL at its first '&' with
 * CleanURL. It then hashes the URL with GetHash, which runs two StrToNum passes, turns the hash
 * into a check string with CheckHash, and downloads GooglePR_URL plus the URL and check string
 * through GetResponse. The reply's third ':'-separated piece, cut to two characters, is the
 * result, and any failure gives "0". GooglePR_URL is the class's only state and can be replaced
 * before a call.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;

namespace PrilaTix
{
    public class TGooglePR
    {
        /// <summary>
        /// ReturnPageRank appends the cleaned URL, then "&amp;ch=" and the check string, directly
        /// after this value.
        /// </summary>
        private string _GooglePR_URL = @"http://toolbarqueries.google.com/search?client=navclient-auto&ie=UTF-8&oe=UTF-8&features=Rank:&q=info:";
        public string GooglePR_URL
        {
            get { return _GooglePR_URL; }
            set { _GooglePR_URL = value; }
        }

        /// <summary>
        /// Returns the same check string that ReturnPageRank sends, but it hashes the URL as
        /// passed, without the '&amp;' cut. The outer CleanURL only sees digits, so it changes
        /// nothing.
        /// </summary>
        public string URLHash(string _url)
        {
            return (CleanURL(CheckHash(GetHash(_url))));
        }

        public string ReturnPageRank(string _SiteURL)
        {
            string PageRank = "0";
            try
            {
                _SiteURL = CleanURL(_SiteURL);

                string Hash = CheckHash(GetHash(_SiteURL));
                string Response = GetResponse(this._GooglePR_URL + _SiteURL + "&ch=" + Hash);
                string _PR = null;
                if (Response != null)
                {
                    // Splits into at most three pieces and drops empty ones, so the third piece
                    // keeps any later ':'. For example, a reply "a:b:7\n" yields "7\n", which the
                    // next step trims to "7".
                    string[] Split = Response.Split(":".ToCharArray(), 3, StringSplitOptions.RemoveEmptyEntries);
                    try
                    {
                        // With fewer than three pieces, Split[2] throws; the catch below turns
                        // that into null and so into "0". A piece such as "10x" is cut to "10".
                        _PR = Split[2].Replace("\r", "").Replace("\n", "").Replace("\0", "").Trim();
                        if (_PR != null && _PR.Length > 2)
                        {
                            _PR = _PR.Substring(0, 2);
                        }
                    }
                    catch
                    {
                        _PR = null;
                    }
                }

                if (_PR == null)
                {
                    PageRank = "0";
                }
                else if (_PR == "")
                {
                    PageRank = "0";
                }
                else
                {
                    PageRank = _PR;
                }
            }
            catch
            {
                // Also catches the exceptions that GetResponse rethrows, such as WebException, so
                // network failures return "0" instead of propagating.
                PageRank = "0";
            }
            return PageRank;
        }

        /// <summary>
        /// Cuts at the first '&amp;' only when it isn't the first character. For example,
        /// "a/?x=1&amp;y=2" becomes "a/?x=1", while "&amp;x" comes back unchanged.
        /// </summary>
        private string CleanURL(string _SiteURL)
        {
            int pos = _SiteURL.IndexOf('&');
            if (pos != -1)
            {
                if (pos > 0)
                {
                    _SiteURL = _SiteURL.Substring(0, pos);
                }
            }
            return _SiteURL;
        }

        /// <summary>
        /// Reads the body in 8192-byte chunks until Read returns 0, decoding each chunk as ASCII,
        /// so non-ASCII bytes become '?'. Four exception types are rethrown; any other returns "0",
        /// which has no ':' and so ends up as a rank of "0".
        /// </summary>
        private string GetResponse(string _G_URL)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                byte[] buf = new byte[8192];
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_G_URL);
                using (HttpWebResponse rResponse = (HttpWebResponse)request.GetResponse())
                using (Stream resStream = rResponse.GetResponseStream())
                {
                    string tempString = null;
                    int count = 0;
                    do
                    {
                        count = resStream.Read(buf, 0, buf.Length);
                        if (count != 0)
                        {
                            tempString = Encoding.ASCII.GetString(buf, 0, count);
                            sb.Append(tempString);
                        }
                    }
                    while (count > 0);
                    return sb.ToString();
                }
            }
            catch (NotSupportedException)
            {
                throw;
            }
            catch (WebException)
            {
                throw;
            }
            catch (ProtocolViolationException)
            {
                throw;
            }
            catch (InvalidOperationException)
            {
                throw;
            }
            catch
            {
                return "0";
            }
        }

        /// <summary>
        /// Runs StrToNum twice with different seeds and multipliers, regroups bits of the first
        /// result with shifts and masks, and merges in masked bits of the second. It returns the OR
        /// of both parts as a decimal string for CheckHash to parse; any exception gives "0".
        /// </summary>
        private string GetHash(string _SiteURL)
        {
            try
            {
                long h1 = StrToNum(_SiteURL, 0x1505, 0x21);
                long h2 = StrToNum(_SiteURL, 0, 0x1003F);

                h1 >>= 2;
                h1 = ((h1 >> 4) & 0x3FFFFC0) | (h1 & 0x3f);
                h1 = ((h1 >> 4) & 0x3FFC00) | (h1 & 0x3ff);
                h1 = (h1 >> 4) & 0x3C000 | (h1 & 0x3fff);

                long rest = (((h1 & 0x3c0) << 4) | (h1 & 0x3c)) <<
                      2 | (h2 & 0xf0f);

               long rest2 = ((((h1 & 0xFFFFC000) << 4) | (h1 & 0x3c00)) << 10) | (h2 & 0xF0F0000);

                return Convert.ToString(rest | rest2);
                
            }
            catch
            {
                return "0";
            }
        }


        /// <summary>
        /// Drops the hash's sign and computes a Luhn-style check digit from the right: every second
        /// digit is doubled and its digits summed, so 7 gives 14 and then 5. For "12": 2 plus (1
        /// doubled) is 4, and 10 minus 4 is 6, giving "7612".
        /// </summary>
        private string CheckHash(string _HashNum)
        {
            try
            {
                long CheckByte = 0;
                long DigitIndex = 0;

                long _HashLong = Convert.ToInt64(_HashNum);
                if (_HashLong< 0)
                {
                    _HashLong*= -1;
                }

                string _HashStr = _HashLong.ToString();

                int StringLength = _HashStr.Length;

                for (int i = StringLength - 1; i >= 0; i--)
                {
                    char CharAt = _HashStr[i];

                    long CharByte = Convert.ToInt64(CharAt.ToString());


                    if (1 == (DigitIndex % 2))
                    {
                        CharByte += CharByte;
                        CharByte = (CharByte / 10) + (CharByte % 10);
                    }
                    CheckByte += CharByte;
                    DigitIndex++;
                }
                CheckByte %= 10;

                // After the loop DigitIndex equals the digit count, so the halving applies only to an
                // odd digit count with an odd check digit.
                if (0 != CheckByte)
                {
                    CheckByte = 10 - CheckByte;
                    if (1 == (DigitIndex % 2))
                    {
                        if (1 == (CheckByte % 2))
                        {
                            CheckByte >>= 1;
                        }
                    }
                }

                // A nine-digit hash adds 5, which can make the check value two digits (8 becomes
                // 13), so the result length varies.
                if (_HashStr.Length == 9)
                {
                    CheckByte += 5;
                }

                return ("7" + CheckByte.ToString() + _HashStr);
            }
            catch
            {
                return "0";
            }
        }

        /// <summary>
        /// Folds a string into a number. For each character the value is multiplied by _Magic,
        /// reduced modulo 2^32 once it reaches 2^32, and the character code is added. With seed
        /// 0x1505 (5381) and multiplier 0x21 (33), "a" gives 5381 × 33 + 97 = 177670. On an
        /// exception it returns the value reached so far.
        /// </summary>
        private long StrToNum(string _str, long _Chk, long _Magic)
        {
            try
            {
                Int64 I2Pow32 = Convert.ToInt64(Math.Pow(2, 32));
                int StrLenInt = _str.Length;

                for (int i = 0; i < StrLenInt; i++)
                {
                    _Chk *= _Magic;

                    if (_Chk >= I2Pow32)
                    {
                        _Chk = (_Chk - I2Pow32 * Convert.ToInt64(_Chk / I2Pow32));
                        _Chk = _Chk < -2147483648 ? _Chk + I2Pow32 : _Chk;
                    }

                    _Chk += _str[i];
                }
            }
            catch { }

            return _Chk;
        }

    }

}
