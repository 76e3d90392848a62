/*
 * Same MixTrace table layout as MixTrace, but EntryTime is a raw long and MixLogId refers to
 * MixLogArchive, so archive logs load with their traces.
 */
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace DBConverterWPF.HC07Models
{
    [Table("MixTrace")]
    public class MixTraceArchive
    {

        [PrimaryKey]
        public int Id { get; set; }
        [ForeignKey(typeof(MixLogArchive))]
        public int MixLogId { get; set; }
        /// <summary>
        /// Long rather than DateTime, matching MixLogArchive.EntryTime, so no time conversion
        /// happens here.
        /// </summary>
        [Indexed]
        public long EntryTime { get; set; }
        public double SensorValue { get; set; }
        public double SensorValueModeF { get; set; }
        public double SensorValueModeA { get; set; }
        public double SensorValueModeV { get; set; }
        public double SensorValueModeE { get; set; }
        public double SensorValueModeI { get; set; }
        public int CurrentAction { get; set; }
        public double WaterAmount { get; set; }
    }
}
