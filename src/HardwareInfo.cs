using System;
using System.Net.NetworkInformation;
using System.Management;


internal class HardwareInfo
{
    /// <summary>
    /// The id is the MAC of the first interface that is up. A 6-byte MAC gives 12 hex digits, which
    /// is LEN_HARDWARE_ID.
    /// </summary>
    public static string getHardwareUniqueId()
    {
        return getMacAddress();  
    }

    public static string getBoardSerialNumber()
    {
        string serial = "";

        ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("Select * From Win32_BaseBoard");
        // If there are several boards, the last serial read wins. If there are none, "" is
        // returned.
        foreach (ManagementObject wmi in searcher.Get())
        {
            Console.WriteLine(wmi["SerialNumber"].ToString());
            serial = wmi["SerialNumber"].ToString();
        }
		
        return serial;
    }

    public static string getProcessorId()
    {
        string serial = "";
        ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("Select * From Win32_processor");
        foreach (ManagementObject wmi in searcher.Get())
        {
            Console.WriteLine(wmi["ProcessorID"].ToString());
            serial = wmi["ProcessorID"].ToString();
        }
		
        return serial;
    }

    public static string getMacAddress()
    {
        string macAddress = "";

        NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
        foreach (NetworkInterface nic in nics)
        {
            // The OS decides the interface order. The break keeps only the first up interface, and
            // "" is returned when none is up.
            if (OperationalStatus.Up == nic.OperationalStatus)
            {
                macAddress += nic.GetPhysicalAddress().ToString();
                Console.WriteLine(macAddress);
                break;
            }
        }
        return macAddress;
    }
  }
