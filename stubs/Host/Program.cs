// Host stand-in entry point: start the app, print its first page, then run commands
// read one a line from standard input.
using DorveMex.Host;

var host = new HostApp();
Alerts.ReadAnswer = () => Console.ReadLine();
host.Start();
Console.Write(host.Render());
string line;
while ((line = Console.ReadLine()) != null)
{
    Console.WriteLine($"> {line}");
    if (!host.Run(line)) break;
}
