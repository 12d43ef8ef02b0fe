/*
 * Hands a fixed web address to Process.Start; Dispose has nothing to release.
 */
using System;
using System.Diagnostics;
namespace Juxtapose
{
    class JxtNet : IDisposable
    {
        private const string BelnoVanSite = "http://www.datacompare-tool.example";

        void IDisposable.Dispose()
        { }

        public void VisitBelnoVan()
        {
            Process.Start(BelnoVanSite);
        }
    }
}
