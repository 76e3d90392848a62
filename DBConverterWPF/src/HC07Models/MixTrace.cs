/*
 * Maps one sampled point of a mix to the MixTrace table: its time, the sensor value and five Mode
 * variants, an action code and a water amount, tied to a MixLog by MixLogId.
 */
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace DBConverterWPF.HC07Models
{
    [Table("MixTrace")]
    public class MixTrace
    {

        [PrimaryKey]
        public int Id { get; set; }
        /// <summary>
        /// The ForeignKey attribute is what lets MixLog's OneToMany list find these rows by
        /// comparing this value to MixLog.Id.
        /// </summary>
        [ForeignKey(typeof(MixLog))]
        public int MixLogId { get; set; }
        [Indexed]
        public DateTime EntryTime { get; set; }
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
