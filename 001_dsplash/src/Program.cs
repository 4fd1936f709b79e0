namespace dsplash
{
    class Program
    {
        static void Main(string[] args)
        {
            foreach (var process in System.Diagnostics.Process.GetProcessesByName("HITT- PLL Design"))
            {
                process.Kill();
            }
        }
    }
}
