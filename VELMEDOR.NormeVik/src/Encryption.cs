/*
 * Turns text into a Base64 string of DES ciphertext and back, and wraps both directions for files.
 * EncryptString and DecryptString do the work: text is converted with Shift_JIS, encrypted or
 * decrypted by a DES provider whose key and IV are both the ASCII bytes of one constant, and
 * carried as Base64. The four file methods only read or write a whole Shift_JIS file around those
 * two calls. No method throws: each catch writes the exception through the shared logger and
 * returns false, and the out strings start empty so they are defined on failure.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// NormeVik 暗号化あるいは復号化を行うクラス
    /// </summary>
    /// <remarks>
    /// Program Name : Encryptionクラス<br></br>
    /// Create Date  : 2013.02.01<br></br>
    /// </remarks>
    internal class Encryption
    {
        /// <summary>
        /// Its ASCII bytes become both the DES key and the IV in every call, so encryption and
        /// decryption match only while this value is unchanged. Its byte length must be one DES
        /// accepts, eight bytes, or setting Key throws and the methods return false.
        /// </summary>
        private const string SCRETKEY = "YOUR_KEY";

        /// <summary>
        /// Shared by all methods; each catch block writes the exception through it before returning
        /// false.
        /// </summary>
        private static VELMEDOR.NCFrameWork.NCLogger _logger = VELMEDOR.NCFrameWork.NCLogger.GetInstance();
        /// <summary>
        /// Used only for its IsEmpty check, which decides whether the two string methods do any
        /// work.
        /// </summary>
        private static VELMEDOR.NCFrameWork.NCPublicFunction _pFunc = new VELMEDOR.NCFrameWork.NCPublicFunction();

        // 暗号化メソッド
        /// <summary>
        /// 引数として受け取ったテキストを暗号化します。
        /// </summary>
        /// <param name="strData">暗号化する文字列</param>
        /// <param name="strEncrypt">暗号化後の文字列</param>
        /// <returns>true:正常終了 false:エラー</returns>
        public static bool EncryptString(string strData, out string strEncrypt)
        {
            bool bRet = false;
            strEncrypt = "";

            try
            {
                // When IsEmpty reports the input empty, nothing is encrypted: bRet stays false and
                // strEncrypt stays empty, so callers get false for an empty text.
                if (_pFunc.IsEmpty(strData) == false)
                {
                    // 暗号化プロバイダを生成
                    var cryptProvider = new DESCryptoServiceProvider();
                    // Only Key and IV are set, so the provider's defaults of CBC mode and PKCS7
                    // padding apply. A 5-byte Shift_JIS input becomes one 8-byte block and 12
                    // Base64 characters; an 8-byte input gets a full padding block, giving 16
                    // bytes and 24 characters.
                    cryptProvider.Key = Encoding.ASCII.GetBytes(SCRETKEY);
                    cryptProvider.IV = Encoding.ASCII.GetBytes(SCRETKEY);


                    // 暗号化オブジェクトを生成する
                    ICryptoTransform tEncryptor = cryptProvider.CreateEncryptor();

                    using (var memStream = new MemoryStream())
                    {
                        using (var encStream = new CryptoStream(memStream, tEncryptor, CryptoStreamMode.Write))
                        {
                            // 暗号化する文字をバイト配列にする(要System.Text)
                            byte[] plainTextBytes = Encoding.GetEncoding("SHIFT_JIS").GetBytes(strData);

                            // 暗号化
                            encStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                            // Closing the CryptoStream writes the final padded block, so reading
                            // memStream before this would miss it. It also closes memStream, but
                            // ToArray still returns the contents of a closed MemoryStream.
                            encStream.Close();

                            // メモリストリームの値を配列に格納
                            byte[] encodingResultBytes = memStream.ToArray();

                            // 暗号化ファイルの文字列はBase64でエンコード
                            strEncrypt = Convert.ToBase64String(encodingResultBytes, Base64FormattingOptions.None);

                            // メモリストリームを閉じる
                            memStream.Close();
                        }
                    }
                    // Reached only when no step threw, so true means strEncrypt holds the full
                    // Base64 text.
                    bRet = true;
                }
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
                bRet = false;
            }

            //戻り値
            return bRet;
        }

        // 復号化メソッド
        /// <summary>
        /// 引数として受け取ったテキストを復号化します。
        /// </summary>
        /// <param name="strData">暗号化してある文字列</param>
        /// <param name="strDecrypt">復号化後の文字列</param>
        /// <returns>true:正常終了 false:エラー</returns>
        public static bool DecryptString(string strData, out string strDecrypt)
        {
            bool bRet = false;
            strDecrypt = "";

            try
            {
                // Same empty rule as encryption: empty input returns false with strDecrypt left
                // empty.
                if (_pFunc.IsEmpty(strData) == false)
                {
                    // 暗号化プロバイダを生成
                    var cryptProvider = new DESCryptoServiceProvider();

                    // Key, IV and the default mode and padding are the same as in EncryptString,
                    // which is what lets its output decrypt here.
                    cryptProvider.Key = Encoding.ASCII.GetBytes(SCRETKEY);
                    cryptProvider.IV = Encoding.ASCII.GetBytes(SCRETKEY);

                    // メモリストリームを生成 暗号化されたデータをMemoryStream変換
                    using (var memStream = new MemoryStream(Convert.FromBase64String(strData)))
                    {
                        // 復号化オブジェクトを生成する
                        ICryptoTransform tDecryptor = cryptProvider.CreateDecryptor();

                        // By this point strData has already been Base64-decoded, so non-Base64
                        // input has thrown into the catch. This stream decrypts only as it is
                        // read.
                        using (var decStream = new CryptoStream(memStream, tDecryptor, CryptoStreamMode.Read))
                        {
                            // ReadToEnd pulls all decrypted bytes through the Shift_JIS decoder.
                            // Corrupt or foreign ciphertext throws here on its padding, and the
                            // catch logs it and returns false.
                            using (var sr = new StreamReader(decStream, Encoding.GetEncoding("shift_jis")))
                            {
                                //復号化したデータを取り出し
                                strDecrypt = sr.ReadToEnd();
                                sr.Close();
                            }
                            decStream.Close();
                        }
                        memStream.Close();
                    }
                    bRet = true;
                }
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
                bRet = false;
            }

            //戻り値
            return bRet;
        }

        // 暗号化ファイル書込メソッド
        /// <summary>
        /// 暗号化したテキストファイルを作成します。
        /// </summary>
        /// <param name="strInputFile">暗号化する元のファイル名(パス含む)</param>
        /// <param name="strOutputFile">暗号化後のファイル名(パス含む)</param>
        /// <returns>true:正常終了 false:エラー</returns>
        public static bool EncryptFile(string strInputFile, string strOutputFile)
        {
            bool bRet = false;

            try
            {
                string strPassword = "";
                string strInputString = "";

                // 入力ファイルを読み込みストリーム作成
                using (var reader = new StreamReader(strInputFile, Encoding.GetEncoding("shift_jis")))
                {
                    //入力ファイルを暗号化
                    strInputString = reader.ReadToEnd();
                    reader.Close();

                    // The whole file is read as Shift_JIS and the reader is closed before the
                    // output is opened, so the output may name the same path as the input. An
                    // empty file makes EncryptString return false, so no output is written and
                    // false is returned.
                    if (EncryptString(strInputString, out strPassword) == true)
                    {
                        // 出力ファイルを書き込みストリーム作成
                        using (var writer = new StreamWriter(strOutputFile, false, Encoding.GetEncoding("shift_jis")))
                        {
                            // 暗号化した文字列を出力
                            writer.Write(strPassword);
                            writer.Close();
                            // Set only after the Base64 text has been written and the writer
                            // closed.
                            bRet = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
                bRet = false;
            }

            //戻り値
            return bRet;
        }

        // 復号化ファイル書込メソッド
        /// <summary>
        /// 復号化したテキストファイルを作成します。
        /// </summary>
        /// <param name="strInputFile">復号化する暗号化されたファイル名(パス含む)</param>
        /// <param name="strOutputFile">復号化後のファイル名(パス含む)</param>
        /// <returns>true:正常終了 false:エラー</returns>
        public static bool DecryptFile(string strInputFile, string strOutputFile)
        {
            bool bRet = false;

            try
            {
                string strInputString = "";
                string strDecrypt = "";

                //入力ファイルを読み込みストリーム作成
                using (var reader = new StreamReader(strInputFile, Encoding.GetEncoding("shift_jis")))
                {
                    //入力ファイルの文字列を取得
                    strInputString = reader.ReadToEnd();
                    // The input must hold Base64 text produced with the same key. As in
                    // EncryptFile, the reader closes first, and the output file is created or
                    // replaced only if decryption succeeds.
                    reader.Close();

                    // 文字列を復号化する
                    if (DecryptString(strInputString, out strDecrypt))
                    {
                        // 出力ファイルを書き込みストリーム作成
                        using (var writer = new StreamWriter(strOutputFile, false, Encoding.GetEncoding("shift_jis")))
                        {
                            // 復号化した文字列を出力
                            writer.Write(strDecrypt);
                            writer.Close();
                            bRet = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
                bRet = false;
            }

            //戻り値
            return bRet;
        }

        // 暗号化ファイル書込メソッド
        /// <summary>
        /// 暗号化したテキストファイルを作成します。
        /// </summary>
        /// <param name="strData">暗号化する元文字列</param>
        /// <param name="strOutputFile">暗号化後のファイル名(パス含む)</param>
        /// <returns>true:正常終了 false:エラー</returns>
        public static bool EncryptToFile(string strData, string strOutputFile)
        {
            bool bRet = false;

            try
            {
                // Unlike EncryptFile, this takes the text directly. The output is replaced only
                // when encryption succeeds, so an empty strData leaves any existing file untouched
                // and returns false.
                string strPassword = "";

                // 引数の元文字列を暗号化
                if (EncryptString(strData, out strPassword) == true)
                {
                    // 出力ファイルを書き込みストリーム作成
                    using (var writer = new StreamWriter(strOutputFile, false, Encoding.GetEncoding("shift_jis")))
                    {
                        // 暗号化した文字列を出力
                        writer.Write(strPassword);
                        writer.Close();
                        bRet = true;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
                bRet = false;
            }

            //戻り値
            return bRet;
        }

        // 復号化ファイル読込メソッド
        /// <summary>
        /// 暗号化されたファイルを読み込み、復号化した文字列を返します。
        /// </summary>
        /// <param name="strInputFile">暗号化された文字列の書かれたファイル名(パス含む)</param>
        /// <param name="strDecrypt">復号化後の文字列</param>
        /// <returns>true:正常終了 false:エラー</returns>
        public static bool DecryptFromFile(string strInputFile, out string strDecrypt)
        {
            bool bRet = false;

            strDecrypt = "";

            try
            {
                string strInputString = ""; //暗号化ファイルの文字列

                // 入力ファイルを読み込みストリーム作成
                using (var reader = new StreamReader(strInputFile, Encoding.GetEncoding("shift_jis")))
                {
                    //入力ファイルの文字列を取得
                    strInputString = reader.ReadToEnd();
                    // The result is exactly DecryptString's, so false covers an empty file, bad
                    // Base64 and failed decryption alike; if the file itself cannot be read,
                    // strDecrypt stays empty.
                    reader.Close();

                    // 文字列を復号化する
                    bRet = DecryptString(strInputString, out strDecrypt);
                }
            }
            catch (Exception ex)
            {
                _logger.WriteExceptionLog(ex);
                bRet = false;
            }

            //戻り値
            return bRet;
        }
    }
}
