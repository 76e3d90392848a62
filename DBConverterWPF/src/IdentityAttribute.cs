namespace DBConverterWPF
{
    /// <summary>
    /// Marks the HC06 column that the database numbers itself: DatabaseDowngrader creates it as
    /// IDENTITY (Seed, Increment) and leaves it out of its inserts.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IdentityAttribute : Attribute
    {
        public IdentityAttribute(int seed = 1, int increment = 1)
        {
            Seed = seed;
            Increment = increment;
        }

        public int Seed { get; }
        public int Increment { get; }
    }
}
