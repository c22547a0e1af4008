/*
 * Helpers for the handheld terminal: three methods read every wireless adapter through OpenNETCF
 * to report its signal or judge whether it is good enough or absent, one sets up the HSM decoder's
 * trigger, lights and barcode types, and two handle updating. The update pair reads a version
 * number from an XML file on a server and downloads a file to disk while a splash shows progress.
 * The methods share no fields and need no call order. One link between them is the
 * Expect100Continue setting that CheckUpdates changes for the whole process, which also reaches
 * requests made later.
 */
using System.Collections.Generic;
using OpenNETCF.Net.NetworkInformation;
using HSM.Embedded.Decoding;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using System.Xml;
using System;
using System.Net;
using System.IO;

namespace ObdeTix.Classlar
{
    internal class clsTerminal
    {
        #region Kablosuz

        /// <summary>
        /// Returns one "strength (decibels)" string per adapter whose runtime type is exactly
        /// WirelessNetworkInterface, so subclasses are skipped; with no such adapter the array is
        /// empty.
        /// </summary>
        internal static string[] GetWirelessStrength()
        {
            List<string> _netlist = new List<string>();

            foreach (INetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.GetType() == typeof(WirelessNetworkInterface))
                {
                    _netlist.Add(string.Format("{0} ({1})", (ni as WirelessNetworkInterface).SignalStrength.Strength, (ni as WirelessNetworkInterface).SignalStrength.Decibels));
                }
            }
            return _netlist.ToArray();
        }

