namespace DBConverterWPF
{
    /// <summary>
    /// Command-line start in place of the WPF window, which is not rebuilt: downgrades an HC07
    /// database to HC06Database.sdf in the destination folder.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Usage: DBConverterWPF <HC07 database> <destination folder>");
                return 2;
            }

            using (var downgrader = new DatabaseDowngrader())
            {
                if (downgrader.DowngradeDatabase(args[0], args[1]))
                {
                    Console.WriteLine("Converted " + args[0] + " to " + Path.Combine(args[1], "HC06Database.sdf"));
                    return 0;
                }
            }

            Console.Error.WriteLine("Could not convert " + args[0]);
            return 1;
        }
    }
}
