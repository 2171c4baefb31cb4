/*
 * Parses each command-line host with PublicSuffixParser and prints its subdomain, main domain,
 * public suffix, registered domain and validity, or a line saying it does not parse. With no
 * arguments it prints usage and returns 1, else 0.
 */
using System;
using CALVEZA.Common.Net.PublicSuffix;

namespace CALVEZA.Common.Example
{
    /// <summary>
    /// Prints the public-suffix parts of each host name given on the command line.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: CALVEZA.Common.Example.exe HOST [HOST ...]");
                return 1;
            }

            var parser = new PublicSuffixParser();
            foreach (string host in args)
            {
                // A null result means the host could not be parsed; the loop reports it and moves
                // on, so one bad argument does not change the exit code.
                Domain domain = parser.ParseDomain(host);
                if (domain == null)
                {
                    Console.WriteLine($"{host}: does not parse as a host name");
                    continue;
                }

                Console.WriteLine($"{host}:");
                Console.WriteLine($"  subdomain:         {domain.SubDomain}");
                Console.WriteLine($"  main domain:       {domain.MainDomain}");
                Console.WriteLine($"  public suffix:     {domain.TopLevelDomain}");
                Console.WriteLine($"  registered domain: {domain.RegisteredDomain}");
                Console.WriteLine($"  valid:             {domain.IsValid}");
                Console.WriteLine($"  is public suffix:  {parser.IsPublicSuffix(host)}");
            }
            return 0;
        }
    }
}
