using System;
using System.Net.NetworkInformation;
using System.Management;


internal class HardwareInfo
{
    public static string getHardwareUniqueId()
    {
        return getMacAddress();  
    }

    public static string getBoardSerialNumber()
    {
        string serial = "";

        ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("Select * From Win32_BaseBoard");
        foreach (ManagementObject wmi in searcher.Get())
        {
            Console.WriteLine(wmi["SerialNumber"].ToString());
            serial = (string)wmi["SerialNumber"].ToString();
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
            serial = (string)wmi["ProcessorID"].ToString();
        }
		
        return serial;
    }

    public static string getMacAddress()
    {
        string serial = "";

        NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
        foreach (NetworkInterface wmi in nics)
        {
            if (OperationalStatus.Up == wmi.OperationalStatus)
            {
                serial += wmi.GetPhysicalAddress().ToString();
                Console.WriteLine(serial);
                break;
            }
        }
        return serial;
    }
  }
