// Stand-in for Google Fit (Android.Gms.Fitness, .Data, .Request, .Result): the history holds
// only a step count, the one the device names with its `steps N` command (FitnessClass.StepCount,
// stand-in only). A read then gives one bucket with one data point of that many steps; with no
// count named it gives no bucket.
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Gms.Common.Apis;
using Android.Gms.Fitness.Data;
using Android.Gms.Fitness.Request;
using Android.Gms.Fitness.Result;
using Java.Util.Concurrent;

namespace Android.Gms.Fitness
{
    public interface IHistoryApi { }

    public static class FitnessClass
    {
        /// <summary>Stand-in only: the steps the history holds for the day asked about; null: none recorded.</summary>
        public static int? StepCount { get; set; }

        public static readonly Api HISTORY_API = new Api();
        public static readonly Scope ScopeActivityRead = new Scope("https://www.googleapis.com/auth/fitness.activity.read");
        public static readonly IHistoryApi HistoryApi = new History();

        class History : IHistoryApi { }
    }

    public static class IHistoryApiExtensions
    {
        /// <summary>
        /// The client is not checked for a connection, and the request's time range and buckets are
        /// not used. Any read gives the same single bucket, or none when StepCount is null.
        /// </summary>
        public static Task<DataReadResult> ReadDataAsync(this IHistoryApi api, GoogleApiClient client, DataReadRequest request)
        {
            var buckets = new List<Bucket>();
            if (FitnessClass.StepCount is int steps)
                buckets.Add(new Bucket(new DataSet(request.DataType, new DataPoint(Field.FieldSteps, steps))));
            return Task.FromResult(new DataReadResult(buckets));
        }
    }
}

namespace Android.Gms.Fitness.Data
{
    public sealed class DataType : Java.Lang.Object
    {
        DataType(string name) { Name = name; }
        public string Name { get; }
        public static readonly DataType TypeStepCountDelta = new DataType("com.google.step_count.delta");
        public static readonly DataType AggregateStepCountDelta = new DataType("com.google.step_count.delta");
    }

    public sealed class Field : Java.Lang.Object
    {
        Field(string name) { Name = name; }
        public string Name { get; }
        public static readonly Field FieldSteps = new Field("steps");
    }

    public sealed class Value : Java.Lang.Object
    {
        readonly int value;
        internal Value(int value) { this.value = value; }
        public int AsInt() => value;
    }

    public sealed class DataPoint : Java.Lang.Object
    {
        readonly Field field;
        readonly Value value;
        internal DataPoint(Field field, int value) { this.field = field; this.value = new Value(value); }
        public Value GetValue(Field f) => f == field ? value : null;
    }

    public sealed class DataSet : Java.Lang.Object
    {
        internal DataSet(DataType type, params DataPoint[] points) { DataType = type; DataPoints = points; }
        public DataType DataType { get; }
        public IList<DataPoint> DataPoints { get; }
    }

    public sealed class Bucket : Java.Lang.Object
    {
        internal Bucket(params DataSet[] dataSets) { DataSets = dataSets; }
        public IList<DataSet> DataSets { get; }
        public DataSet GetDataSet(DataType type)
        {
            // Data sets are matched by the DataType instance, and a read's set carries the
            // request's input type. So after Aggregate(TypeStepCountDelta,
            // AggregateStepCountDelta), asking for AggregateStepCountDelta gives null here. The
            // real API returns the aggregated set under the output type.
            foreach (var d in DataSets) if (d.DataType == type) return d;
            return null;
        }
    }
}

namespace Android.Gms.Fitness.Request
{
    public sealed class DataReadRequest : Java.Lang.Object
    {
        DataReadRequest(DataType type) { DataType = type; }
        /// <summary>The type aggregated (the read's input type).</summary>
        public DataType DataType { get; }

        public sealed class Builder : Java.Lang.Object
        {
            DataType type;
            public Builder Aggregate(DataType inputType, DataType outputType) { type = inputType; return this; }
            /// <summary>
            /// The bucket size and time range are dropped, so the whole count comes back as one
            /// bucket whatever span or bucket length is asked for.
            /// </summary>
            public Builder BucketByTime(int duration, TimeUnit unit) => this;
            public Builder SetTimeRange(long start, long end, TimeUnit unit) => this;
            public DataReadRequest Build() => new DataReadRequest(type);
        }
    }
}

namespace Android.Gms.Fitness.Result
{
    public sealed class DataReadResult : Java.Lang.Object
    {
        internal DataReadResult(IList<Bucket> buckets) { Buckets = buckets; }
        public IList<Bucket> Buckets { get; }
    }
}
