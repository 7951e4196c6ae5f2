/*
 * Checks that DeviceMapper converts an array of XML device entries into Device objects, copying ip
 * into ipAddress along with name and port. Each failing case builds a single device with one bad
 * field and expects MappingException. The bad fields are a null ip, a null name, an ip without
 * dotted groups, and an empty name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using atftestservice;
using NUnit.Framework;
using atfdata;

namespace atfunittest
{
    [TestFixture]
    public class DeviceMapperTest
    {
        /// <summary>
        /// Init recreates this before every test.
        /// </summary>
        DeviceMapper deviceMapper;

        [SetUp]
        public void Init()
        {
            deviceMapper = new DeviceMapper();
        }

        [Test]
        public void mapDeviceOk()
        {
            Assert.DoesNotThrow(delegate
            {
                String ip = "000.000.000.000";
                String name = "testName";
                int port = 9999;

                XmlTestCampaignDevice xmlDevice = new XmlTestCampaignDevice();
                xmlDevice.ip = ip;
                xmlDevice.name = name;
                xmlDevice.port = port;

                // The mapper takes an array, and with one entry the result list must hold exactly
                // one Device.
                XmlTestCampaignDevice[] xmlDevices = { xmlDevice };

                List<Device> devices = deviceMapper.mapDevices(xmlDevices);

                // Index 0 is read only after the count check has passed, and each field is then
                // compared with its input.
                Assert.AreEqual(devices.Count, 1);
                Assert.AreEqual(devices[0].ipAddress, ip);
                Assert.AreEqual(devices[0].name, name);
                Assert.AreEqual(devices[0].port, port);
            });
        }
    
        /// <summary>
        /// The failing cases use ExpectedException instead of DoesNotThrow, so each passes only if
        /// mapDevices throws MappingException.
        /// </summary>
        [Test(), ExpectedException(typeof(MappingException))]
        public void mapDeviceIpNull()
        {
            String ip = null;
            String name = "testName";
            int port = 9999;

            XmlTestCampaignDevice xmlDevice = new XmlTestCampaignDevice();
            xmlDevice.ip = ip;
            xmlDevice.name = name;
            xmlDevice.port = port;

            XmlTestCampaignDevice[] xmlDevices = {xmlDevice};

            // The result is never read; the call is made only for the exception it should throw.
            List<Device> devices = deviceMapper.mapDevices(xmlDevices);
        }

        [Test(), ExpectedException(typeof(MappingException))]
        public void mapDeviceNameNull()
        {
            String ip = "0000.0000.0000.0000";
            String name = null;
            int port = 9999;

            XmlTestCampaignDevice xmlDevice = new XmlTestCampaignDevice();
            xmlDevice.ip = ip;
            xmlDevice.name = name;
            xmlDevice.port = port;

            XmlTestCampaignDevice[] xmlDevices = { xmlDevice };

            List<Device> devices = deviceMapper.mapDevices(xmlDevices);
        }

        [Test(), ExpectedException(typeof(MappingException))]
        public void mapDeviceIllegalIp()
        {
            // "1234" has no dots, and the test expects it to be rejected as an address.
            String ip = "1234";
            String name = "test";
            int port = 9999;

            XmlTestCampaignDevice xmlDevice = new XmlTestCampaignDevice();
            xmlDevice.ip = ip;
            xmlDevice.name = name;
            xmlDevice.port = port;

            XmlTestCampaignDevice[] xmlDevices = { xmlDevice };

            List<Device> devices = deviceMapper.mapDevices(xmlDevices);
        }

        [Test(), ExpectedException(typeof(MappingException))]
        public void mapDeviceEmptyName()
        {
            String ip = "000.000.000.000";
            // An empty name must be rejected just like a null one.
            String name = "";
            int port = 9999;

            XmlTestCampaignDevice xmlDevice = new XmlTestCampaignDevice();
            xmlDevice.ip = ip;
            xmlDevice.name = name;
            xmlDevice.port = port;

            XmlTestCampaignDevice[] xmlDevices = { xmlDevice };

            List<Device> devices = deviceMapper.mapDevices(xmlDevices);
        }
    }
}
