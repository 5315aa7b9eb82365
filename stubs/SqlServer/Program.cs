// Stand-in for SQL Server: the console program. Usage: SqlServer [port] [script.sql ...]
// Listens on localhost at the port (default 1433) after running each script, split on GO.
namespace SqlServerStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
            Engine engine = new Engine(Path.Combine(Path.GetTempPath(), "sqlserver-standin-" + port));
            foreach (string script in args.Skip(1)) engine.RunScript(File.ReadAllText(script));
            new TdsListener(engine, port).Run();
        }
    }
}
