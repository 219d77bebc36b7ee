// Stand-in for Plugin.BLE (Bluetooth LE plugin): the contracts, event args, exception and records
// that the app uses. The one device there is lives in SimulatedHeartRateMonitor.cs.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Plugin.BLE.Abstractions.Contracts;

namespace Plugin.BLE.Abstractions
{
    public enum AdvertisementRecordType { UuidsIncomple16Bit = 0x02, UuidsComplete16Bit = 0x03, UuidsIncomplete128Bit = 0x06, UuidsComplete128Bit = 0x07 }

    public class AdvertisementRecord
    {
        public AdvertisementRecord(AdvertisementRecordType type, byte[] data) { Type = type; Data = data; }
        public AdvertisementRecordType Type { get; }
        public byte[] Data { get; }
    }
}

namespace Plugin.BLE.Abstractions.Contracts
{
    /// <summary>
    /// This stub has only two states, while Plugin.BLE also has states such as unknown,
    /// unauthorized, turning on and turning off.
    /// </summary>
    public enum BluetoothState { On, Off }

    public interface IBluetoothLE
    {
        BluetoothState State { get; }
        IAdapter Adapter { get; }
    }

    public interface IAdapter
    {
        event EventHandler<EventArgs.DeviceEventArgs> DeviceDiscovered;
        IList<IDevice> ConnectedDevices { get; }
        Task StartScanningForDevicesAsync(Guid[] serviceUuids = null, Func<IDevice, bool> deviceFilter = null, bool allowDuplicatesKey = false, CancellationToken cancellationToken = default);
        Task ConnectToDeviceAsync(IDevice device);
        Task<IDevice> ConnectToKnownDeviceAsync(Guid deviceGuid);
        List<IDevice> GetSystemConnectedOrPairedDevices(Guid[] services = null);
    }

    public interface IDevice
    {
        Guid Id { get; }
        string Name { get; }
        IList<AdvertisementRecord> AdvertisementRecords { get; }
        Task<IService> GetServiceAsync(Guid id);
    }

    public interface IService
    {
        Task<ICharacteristic> GetCharacteristicAsync(Guid id);
    }

    public interface ICharacteristic
    {
        byte[] Value { get; }
        event EventHandler<EventArgs.CharacteristicUpdatedEventArgs> ValueUpdated;
        Task StartUpdatesAsync();
        Task StopUpdatesAsync();
    }
}

namespace Plugin.BLE.Abstractions.EventArgs
{
    public class DeviceEventArgs : System.EventArgs
    {
        public IDevice Device { get; set; }
    }

    public class CharacteristicUpdatedEventArgs : System.EventArgs
    {
        public CharacteristicUpdatedEventArgs(ICharacteristic characteristic) { Characteristic = characteristic; }
        public ICharacteristic Characteristic { get; }
    }
}

namespace Plugin.BLE.Abstractions.Exceptions
{
    public class DeviceConnectionException : Exception
    {
        public DeviceConnectionException(Guid deviceId, string deviceName, string message) : base(message) { DeviceId = deviceId; DeviceName = deviceName; }
        public Guid DeviceId { get; }
        public string DeviceName { get; }
    }
}

// The app imports this namespace (HomeActivity) but calls none of its helpers.
namespace Plugin.BLE.Abstractions.Extensions { class Placeholder { } }
