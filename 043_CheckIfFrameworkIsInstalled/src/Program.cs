/*
 * Exits with 1 if WMI on the local machine lists a product whose name contains ".Net Framework" at
 * or above the version given as the only argument, and with 0 otherwise; it queries Win32_Product
 * in root\cimv2 and compares each product's Version.
 */
using System;
using System.Management;

namespace CheckIfFrameworkIsInstalled
{
    class Program
    {
        static int Main(string[] args)
        {
            int returnValue = 0;

            // Any argument count other than one skips the query, so the exit code stays 0.
            if (args != null && args.Length ==1)
            {
                string frameworkVersionToCheck = args[0];
                // The argument needs at least two parts, such as 4.8, or the constructor throws.
                Version vToCheck = new Version(frameworkVersionToCheck);
                ManagementPath path = new ManagementPath("Win32_Product");

                ManagementScope ms = new ManagementScope(@"\\.\root\cimv2", null);
                ms.Connect();

                ManagementClass classInstance = new ManagementClass(ms, path, null);
                ManagementObjectSearcher searchProcedure = new ManagementObjectSearcher("SELECT * FROM Win32_Product WHERE Name LIKE '%.Net Framework%' ");
                searchProcedure.Scope = ms;

                ManagementObjectCollection ManagementObjectCollection = searchProcedure.Get();

                foreach (ManagementObject managementObject in ManagementObjectCollection)
                {
                    Version v = new Version((string)managementObject.GetPropertyValue("Version"));
                    // Product version 4.8.4084 against argument 4.8 passes, because the unset
                    // build part of 4.8 sorts lower.
                    if (v >= vToCheck)
                    {
                        returnValue = 1;
                        break;
                    }
                }
            }

            return returnValue;
        }
    }
}
