/*
 * Checks each campaign device and copies it into a Device, keeping order; the first bad entry
 * throws MappingException.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using atfdata;

namespace atftestservice
{
    public class DeviceMapper
    {
        public List<Device> mapDevices(XmlTestCampaignDevice[] xmlDevices)
        {
            List<Device> devices = new List<Device>();
            foreach (XmlTestCampaignDevice xmlDevice in xmlDevices)
            {
                // Null is caught first, since Regex.IsMatch throws on null input.
                if (xmlDevice.ip == null)
                {
                    throw new MappingException("Device '" + xmlDevice.name + "' has no ip address");
                }
                if (!Regex.IsMatch(xmlDevice.ip, @"^[0-9]{1,3}(\.[0-9]{1,3}){3}$"))
                {
                    throw new MappingException("Device '" + xmlDevice.name + "' has an illegal ip address '" + xmlDevice.ip + "'");
                }
                // The name comes after the ip checks, so a nameless device with a bad ip reports
                // the ip.
                if (string.IsNullOrEmpty(xmlDevice.name))
                {
                    throw new MappingException("The device at " + xmlDevice.ip + " has no name");
                }
                Device device = new Device();
                device.name = xmlDevice.name;
                device.ipAddress = xmlDevice.ip;
                device.port = xmlDevice.port;
                devices.Add(device);
            }
            return devices;
        }
    }
}
