// STAND-IN for TORBETORSerialNumber.exe, the product's out-of-process COM serial-number server (SNManager,
// SNWizard), which this machine lacks. Only the members that 079_IpdTORBETORSerialNumber calls. Like the server,
// it keeps the machine's global product serial number in the registry (HKEY_LOCAL_MACHINE; Mono keeps its
// registry in files, under $MONO_REGISTRY_PATH when that is set). "/regserver" has nothing to register: the
// classes are used in-process.
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TORBETORSerialNumber
{
    public enum TORBETORSoftware_tag
    {
        EVSSW_from_SNMan
    }

    public interface SNManager
    {
        TORBETORSoftware_tag CurrentInstallation { get; set; }
        uint ExistingGlobalSN { get; }
        string GetAllParameters();
        int SetNewGlobalSN(uint serialNumber);
    }

    public interface SNWizard
    {
        uint ExistingGlobalSN { get; set; }
        uint GblSerialNumber { get; }
        int WriteToRegistryEnabled { get; set; }
        int ParseAllParameters(string parameters);
        void ShowWizard();
    }

    internal static class SerialNumberStore
    {
        private const string KeyPath = @"Software\TORBETOR\SerialNumber";
        private const string ValueName = "GlobalSN";

        public static uint Read()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(KeyPath))
            {
                object value = key == null ? null : key.GetValue(ValueName);
                return value == null ? 0 : Convert.ToUInt32(value);
            }
        }

        public static bool Write(uint serialNumber)
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(KeyPath))
                {
                    key.SetValue(ValueName, unchecked((int)serialNumber), RegistryValueKind.DWord);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    public class SNManagerClass : SNManager
    {
        public TORBETORSoftware_tag CurrentInstallation { get; set; }

        public uint ExistingGlobalSN
        {
            get { return SerialNumberStore.Read(); }
        }

        /// <summary>The installation's parameters as "name=value" pairs separated by ';', as SNWizard parses them.</summary>
        public string GetAllParameters()
        {
            return "Installation=" + CurrentInstallation + ";GlobalSN=" + ExistingGlobalSN;
        }

        /// <summary>1 when the serial number is written to the registry, 0 otherwise.</summary>
        public int SetNewGlobalSN(uint serialNumber)
        {
            return SerialNumberStore.Write(serialNumber) ? 1 : 0;
        }
    }

    public class SNWizardClass : SNWizard
    {
        public SNWizardClass()
        {
            WriteToRegistryEnabled = 1;
        }

        public uint ExistingGlobalSN { get; set; }
        public uint GblSerialNumber { get; private set; }
        public int WriteToRegistryEnabled { get; set; }

        /// <summary>Reads the parameters SNManager.GetAllParameters gives: 1 when they hold a GlobalSN, 0 otherwise.</summary>
        public int ParseAllParameters(string parameters)
        {
            foreach (string pair in (parameters ?? "").Split(';'))
            {
                string[] nameValue = pair.Split('=');
                uint serialNumber;
                if (nameValue.Length == 2 && nameValue[0].Trim() == "GlobalSN" && uint.TryParse(nameValue[1].Trim(), out serialNumber))
                {
                    ExistingGlobalSN = serialNumber;
                    return 1;
                }
            }
            return 0;
        }

        /// <summary>Asks for the serial number (the existing one is offered); GblSerialNumber is 0 when cancelled.</summary>
        public void ShowWizard()
        {
            using (Form form = new Form())
            using (TextBox text = new TextBox())
            using (Button ok = new Button())
            {
                form.Text = "Serial Number";
                form.ClientSize = new System.Drawing.Size(220, 70);
                text.SetBounds(10, 10, 200, 20);
                text.Text = ExistingGlobalSN == 0 ? "" : ExistingGlobalSN.ToString();
                ok.SetBounds(135, 40, 75, 23);
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                form.Controls.Add(text);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                uint serialNumber;
                GblSerialNumber = form.ShowDialog() == DialogResult.OK && uint.TryParse(text.Text.Trim(), out serialNumber) ? serialNumber : 0;
            }
            if (GblSerialNumber != 0 && WriteToRegistryEnabled != 0)
            {
                SerialNumberStore.Write(GblSerialNumber);
            }
        }
    }

    internal static class Program
    {
        /// <summary>"/regserver" (and "/unregserver"): nothing to register, the classes are used in-process.</summary>
        private static int Main(string[] args)
        {
            return 0;
        }
    }
}
