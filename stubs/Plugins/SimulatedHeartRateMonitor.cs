// Stand-in for Plugin.BLE's CrossBluetoothLE and its adapter: Bluetooth is on, and the only device
// around is one simulated heart-rate belt named "HRM stand-in" (not paired with the system), which
// scans find and which connects. SimulatedHeartRateMonitor.Notify is stand-in only: the device's
// `hr BPM` command calls it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;
using Plugin.BLE.Abstractions.Exceptions;

namespace Plugin.BLE
{
    public static class CrossBluetoothLE
    {
        public static IBluetoothLE Current { get; } = new BluetoothLE();

        class BluetoothLE : IBluetoothLE
        {
            public BluetoothState State => BluetoothState.On;
            public IAdapter Adapter { get; } = new BleAdapter();
        }
    }

    class BleAdapter : IAdapter
    {
        public event EventHandler<DeviceEventArgs> DeviceDiscovered;
        public IList<IDevice> ConnectedDevices { get; } = new List<IDevice>();

        public Task StartScanningForDevicesAsync(Guid[] serviceUuids = null, Func<IDevice, bool> deviceFilter = null, bool allowDuplicatesKey = false, CancellationToken cancellationToken = default)
        {
            var device = SimulatedHeartRateMonitor.Device;
            // The belt is reported at once and the task is already complete, with the duplicates
            // flag and the token ignored; Plugin.BLE keeps scanning until its scan timeout or
            // until the token cancels.
            if ((serviceUuids == null || serviceUuids.Length == 0 || serviceUuids.Contains(SimulatedHeartRateMonitor.HeartRateService)) && (deviceFilter == null || deviceFilter(device)))
                DeviceDiscovered?.Invoke(this, new DeviceEventArgs { Device = device });
            return Task.CompletedTask;
        }

        public Task ConnectToDeviceAsync(IDevice device)
        {
            if (device != SimulatedHeartRateMonitor.Device) throw new DeviceConnectionException(device?.Id ?? Guid.Empty, device?.Name, "Device not found");
            if (!ConnectedDevices.Contains(device)) ConnectedDevices.Add(device);
            return Task.CompletedTask;
        }

        public async Task<IDevice> ConnectToKnownDeviceAsync(Guid deviceGuid)
        {
            if (deviceGuid != SimulatedHeartRateMonitor.Device.Id) throw new DeviceConnectionException(deviceGuid, null, "Device not found");
            await ConnectToDeviceAsync(SimulatedHeartRateMonitor.Device);
            return SimulatedHeartRateMonitor.Device;
        }

        /// <summary>
        /// The services filter is ignored and the adapter's own connected list comes back, while
        /// Plugin.BLE asks the system for the paired and connected devices that offer those
        /// services.
        /// </summary>
        public List<IDevice> GetSystemConnectedOrPairedDevices(Guid[] services = null) => ConnectedDevices.ToList();
    }

    /// <summary>The simulated heart-rate belt: heart-rate service 180D (measurement 2A37) and battery service 180F (level 2A19).</summary>
    public static class SimulatedHeartRateMonitor
    {
        public static readonly Guid HeartRateService = Guid.Parse("0000180d-0000-1000-8000-00805f9b34fb");
        static readonly Characteristic Measurement = new Characteristic(Guid.Parse("00002a37-0000-1000-8000-00805f9b34fb"), null);
        static readonly Characteristic BatteryLevel = new Characteristic(Guid.Parse("00002a19-0000-1000-8000-00805f9b34fb"), new byte[] { 100 });

        internal static readonly Device Device = new Device(Guid.Parse("00000000-0000-0000-0000-00a0c0ffee01"), "HRM stand-in",
            new Service(HeartRateService, Measurement), new Service(Guid.Parse("0000180f-0000-1000-8000-00805f9b34fb"), BatteryLevel));

        /// <summary>Stand-in only: the belt measures <paramref name="bpm"/> and notifies it as a heart-rate measurement
        /// (flags byte 0, then the rate as one byte; above 255 the flags say 16 bits, little-endian).</summary>
        public static void Notify(int bpm)
        {
            byte[] value = bpm <= 255 ? new byte[] { 0, (byte)bpm } : new byte[] { 1, (byte)bpm, (byte)(bpm >> 8) };
            Measurement.Update(value, CrossBluetoothLE.Current.Adapter.ConnectedDevices.Contains(Device));
        }
    }

    class Device : IDevice
    {
        readonly Service[] services;
        public Device(Guid id, string name, params Service[] services)
        {
            Id = id; Name = name; this.services = services;
            AdvertisementRecords = new List<AdvertisementRecord> { new AdvertisementRecord(AdvertisementRecordType.UuidsComplete16Bit, new byte[] { 0x0d, 0x18, 0x0f, 0x18 }) };
        }
        public Guid Id { get; }
        public string Name { get; }
        public IList<AdvertisementRecord> AdvertisementRecords { get; }
        public Task<IService> GetServiceAsync(Guid id) => Task.FromResult<IService>(services.FirstOrDefault(s => s.Id == id));
    }

    class Service : IService
    {
        readonly Characteristic[] characteristics;
        public Service(Guid id, params Characteristic[] characteristics) { Id = id; this.characteristics = characteristics; }
        public Guid Id { get; }
        public Task<ICharacteristic> GetCharacteristicAsync(Guid id) => Task.FromResult<ICharacteristic>(characteristics.FirstOrDefault(c => c.Id == id));
    }

    class Characteristic : ICharacteristic
    {
        bool updating;
        public Characteristic(Guid id, byte[] value) { Id = id; Value = value; }
        public Guid Id { get; }
        public byte[] Value { get; private set; }
        public event EventHandler<CharacteristicUpdatedEventArgs> ValueUpdated;
        public Task StartUpdatesAsync() { updating = true; return Task.CompletedTask; }
        public Task StopUpdatesAsync() { updating = false; return Task.CompletedTask; }

        internal void Update(byte[] value, bool connected)
        {
            Value = value;
            if (updating && connected) ValueUpdated?.Invoke(this, new CharacteristicUpdatedEventArgs(this));
        }
    }
}
