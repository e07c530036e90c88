// Stand-in for the OPC DA server toolkit's wrapper, whose real form is a Windows DLL that cannot
// be had here. It keeps the server's state and a real tag table in the process, writes the
// server's registration in the registry, and knows no licence key: Deactivate30MinTimer refuses
// every key, and only the tests (through ActivateForTests) can put it in the activated state.
// No OPC client can connect to it; a test plays the client through the kept write callback.
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace WtOPCsvr_Library
{
    public class WtOPCsvr_DLL
    {
        public const ushort OPC_QUALITY_GOOD = 0xC0;

        public delegate void WriteNotificationDelegate(UInt32 hItem, ref object Value, ref UInt32 ResultCode);

        internal class Tag
        {
            public string Name;
            public object Value;
            public ushort Quality;
            public bool IsWritable;
        }

        internal static bool IsActivated;
        internal static bool IsInitialized;
        internal static byte[] ServerCLSID;
        internal static uint UpdateRate;
        internal static string VendorInfo;
        internal static WriteNotificationDelegate WriteNotification;
        internal static bool IsWriteNotificationEnabled;
        internal static bool IsDisconnectRequested;
        internal static readonly Dictionary<uint, Tag> Tags = new Dictionary<uint, Tag>();
        private static uint lastHandle;

        /// <summary>The activated state, which no key opens; for the tests alone.</summary>
        internal static void ActivateForTests()
        {
            IsActivated = true;
        }

        public static bool Deactivate30MinTimer(string licenseKey)
        {
            return IsActivated;
        }

        public static bool SetVendorInfo(string vendorInfo)
        {
            VendorInfo = vendorInfo;
            return true;
        }

        public static bool InitWTOPCsvr(byte[] clsid, uint rate)
        {
            ServerCLSID = clsid;
            UpdateRate = rate;
            IsInitialized = true;
            IsDisconnectRequested = false;
            return true;
        }

        public static bool UninitWTOPCsvr()
        {
            lock (Tags) Tags.Clear();
            WriteNotification = null;
            IsWriteNotificationEnabled = false;
            IsInitialized = false;
            return true;
        }

        public static bool EnableWriteNotification(WriteNotificationDelegate callback, bool convertToNativeType)
        {
            WriteNotification = callback;
            IsWriteNotificationEnabled = callback != null;
            return true;
        }

        public static uint CreateTag(string name, object value, ushort quality, bool isWritable)
        {
            lock (Tags)
            {
                lastHandle++;
                Tags[lastHandle] = new Tag { Name = name, Value = value, Quality = quality, IsWritable = isWritable };
                return lastHandle;
            }
        }

        public static bool UpdateTag(uint handle, object value, ushort quality)
        {
            lock (Tags)
            {
                Tag tag;
                if (!Tags.TryGetValue(handle, out tag)) return false;
                tag.Value = value;
                tag.Quality = quality;
                return true;
            }
        }

        public static bool RemoveTag(uint handle)
        {
            lock (Tags) return Tags.Remove(handle);
        }

        /// <summary>No OPC client can reach this stand-in: only a test, playing clients, sets them.</summary>
        internal static int ClientConnections;

        public static int NumbrClientConnections()
        {
            return ClientConnections;
        }

        public static void RequestDisconnect()
        {
            IsDisconnectRequested = true;
        }

        public static bool UpdateRegistry(byte[] clsid, string progId, string description, string exePath)
        {
            string guid = new Guid(clsid).ToString("B").ToUpper();
            try
            {
                using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(progId))
                {
                    key.SetValue("", description);
                    using (RegistryKey clsidKey = key.CreateSubKey("CLSID")) clsidKey.SetValue("", guid);
                }
                using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(@"CLSID\" + guid))
                {
                    key.SetValue("", description);
                    using (RegistryKey server = key.CreateSubKey("LocalServer32")) server.SetValue("", exePath);
                    using (RegistryKey progIdKey = key.CreateSubKey("ProgID")) progIdKey.SetValue("", progId);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool UnregisterServer(byte[] clsid, string progId)
        {
            string guid = new Guid(clsid).ToString("B").ToUpper();
            try
            {
                if (Registry.ClassesRoot.OpenSubKey(progId) == null) return false;
                Registry.ClassesRoot.DeleteSubKeyTree(progId);
                Registry.ClassesRoot.DeleteSubKeyTree(@"CLSID\" + guid, false);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
