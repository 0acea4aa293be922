/*
 * Lists the keys of the assembly's compiled WPF resource stream and checks that three images used
 * by a dialog are embedded.
 */
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using Xunit;

namespace IXVEVO.SCCM.Linker.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void TheAssemblyHoldsTheImagesThatCommonDialogShows()
        {
            List<string> names = new List<string>();
            // WPF builds this stream from Resource items and stores its keys as lowercased
            // relative paths. If the stream is absent, GetManifestResourceStream gives null and
            // the ResourceReader constructor throws.
            using (ResourceReader reader = new ResourceReader(typeof(ConsoleLink).Assembly.GetManifestResourceStream("IXVEVO.SCCM.Linker.g.resources")))
            {
                foreach (DictionaryEntry entry in reader)
                {
                    names.Add((string)entry.Key);
                }
            }

            Assert.Contains("images/warning.png", names);
            Assert.Contains("images/error.png", names);
            Assert.Contains("images/success.png", names);
        }
    }
}
