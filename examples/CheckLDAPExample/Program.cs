using System;
using CheckLDAP;

namespace CheckLDAPExample
{
    /// <summary>
    /// Converts the Notes names given after a name pattern and a domain, e.g.
    /// firstname.lastname@domainname example.com "CN=John Smith/O=Org"
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("usage: CheckLDAPExample <pattern> <domain> <Notes name>...");
                return 1;
            }
            SetSMTPFormat objFormat = new SetSMTPFormat(args[0], args[1], true);
            for (int i = 2; i < args.Length; i++)
                Console.WriteLine(args[i] + " -> " + objFormat.checkLDAPAddress(args[i]));
            return 0;
        }
    }
}