        /// <summary>
        /// Kablosuz Bağlantı Kalitesi
        /// </summary>
        internal static bool CheckWirelessStrength()
        {
            // Starts false, so the answer is false when no wireless adapter exists. Each wireless
            // adapter rated Good or better sets it true, and the first one rated lower ends the
            // loop with false, so adapters rated Excellent and then Low give false.
            bool _var = false;
            foreach (INetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.GetType() == typeof(WirelessNetworkInterface))
                {
                    if ((ni as WirelessNetworkInterface).SignalStrength.Strength == OpenNETCF.Net.NetworkInformation.StrengthType.Excellent ||
                        (ni as WirelessNetworkInterface).SignalStrength.Strength == OpenNETCF.Net.NetworkInformation.StrengthType.VeryGood ||
                        (ni as WirelessNetworkInterface).SignalStrength.Strength == OpenNETCF.Net.NetworkInformation.StrengthType.Good)
                    {
                        _var = true;
                    }
                    else
                    {
                        _var = false;
                        break;
                    }
                }
            }
            return _var;
        }

        /// <summary>
        /// True as soon as any wireless adapter reports NoSignal or NotAWirelessAdapter, otherwise
        /// false, also when no wireless adapter exists; a Low signal gives false here though
        /// CheckWirelessStrength rejects it.
        /// </summary>
        internal static bool AslaIzinVerme()
        {
            bool _var = false;
            foreach (INetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.GetType() == typeof(WirelessNetworkInterface))
                {
                    if ((ni as WirelessNetworkInterface).SignalStrength.Strength == OpenNETCF.Net.NetworkInformation.StrengthType.NoSignal ||
                        (ni as WirelessNetworkInterface).SignalStrength.Strength == OpenNETCF.Net.NetworkInformation.StrengthType.NotAWirelessAdapter)
                    {
                        _var = true;
                        break;
                    }
                    _var = false;
                }
            }

            return _var;
        }
        #endregion

        /// <summary>
        /// Sets the decode mode, makes F7 the hard trigger key, turns the scanning lights off after
        /// a good read, then limits decoding to a fixed list of symbologies. If any step throws it
        /// returns false with the exception message in hata, and settings applied before that step
        /// stay in effect.
        /// </summary>
        internal static bool barkodAyarlayici(DecodeComponent okuyucu, out string hata)
        {
            try
            {
                okuyucu.DecodeMode = DecodeComponent.DecodeModes.TriggerRelease_OffTimer;
                okuyucu.ScanKey = DecodeComponent.ScanKeys.F7;
                okuyucu.ScanKeyOperation = DecodeComponent.ScanKeyOptions.HardTrigger;
                okuyucu.ScanningLightsMode = DecodeComponent.ScanningLightsModes.OffAfterGoodRead;

                // All is switched off first so that only the types enabled below stay active;
                // moving this line after them would turn them off again.
                okuyucu.EnableSymbology(SymbologyConfigurator.Symbologies.All, false);
                okuyucu.EnableSymbology(SymbologyConfigurator.Symbologies.Code39, true);
                okuyucu.EnableSymbology(SymbologyConfigurator.Symbologies.Codabar, true);
                okuyucu.EnableSymbology(SymbologyConfigurator.Symbologies.RSS, true);
                okuyucu.EnableSymbology(SymbologyConfigurator.Symbologies.Int25, true);
                okuyucu.EnableSymbology(SymbologyConfigurator.Symbologies.Code128, true);
                okuyucu.EnableSymbology(SymbologyConfigurator.Symbologies.Composite, true);
                okuyucu.EnableSymbology(SymbologyConfigurator.Symbologies.GS1_128, true);
                okuyucu.EnableSymbology(SymbologyConfigurator.Symbologies.UPCA, true);
                okuyucu.EnableSymbology(SymbologyConfigurator.Symbologies.UPCE0, true);
                okuyucu.EnableSymbology(SymbologyConfigurator.Symbologies.EAN13, true);
                okuyucu.EnableSymbology(SymbologyConfigurator.Symbologies.QR, true);
                okuyucu.EnableSymbology(SymbologyConfigurator.Symbologies.DataMatrix, true);

                hata = string.Empty;

                return true;
            }
            catch (Exception _ex)
            {
                hata = _ex.Message;
                return false;
            }
        }

        #region Update
        /// <summary>
        /// Sunucudaki versiyon dosyasını kontrol et.
        /// </summary>
        internal static decimal CheckUpdates(ref string yeniSurumBilgisi)
        {
            // Result is MajorVer plus MinorVer divided by ten, e.g. MajorVer 2 and MinorVer 3 give
            // 2.3; it stays 0 if neither element is read, and becomes -1 on any error, with the
            // stack trace then placed in yeniSurumBilgisi.
            decimal _ver = 0m;
            XmlTextReader r = new XmlTextReader("https://updates.example/files/products/projects/app/app_vehicle.xml");
            // With no resolver, external resources named in the downloaded XML are not fetched.
            r.XmlResolver = null;
            try
            {
                // A process-wide ServicePointManager setting, so it also applies to requests made
                // afterwards, such as DownloadFile's.
                System.Net.ServicePointManager.Expect100Continue = false;
                decimal major = 0m;

                // A MajorVer read after MinorVer overwrites the sum. The text of the first New
                // element goes to yeniSurumBilgisi and ends reading, so elements after it are
                // ignored.
                while (r.Read())
                {
                    if (r.Name == "MajorVer"){ major = Convert.ToDecimal(r.ReadString()); }
                    else if (r.Name == "MinorVer") { major = major + (Convert.ToDecimal(r.ReadString()) / 10); }
                    else if (r.Name == "New") { yeniSurumBilgisi = r.ReadString(); break; }
                }

                _ver = major;
            }
            catch (Exception ex)
            {
                yeniSurumBilgisi = ex.StackTrace;
                _ver = -1m;
            }
            finally
            {
                // Closed in finally so the reader is released on success and on error alike.
                r.Close();
            }
            return _ver;
        }

        internal static bool DownloadFile(string url, string destination)
        {
            // True only when the whole body was read and written; on failure any file at
            // destination is deleted afterwards, whether partly written or already there before
            // the call.
            bool _var = false;
            HttpWebRequest request = null;
            WebResponse response = null;
            Stream stream = null;
            FileStream localStream = null;

            Device.SplashScreen _msg = new Device.SplashScreen("Yeni Sürüm İndiriliyor...");
            _msg.Show();
            // Lets the splash paint before the blocking request starts.
            Application.DoEvents();
            try
            {
                request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                // Milliseconds, so 100 seconds.
                request.Timeout = 100000;
                response = request.GetResponse();
                // ContentLength is -1 when the server sends no length, and progress then stays at
                // 0 until the final 100.
                int size = Convert.ToInt32(response.ContentLength);
                stream = response.GetResponseStream();
                localStream = File.Open(destination, FileMode.Create, FileAccess.Write, FileShare.None);
                int buff = 1024 * 10;
                byte[] pData = new byte[buff];
                int bytesRead = 0;
                int totalRead = 0;

                while ((bytesRead = stream.Read(pData, 0, buff)) > 0)
                {
                    totalRead += bytesRead;
                    // Percent of bytes so far with integer division, e.g. 51200 of 204800 bytes
                    // gives 25.
                    _msg.ShowProgress(size > 0 ? 100 * totalRead / size : 0, "Yeni Sürüm İndiriliyor...");
                    localStream.Write(pData, 0, bytesRead);
                }
                _msg.ShowProgress(100, "İndirme Tamamlandı");
                _msg.Close();
                _var = true;
            }
            catch (Exception _ex)
            {
                _var = false;
                System.Diagnostics.Debug.WriteLine(_ex);
                _msg.ShowProgress(100, "Hata:" + _ex);
                _msg.Close();
            }
            finally
            {
                if (null != stream) stream.Close();
                if (null != response) response.Close();
                if (null != localStream) localStream.Close();
            }

            // Runs after finally so the write stream is already closed when the file is deleted.
            if (!_var && File.Exists(destination)) File.Delete(destination);

            return _var;
        }
        #endregion
    }
}
